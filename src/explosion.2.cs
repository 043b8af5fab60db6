/*
 * When activar is set, spawns the particle prefab once, then removes this object.
 */
using UnityEngine;

public class explosion : MonoBehaviour {
	
	public GameObject particula;
	public bool activar;
	
	// Update is called once per frame
	void Update () {
	if (activar) {
			Instantiate(particula,transform.position,Quaternion.identity);
			Destroy(gameObject,0.05f);
			// Cleared so frames before the delayed destroy spawn nothing more.
			activar=false;
		}
	}
}
