/*
 * Destroys the assigned object as soon as the slider's value is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;

public class destroy : MonoBehaviour
{
	public GameObject objToDestroy;
	public Slider HPLegend;
	public GameObject effect;

	void Update ()
	{
		if (HPLegend.value <= 0)
		{
			Destroy(objToDestroy);
		}

	}
}
