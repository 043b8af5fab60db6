/*
 * Drives the player dinosaur. For its first 2 clock units it walks forward at velocidad while
 * Estados is held off, then stands and hands timing over to Estados. Estados sets condicional2 to
 * push it back after a rock. Contact with the Auto starts the attack animation and the game-over
 * panel, and the giant rock starts the death and the final scene. While EnemigoRetroceso holds
 * desactivar, everything except the music restore check is frozen.
 */
using UnityEngine;

public class DinosaurioAvanza : MonoBehaviour {
	public FinalPersonaje iniciarFinal;
	public GameObject gameover;

	//eliminaciones
	public Scroll acceder20;
	public Scroll acceder21;
	public Scroll acceder22;
	public Scroll acceder23;
	public Scroll acceder24;
	public Vegetacion desact;
	public VegetacionPausa desact1;

	//audios
	public bool desactivar;
	public BandaSonora acceder2;
	public EfectoCamara acceder6;

	//estado dinosaurio
	public Estados acceder7;

	//retroceso cuando el auto lo choca
	public float velocidadRetroceso;
	public bool condicional2;
	public float almacenadorTiempo2;
	private float velocidadTiempo2=0.8f;

	//velocidad dinosaurio
	public float velocidad=6;

	//animaciones
	public bool condicional6;
	public Animator animaciones;
	private bool condicional;
	private bool condicional5=true;
	private bool condicional4=false;
	
	//deteccion con el auto
	public bool condicional7;
	// Variable para activarlo desde auto
	public bool condicional1=false;
	public float almacenadorTiempo1;
	private float velocidadTiempo1=0.8f;

	public AudioClip roca;
	
	//espera para que comience el juego
	public bool activar;
	public float almacenadorTiempo;
	
	//variable para saltar jalado por decision
	public bool saltar;
	private float velocidadTiempo = 0.8f;
	public bool restaurar=true;
	// Update is called once per frame
	void Update () {

		//script delay
		if(!desactivar)
		{

	
		// This clock drives only the 2-unit start walk and the 12-unit music restore below.
		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
		if(saltar)
		{
			// While saltar is set, condicional1 is cleared every frame, so the attack below can't
			// run during a jump.
			animation.Play("Allosaurus_Jump");
			animation["Allosaurus_Jump"].speed=1f;
			condicional1=false;
		}

		if(condicional1)
		{
			almacenadorTiempo1+=velocidadTiempo1*Time.deltaTime;
			// After the Auto hits, the attack plays once 1.3 units (about 1.6 s) have passed, or
			// at once if condicional7 is set; it replays on every frame after that.
			if(almacenadorTiempo1>1.3f || condicional7)
			{
			animation.Play("Allosaurus_Attack02");
			animation["Allosaurus_Attack02"].speed=0.7f;
			condicional7 =false;
			}
		}
	

		// condicional5 starts true and is cleared here, so the game-over panel and music cue fire
		// only once per life.
		if(condicional4 && condicional5)
		{
			acceder2.activar6=true;
			//activar panel gameover
			gameover.SetActive(true);
			animation.Play("GameOver");
			condicional5=false;
		}



		if(activar==true)
		{
			acceder7.iniciarEstado=false;
			transform.Translate(velocidad*Time.deltaTime,0,0);
		}
		// From 2 units on, this holds activar off on every frame, so the start walk can't resume.
		if(almacenadorTiempo>2)
		{
			activar=false;
			acceder7.iniciarEstado=true;
		}

		//script retroceso al ser chocado por la roca
		if(condicional2==true)
		{
			activar=false;
			transform.Translate(-velocidadRetroceso*Time.deltaTime,0,0);
			almacenadorTiempo2+=velocidadTiempo2*Time.deltaTime;
			// The push-back lasts 1 unit (1.25 s), so the dinosaur moves back velocidadRetroceso ×
			// 1.25 in total.
			if(almacenadorTiempo2>1)
			{
				almacenadorTiempo2=0;
				condicional2=false;
			}
		}
		}
		// This check sits outside the desactivar block, so the music restore still fires at 12
		// units (15 s) while the dinosaur is frozen.
		if(almacenadorTiempo>12 && restaurar)
		{
			acceder2.activar15=true;
			restaurar=false;
		}
	}
	
	void OnTriggerEnter(Collider collider){
		// Stops every scrolling layer and the vegetation, and enables FinalPersonaje, whose Start
		// runs on that first enable.
		if(collider.tag == "rocaGigante")
		{

			animation.Play("Allosaurus_Die");
			acceder2.activar6=true;
			acceder2.activar19=true;
			acceder20.desactivar=true;
			acceder21.desactivar=true;
			acceder22.desactivar=true;
			acceder23.desactivar=true;
			acceder24.desactivar=true;
			desact.desactivar=true;
			desact1.desactivar=true;
			iniciarFinal.enabled=true;

		}
 
		if(collider.tag == "Auto")
		{
			activar=false;
			condicional1=true;
			animaciones.SetBool("g",true);
			condicional4=true;
			// condicional6 makes this music cue fire only on the first Auto hit after it was set.
			if(condicional6==true)
			{
				acceder2.activar5=true;
				condicional6=false;
			}
		}
		
		if(collider.tag == "Objeto")
		{
			audio.PlayOneShot(roca,22f);
		}
	}



}
