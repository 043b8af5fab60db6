/*
 * About 3.1 seconds after start, sets the animator's "a" bool once; that is when the timer,
 * growing by 0.8 per second, passes 2.5. Setting desactivar freezes the animator by setting its
 * speed to zero.
 */
using UnityEngine;

public class Vegetacion : MonoBehaviour {
	
	public Animator anim;
	private float almacenadorTiempo;
	private bool activar;
	public bool desactivar;
	private float velocidadTiempo=0.8f;
	
	// Use this for initialization
	void Start () {
		activar = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (activar) {
			almacenadorTiempo=almacenadorTiempo+velocidadTiempo*Time.deltaTime;
			if(almacenadorTiempo>2.5){
				anim.SetBool ("a",true);
				activar=false;
			}
				}
		
		if (desactivar) {
			anim.speed=0;
				}
	}
}
