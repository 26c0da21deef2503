/*
 * Takes 2 off the slider each time a collider tagged heavymetal enters this object's trigger.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Collider))]
public class HP_Blue_Heavy : MonoBehaviour
{
	public Slider HPFuture;
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "heavymetal"){
			HPFuture.value -= 2;
		}
	}	
}
