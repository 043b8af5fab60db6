/*
 * Setting desactivar freezes the animator by setting its playback speed to zero.
 */
using UnityEngine;

public class VegetacionPausa : MonoBehaviour {
	public Animator anim;
	public bool desactivar;
	
	// Update is called once per frame
	void Update () {
	if(desactivar){
			anim.speed=0;
		}
	}
}
