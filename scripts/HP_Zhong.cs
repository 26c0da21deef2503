using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlike HP_sattan, this also takes hits from the devil, hell, mohawk, ninja and ogre tags. Every
/// listed tag costs 2 per entry into the trigger.
/// </summary>
public class HP_Zhong : MonoBehaviour {
	public Slider HPLegend;
	public int currentHPLegend;
	public int startingHPLegend=100;

	/// <summary>
	/// Slider clamps its value at minValue, so from 100 it takes fifty hits to reach 0, and further
	/// hits change nothing.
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
		if (other.gameObject.tag == "devil") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "hell") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "mohawk") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "ninja") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
		if (other.gameObject.tag == "ogre") 
		{
			//remove from payload value
			HPLegend.value -= 2;
		}
	}
}
