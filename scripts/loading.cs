using UnityEngine;
using UnityEngine.UI;

public class loading : MonoBehaviour {
	
	public Transform LoadingBar;
	[SerializeField] //Unity will serialize a private member (Show it inspector) when it has this tag.
	
	private float currentAmount;
	
	[SerializeField]
	private float speed;
	
	// Update is called once per frame
	void Update () {
		// currentAmount counts from 0 to 100 at speed units per second, so a speed of 20 fills the
		// bar in 5 seconds.
		if (currentAmount < 100) {
			currentAmount += speed * Time.deltaTime;
			Debug.Log((int)currentAmount); 
		} else {
			Application.LoadLevel("main_menu");
		}
		
		
		LoadingBar.GetComponent<Image>().fillAmount = currentAmount/100;
	}
}
