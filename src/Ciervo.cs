/*
 * Deer mount sequence. When iniciar arrives while poder is set by BarraCiervo's full meter, it
 * plays cues, resets that meter, disables the Salto script and starts a timer. The latches
 * condicion to condicion4 then fire in a chain as the timer passes 2, 2.3, 3, 3.5 and 16. In turn
 * they move the deer in, start the mount animation, activate leon, freeze the body and re-enable
 * Salto, and finally send the deer back. While traslado is on, cambioPosicion eases the deer
 * toward a target chosen from the current flags, and the muerte flag aborts the chain.
 */
using UnityEngine;

public class Ciervo : MonoBehaviour {
	public Salto desact;
	public Generador leon;
	public Generador animales;
	public AudioClip explosion;		//musica
	public AudioClip ciervoo;		//musica
	public AudioClip okey;			//musica
	public GameObject touch;
	public GameObject destructorChancho;
	public Ciervo anular;
	public BarraCiervo acceder;
	public Animator animaciones;     //animaciones
	public bool muerte;
	public bool iniciar;
	public bool poder;
	public bool personajeMuere;
	bool montura;
	Vector3 posicionFinal;
	bool condicional;
	bool condicional2;
	bool condicional3;
	bool muerteCiervo;
	bool tiempo;
	public bool comprobador;
	float almacenadorTiempo;
	float almacenadorTiempo2;
	bool condicionAnimaciones;
	Rigidbody ciervo;
	public float transicion = 5.0f;
	bool condicion = true;
	bool condicion1 = true;
	bool condicion2 = true;
	bool condicion3 = true;
	bool condicion4 = true;
	bool traslado = true;
	/// <summary>
	/// At 0.8 per second, the thresholds 2, 2.3, 3, 3.5 and 16 are reached about 2.5, 2.9, 3.75,
	/// 4.4 and 20 s after the start.
	/// </summary>
	float velocidadTiempo = 0.8f;
	float velocidadTiempo2 = 0.8f;
	bool estado = true;

	// Use this for initialization
	void Awake () 
	{
		ciervo = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (tiempo)
		{
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo*Time.deltaTime;
		}		
		if (traslado)
		{
			cambioPosicion();
		}
		// muerte is not cleared here, so this block repeats every frame. It halts the timer,
		// disarms the remaining steps and keeps traslado on, so the deer moves to the death target
		// if comprobador is set or to its rest spot otherwise.
		if (muerte)
		{
			if (comprobador)
			{
				muerteCiervo = true;
				animation.Play("death_");
			}
			else
			{
				estado = true;
			}
			traslado = true;
			condicion = true;
			ciervo.isKinematic = false;                        //FIjar
			animation.Play("death_");
			tiempo = false;
			almacenadorTiempo = 0f;
			condicion3 = false;
			condicion4 = false;
			condicional3 = false;
		}
		if (condicionAnimaciones)
		{
			// Animator bools j and k act as pulses, cleared about 1.25 s after either one is
			// raised.
			almacenadorTiempo2 = almacenadorTiempo2 + velocidadTiempo2*Time.deltaTime;
			if (almacenadorTiempo2>1)
			{
				animaciones.SetBool("j",false);
				animaciones.SetBool("k",false);
				almacenadorTiempo2 = 0;
				condicionAnimaciones = false;
			}
		}
		// A request made without poder is dropped by the else branch rather than kept waiting.
		if (iniciar && poder)
		{
			estado = false;
			audio.PlayOneShot(okey, 5);
			audio.PlayOneShot(ciervoo, 10);
			destructorChancho.SetActive(true);
			almacenadorTiempo = 0;
			condicion = true;
			condicional = true;
			condicional3 = false;
			acceder.restaurar = true;
			tiempo = true;
			desact.enabled = false; 
			iniciar = false;
			poder = false;
		}
		else
		{
			iniciar = false;
		}		
		// Each step disarms itself and arms the next, so the chain runs once per start.
		if (almacenadorTiempo>2 && condicion)
		{
			comprobador = true;
			condicional = false;
			condicional2 = true;
			condicion1 = true;
			condicion = false;
		}
		if (almacenadorTiempo>2.3f && condicion1)
		{		
			montura = true;
			animaciones.SetBool("j", true);
			condicionAnimaciones = true;
		    condicion2 = true;
			condicion1 = false;
		}
		if (almacenadorTiempo>3 && condicion2)
		{
			leon.activar = true;
			condicional2 = false;
			traslado = false;
			condicion3 = true;
			condicion2 = false;
		}
		if (almacenadorTiempo>3.5f && condicion3)
		{
			ciervo.isKinematic = true;
			desact.activar = false; 
			desact.enabled = true; 
			condicion4 = true;
			condicion3 = false;
		}
		// Return step: estado and traslado send the deer back to its rest spot, and the body
		// becomes non-kinematic again so physics applies.
		if (almacenadorTiempo>16 && condicion4)
		{
			estado = true;
			traslado = true;
		    animaciones.SetBool("k",true);
			condicionAnimaciones = true;
			ciervo.isKinematic = false;                        //FIjar
			condicion4 = false;
			comprobador = false;
			leon.desactivar = true;
		}
	}
	
	/// <summary>
	/// Targets are checked in sequence, so a later true flag overrides an earlier one; the last
	/// block, taken when condicional3 is set or the character dies while not mounted, wins over all
	/// others. Lerp by transicion*deltaTime covers a fraction of the remaining distance each frame:
	/// at 5 and 60 fps, about 8%.
	/// </summary>
	void cambioPosicion()
	{
		if (estado)
		{	
			posicionFinal = new Vector3 (12.3f,-3.24f,-9.911871f);
		}

		if (muerteCiervo)
		{
			posicionFinal = new Vector3 (9.310459f, -0.1149554f, -0.05307321f);
		}
		if (condicional)
		{			
			posicionFinal = new Vector3 (14.597385f,-0.0775882f,-0.01991063f);
		}
		if (condicional2)
		{
			destructorChancho.SetActive(false);
			posicionFinal = new Vector3 (8.894765f,0.1f,-0.05292149f);
		}				
		if (condicional3||(!montura && personajeMuere))
		{
			condicion2 = false;
			condicional2 = false;
			posicionFinal = new Vector3 (12.41712f,-1.327731f,-9.765995f);
		}	
		transform.position = Vector3.Lerp(transform.position, posicionFinal, transicion*Time.deltaTime);
	}
	
	/// <summary>
	/// Explosion cue for any collider tagged Objeto that enters the deer's trigger.
	/// </summary>
	void OnTriggerEnter (Collider collider)
	{	
		if(collider.tag == "Objeto")
		{								//Explosion
			audio.PlayOneShot(explosion, 10f);
		}
	}
}
