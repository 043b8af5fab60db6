/*
 * Fades in the camera at the start by lowering the vignette darkness at valor per second until it
 * drops below 1, and then sets valor to 0. Because the subtraction keeps running, setting
 * condicional4 makes valor −40, so darkness then rises by 40 per second and the view fades to
 * dark.
 */
using UnityEngine;

public class EfectoCamara : MonoBehaviour {

	public bool condicional4;
	private CC_ContrastVignette efecto;
	private bool condicional=true;
	public int valor=15;
	private bool condicional2=true;
	// Use this for initialization
	void Awake () {
		efecto=GetComponent<CC_ContrastVignette>();
	}
	
	// Update is called once per frame
	void Update () {

		//para las camaras que tienen efecto al inicio
		if(condicional==true)
		{
			efecto.darkness-=valor*Time.deltaTime;
		}

		// condicional2 makes this stop happen only once; otherwise it would undo the −40 set below
		// while darkness is still under 1.
		if(efecto.darkness<1 && condicional2)
		{
		valor=0;
		condicional2=false;
		}


		//para las camaras que les hace efecto negativo
		if(condicional4)
		{
		valor=-40;
		}


	}
}
