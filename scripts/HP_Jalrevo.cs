/*
 * Takes health off the HPLegend slider when a weapon-tagged collider enters this object's trigger,
 * so the slider itself holds the health.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Jalrevo : MonoBehaviour {
	
	public Slider HPLegend;
	public int startingHPLegend = 100;
	public int currentHPLegend;

	/// <summary>
	/// Only the five listed tags count, and each entry subtracts 2. A collider with any other tag
	/// leaves the slider unchanged.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "artoriassword") {
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "dwarfsword") {
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "blueblade") {
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "dragonsword") {
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "katana") {
			HPLegend.value -= 2;
		}
	}
}
