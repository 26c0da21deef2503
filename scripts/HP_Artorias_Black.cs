/*
 * Each trigger entry by a collider tagged "blacksword" lowers the HPFuture slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Artorias_Black : MonoBehaviour
{
	public Slider HPFuture;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "blacksword")
		{
			HPFuture.value -= 2;
		}
	}
}
