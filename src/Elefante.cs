/*
 * Runs the elephant power. When activar and poder are both set, it enables the destructor, sends
 * the music and bar signals, and starts a timed path. The elephant eases toward (60,…) until 1.5
 * clock units, then toward (−6.18,…) until 4, then toward (−8.2,−1.33,−11) until 5. It is then
 * snapped back to its start point and the path stops. condicion sets pick the target each frame,
 * and condicion5 to condicion7 make each step fire once.
 */
using UnityEngine;

public class Elefante : MonoBehaviour {
	public GameObject destructor;
	public BarraElefante acceder;
	private bool condicion;
	private bool condicion1;
	private bool condicion2;
	private bool condicion3;
	private bool condicion4;

	public BandaSonora acceder1;

	private bool condicion5=true;
	private bool condicion6=true;
	private bool condicion7=true;

	private float almacenadorTiempo;
	private float velocidadTiempo=0.8f;
	private Vector3 posicionFinal;

	// Variables de usuario	
	public float transicion;
	//activa barra invencible
	public bool activar;
	//si el usuario tiene el poder
	public bool poder;

	

	void Update () {

		if(condicion4)
		{
			cambioPosicion();
		}
		if(condicion3)
		{
			almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
			if(almacenadorTiempo>1.5f && condicion5)
			{
				// At 1.5 units the destructor is switched off and the elephant turns back.
				destructor.SetActive(false);
				condicion=false;
				condicion1=true;
				condicion5=false;
			}

			if(almacenadorTiempo>4  && condicion6)
			{
				acceder1.activar14=true;
				condicion1=false;
				condicion2=true;
				condicion6=false;
			}
			if(almacenadorTiempo>5 && condicion7)
			{
				condicion2=false;
				// Snapping to this fixed point and resetting the clock leaves the elephant ready
				// for the next power use.
				transform.position=new Vector3(82.08643f,0.08438911f,-10.90847f);
				condicion3=false;
				almacenadorTiempo=0;
				condicion4=false;
				condicion7=false;
			}

		}


		// A request without poder is dropped by the else branch, so it is not kept for later.
		if(activar && poder)
		{
			destructor.SetActive(true);
			acceder1.activar0=true;
			acceder.restaurar=true;
			condicion=true;
			condicion3=true;
			condicion4=true;
			condicion5=true;
			condicion6=true;
			condicion7=true;
			activar=false;
			poder=false;
			//Efecto de velocidad
			animation["ambleTuskAttack"].speed=1.5f;

		}
		else
		{
		activar=false;
		}
		
	}

	void cambioPosicion()
	{

		if(condicion)
		{
		posicionFinal=new Vector3(60,0.08438911f,0.1f);
		}
		if(condicion1)
		{
		posicionFinal=new Vector3(-6.182594f,0.08438911f,0.1f);
		}
		if(condicion2)
		{
		posicionFinal=new Vector3(-8.2f,-1.327731f,-11);
		}

		// Each frame covers transicion × deltaTime of the distance that is left; with transicion 5
		// at 50 fps that is 10% per frame, so the elephant slows as it nears the target.
		transform.position=Vector3.Lerp(transform.position,posicionFinal,transicion*Time.deltaTime);
		
	}



	
}
