/*
 * Each time a collider tagged "katana" enters this trigger, the linked health slider drops by 2.
 */
using UnityEngine;

public class HP_Bluelight_Katana : MonoBehaviour
{
	public UnityEngine.UI.Slider HPLegend;

	public int currentHPLegend;

	public int startingHPLegend = 100;

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "katana")
		{
			HPLegend.value -= 2f;
		}
	}
}
