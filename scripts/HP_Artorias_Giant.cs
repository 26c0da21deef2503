/*
 * Each trigger entry by a collider tagged "giantsword" lowers the HPFuture slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Artorias_Giant : MonoBehaviour
{
	public Slider HPFuture;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "giantsword")
		{
			HPFuture.value -= 2;
		}
	}
}
