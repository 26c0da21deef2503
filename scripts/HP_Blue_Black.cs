/*
 * Takes 2 off both a slider and an integer counter each time a collider tagged blacksword enters
 * this trigger, and each frame plays a death state once the counter is at or below zero.
 */
using UnityEngine;
using UnityEngine.UI;


[RequireComponent(typeof(Collider))]
public class HP_Blue_Black : MonoBehaviour
{
	public Slider HPFuture;

	public int startingHPFuture = 100;
	public int currentHPFuture = 100;

	private static Animator anim;

	void Start(){
		anim = GetComponent<Animator>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "blacksword"){
			HPFuture.value -= 2;
			currentHPFuture -= 2;
		}
	}	
	void Update(){

		if(currentHPFuture <= 0 && gameObject.tag == "blacksword"){
			anim.Play ("deadblack");
		}
	}
}
