/*
 * Takes 2 from the HPFuture slider when a collider carrying any of five weapon tags enters this
 * trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HP_hell : MonoBehaviour
{
		public  Slider HPFuture;

		void OnTriggerEnter (Collider other)
		{
				// A collider has one tag, so each entry matches at most one branch and costs 2.
				if (other.gameObject.tag == "mastersword") {
						HPFuture.value -= 2;
				}
				if (other.gameObject.tag == "blacksword") {
						HPFuture.value -= 2;
				}
				if (other.gameObject.tag == "bluelight") {
						HPFuture.value -= 2;
				}
				if (other.gameObject.tag == "giantsword") {
						HPFuture.value -= 2;
				}
				if (other.gameObject.tag == "heavymetal") {
						HPFuture.value -= 2;
				}
		}
}
