using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Takes 2 from HPLegend each time one of the five listed blades enters this trigger. Staying
/// inside deals nothing more.
/// </summary>
public class HP_sattan : MonoBehaviour {
	public Slider HPLegend;
	public int currentHPLegend;
	public int startingHPLegend=100;

	/// <summary>
	/// Slider clamps its value at minValue, so a slider at 100 reaches 0 after fifty hits.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{ 
		//if tag is lasersword
		if (other.gameObject.tag == "artoriassword") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "dwarfsword") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "blueblade") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "dragonsword") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "katana") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
	}


}
