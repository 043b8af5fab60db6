/*
 * While activar is set, sets the animator's "a" bool every frame; nothing here clears it.
 */
using UnityEngine;

public class Rueda1 : MonoBehaviour {
	
	public Animator animator;
	public bool activar;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (activar) {
			animator.SetBool("a",true);
				}
	
	}
}
