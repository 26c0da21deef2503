/*
 * Each trigger entry by a collider tagged "heavymetal" lowers the HPFuture slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Artorias_Heavy : MonoBehaviour
{
	public Slider HPFuture;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "heavymetal")
		{
			HPFuture.value -= 2;
		}
	}
}
