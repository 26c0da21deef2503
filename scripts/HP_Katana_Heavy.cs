/*
 * Takes 2 from the HPFuture slider whenever a collider tagged heavymetal enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HP_Katana_Heavy : MonoBehaviour
{
		public  Slider HPFuture;

		void OnTriggerEnter (Collider other)
		{
				if (other.gameObject.tag == "heavymetal") {
						HPFuture.value -= 2;
				}
		}
}
