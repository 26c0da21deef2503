/*
 * Each trigger entry by a collider tagged "bluelight" lowers the HPFuture slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Artorias_Bluelight : MonoBehaviour
{
	public Slider HPFuture;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "bluelight")
		{
			HPFuture.value -= 2;
		}
	}
}
