/*
 * Each trigger entry by a collider tagged "mastersword" lowers the HPFuture slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Artorias_Master : MonoBehaviour
{
	public Slider HPFuture;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "mastersword")
		{
			HPFuture.value -= 2;
		}
	}
}
