/*
 * Awake copies startingHPLegend into currentHPLegend. After that, each trigger entry by a collider
 * tagged "blueblade" lowers the HPLegend slider by 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class HP_Black_Blue : MonoBehaviour
{
	public Slider HPLegend;
	public int startingHPLegend = 100;
	public int currentHPLegend;
	Animator anim;

	bool isDead;
	void Awake()
	{
		currentHPLegend = startingHPLegend;
	}
	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "blueblade")
		{
			HPLegend.value -= 2;
		}
	}

}
