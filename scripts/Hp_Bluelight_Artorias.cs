/*
 * Each time a collider tagged "artoriassword" enters this trigger, the linked health slider drops
 * by 2.
 */
using UnityEngine;

public class Hp_Bluelight_Artorias : MonoBehaviour
{
	public UnityEngine.UI.Slider HPLegend;

	public int currentHPLegend;

	public int startingHPLegend = 100;

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "artoriassword")
		{
			HPLegend.value -= 2f;
		}
	}
}
