/*
 * Sets the rotation to the fixed x, y, z Euler angles every frame, replacing any other rotation.
 */
using UnityEngine;

public class Rotar : MonoBehaviour {
	public int x;
	public int y;
	public int z;
	private Transform miTransform;
	
	// Use this for initialization
	void Awake () {
		miTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		miTransform.eulerAngles = new Vector3 (x,y,z);
	}
}
