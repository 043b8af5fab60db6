/*
 * Keeps the ruin at fixed Euler angles, moves it left at 21 units per second and destroys it 15
 * seconds after its first frame.
 */
using UnityEngine;

public class Ruina : MonoBehaviour {
	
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
		miTransform.Translate (-21*Time.deltaTime, 0, 0);
		Destroy (gameObject, 15f);	
	}
}
