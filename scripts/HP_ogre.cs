/*
 * Takes 1 off the HPFuture slider whenever a collider with one of five weapon tags enters this
 * trigger, so a 0 to 100 bar needs 100 such hits.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_ogre : MonoBehaviour
{
	public Slider HPFuture;


	void OnTriggerEnter (Collider other)

	{
		if (other.gameObject.tag == "mastersword")
		{  
			HPFuture.value -= 1;   
		}


		if (other.gameObject.tag == "blacksword")
		{  
			HPFuture.value -= 1;   
		}

		if (other.gameObject.tag == "bluelight")
		{  
			HPFuture.value -= 1;   
		}

		if (other.gameObject.tag == "giantsword")
		{  
			HPFuture.value -= 1;   
		}

		if (other.gameObject.tag == "heavymetal")
		{  
			HPFuture.value -= 1;   
		}
		
	} 
}
