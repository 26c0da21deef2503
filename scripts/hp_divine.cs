/*
 * Lowers the HPLegend slider by 2 each time a collider carrying one of five weapon tags enters
 * this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Divine : MonoBehaviour
{
	public Slider HPLegend;
	public int currentHPLegend;
	public int startingHPLegend = 100;

	void OnTriggerEnter(Collider other) {
		
		if(other.gameObject.tag == "artoriassword"){
			// The Slider clamps the value to its own range.
			HPLegend.value -= 2;
		}
		if(other.gameObject.tag == "dwarfsword"){
			HPLegend.value -= 2;
		}
		if(other.gameObject.tag == "blueblade"){
			HPLegend.value -= 2;
		}
		if(other.gameObject.tag == "dragonsword"){
			HPLegend.value -= 2;
		}
		if(other.gameObject.tag == "katana"){
			HPLegend.value -= 2;
		}
	}
}
