/*
 * Turns this object toward an aim point that closes a deltaTime-times-speed fraction of its gap to
 * the target every frame.
 */
using UnityEngine;

public class LookAtTarget : MonoBehaviour 
{
	[SerializeField]
	private Transform _target;
	
	private Vector3 _lookATtarget;
	[SerializeField]
	private float _speed = 0.5f;
	
	// Update is called once per frame
	void Update () 
	{
		_lookATtarget = Vector3.Lerp(_lookATtarget, _target.position, Time.deltaTime * _speed);
		transform.LookAt(_lookATtarget);
	}
}
