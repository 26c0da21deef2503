/*
 * Takes one point off the HPFuture slider whenever a collider tagged with one of ten listed tags
 * enters this object's trigger; any other tag leaves the slider unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

    public class HP_ninja : MonoBehaviour
    {

        //HP
        public Slider HPFuture;









        /// <summary>
        /// Unity calls this once for each collider that enters the trigger. An object has a single
        /// tag, so at most one branch matches per entry. A Slider clamps its value to its range, so
        /// repeated hits stop at minValue.
        /// </summary>
        void OnTriggerEnter(Collider other) //future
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
            if (other.gameObject.tag == "divine")
            {
                HPFuture.value -= 1;
            }
            if (other.gameObject.tag == "zhong")
            {
                HPFuture.value -= 1;
            }
            if (other.gameObject.tag == "jalrevo")
            {
                HPFuture.value -= 1;
            }
            if (other.gameObject.tag == "firesword")
            {
                HPFuture.value -= 1;
            }
            if (other.gameObject.tag == "sattan")
            {
                HPFuture.value -= 1;
            }
        }



    }
