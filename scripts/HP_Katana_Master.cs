/*
 * Takes 2 from the HPFuture slider whenever a collider tagged mastersword enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HP_Katana_Master : MonoBehaviour
{
		public  Slider HPFuture;

		void OnTriggerEnter (Collider other)
		{
				if (other.gameObject.tag == "mastersword") {
						HPFuture.value -= 2;
				}
		}
}
