/*
 * Removes its own object 0.01 s after it touches the trigger tagged DestructorTutorial, so
 * tutorial rocks vanish when they reach the end.
 */
using UnityEngine;

public class Destruir : MonoBehaviour {
	void OnTriggerEnter(Collider collider){
		if(collider.tag == "DestructorTutorial")
		{
			Object.DestroyObject(gameObject,0.01f);
		}
	}
}
