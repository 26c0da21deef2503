using UnityEngine;

public class MouseMove : MonoBehaviour {
	
	private Vector3 _originalPos;
	[SerializeField]
	private float _sensitivity = 0.5f; 
	
	// Use this for initialization
	void Start () 
	{
		_originalPos = transform.position;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		Vector3 tmp = Input.mousePosition;
		tmp.x /= Screen.width;
		tmp.y /= Screen.height;
		
		// Centres each axis to -0.5..0.5, so with sensitivity 0.5 the right edge shifts x by +0.5.
		tmp.x = tmp.x - 0.5f;
		tmp.y = tmp.y - 0.5f;
		
		tmp *= 2.0f * _sensitivity; 
		
		transform.position = _originalPos + tmp;
	}
}
