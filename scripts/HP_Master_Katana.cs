/*
 * Takes 2 off the HPLegend slider each time a collider tagged "katana" enters this object's
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Master_Katana : MonoBehaviour
{
	public Slider HPLegend;

	public int currentHPLegend;
	public int startingHPLegend = 100;


	void OnTriggerEnter (Collider other)

	{
		if (other.gameObject.tag == "katana")
		{  
			HPLegend.value -= 2;   
		}
	} 

}
