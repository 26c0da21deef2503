/*
 * Lowers the HPFuture slider by 4 each time a collider carrying any of ten weapon tags enters this
 * object's trigger; other tags change nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_mohawk : MonoBehaviour
{
	public Slider HPFuture;

	public int currentHPFuture;
	public int startingHPFuture = 100;


	void OnTriggerEnter (Collider other)

	{
		// The tags are distinct, so one collider matches at most one branch; with a slider running
		// from 0 to 100, 25 such hits empty it.
		if (other.gameObject.tag == "mastersword")
		{  
			HPFuture.value -= 4;   
		}


		if (other.gameObject.tag == "blacksword")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "bluelight")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "giantsword")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "heavymetal")
		{  
			HPFuture.value -= 4;   
		}
		if (other.gameObject.tag == "divine")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "zhong")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "jalrevo")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "firesword")
		{  
			HPFuture.value -= 4;   
		}

		if (other.gameObject.tag == "sattan")
		{  
			HPFuture.value -= 4;   
		}

		
	} 
}
