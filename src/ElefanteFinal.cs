/*
 * Plays the "amble" animation on the final elephant and eases it each frame toward one fixed
 * point. It switches to "idleEat" when it touches an object tagged Cubo.
 */
using UnityEngine;

public class ElefanteFinal : MonoBehaviour {


	private Vector3 posicionFinal;
	// Variables de usuario	
	public float transicion=5;
	// Use this for initialization
	void Start () {
		animation.Play("amble");
	}
	
	// Update is called once per frame
	void Update () {
		
	cambioPosicion();

	}	

	void cambioPosicion()
	{


		posicionFinal=new Vector3(20.32635f,0.1002455f,0.2965614f);

		// With the default transicion of 5 at 50 fps, each frame moves the elephant 10% of the
		// distance that is left.
		transform.position=Vector3.Lerp(transform.position,posicionFinal,transicion*Time.deltaTime);
		
	}

	void OnTriggerEnter(Collider collider){

		if(collider.tag == "Cubo")
		{
			animation.Play("idleEat");
		}
	}



}
