/*
 * Each trigger entry by a collider tagged "dwarfsword" lowers the HPLegend slider by 2, once per
 * entry.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Black_Dwarf : MonoBehaviour
{
	public Slider HPLegend;
	public int startingHPLegend = 100;
	public int currentHPLegend;
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "dwarfsword")
		{
			HPLegend.value -= 2;
		}
	}
}
