/*
 * Central sound player for the game. Other scripts raise its public bool flags, and each Update
 * reacts to every raised flag by swapping the looping background clip or layering a one-shot
 * effect, then clears that flag so each request plays once. The blocks run in the order written,
 * so when two music flags are raised in the same frame the later clip assignment wins. The death
 * flag also starts a countdown that signals the camera effect and then loads another scene.
 */
using UnityEngine;

public class BandaSonora : MonoBehaviour {
	public EfectoCamara acceder;
	/// <summary>
	/// Looping background source; the music-change flags replace its clip, while one-shot effects
	/// go through the legacy audio shortcut.
	/// </summary>
	AudioSource sonido;			//musica de fondo
	public AudioClip manzanaAmarilla;
	public AudioClip manzanaRoja;
	public AudioClip dinoHabla;
	public AudioClip grito;
	public AudioClip Tetrico2;
	public AudioClip TomaEsto;
	public AudioClip elefante;
	public AudioClip roca;
	public AudioClip intermedia;//evento
	public AudioClip evento1;	//evento
	public AudioClip evento2;	//evento
	public AudioClip fondo;		//inicio
	public AudioClip dinoInicio;//inicio
	public AudioClip dinoDaño;	//evento
	public AudioClip dinoAtaca;	//evento
	public AudioClip okey;		//evento
	public AudioClip salto;     //jugabilidad
	public AudioClip abajo;     //jugabilidad
	public AudioClip daño;      //jugabilidad
	public AudioClip muerte;    //jugabilidad
	public AudioClip dinoMata;  //jugabilidad
	public AudioClip bombas;    //jugabilidad
	public AudioClip comer;     //jugabilidad
	public AudioClip hablar;    //jugabilidad
	public AudioClip nivel3;
	public AudioClip nivel4;
	public AudioClip nivelFinal;
	/// <summary>
	/// Scale arguments passed to PlayOneShot and set in the inspector; one left at its default of 0
	/// plays its clip silently.
	/// </summary>
	public float volumenRoca;        //ajustes Audio
	public float volumenEvento1;       //ajustes Audio
	public float volumenEvento2;       //ajustes Audio
	public float volumenInicio;        //ajustes Audio
	public float volumenDaño;    //ajustes Audio
	public float volumenAtaque;   //ajustes Audio
	public float volumenOkey;     //ajustes Audio
	public float volumenSalto;     //ajustes Audio
	public float volumenAbajo;     //ajustes Audio
	public float volumenChoque;     //ajustes Audio
	public float volumenMuerte;     //ajustes Audio
	public float volumenDinoMata;     //ajustes Audio
	public float volumenBombas;     //ajustes Audio
	public float volumenComer;     //ajustes Audio
	public float volumenHablar;     //ajustes Audio

	/// <summary>
	/// Request flags written by other scripts; Update consumes each one and resets it to false,
	/// except activar.
	/// </summary>
	public bool renaudar;	    //evento
	public bool pausar;         //evento
	
	public bool activar;        //jugabilidad
	public bool activar0;        //jugabilidad
	public bool activar1;        //MusicaCambio
	public bool activar2;        //jugabilidad
	public bool activar3;        //jugabilidad
	public bool activar4;        //jugabilidad
	public bool activar5;        //jugabilidad
	public bool activar6;        //MusicaCambio
	public bool activar7;        //MusicaCambio
	public bool activar8;        //MusicaCambio
	public bool activar9;        //jugabilidad
	public bool activar10;        //evento
	public bool activar11;        //evento
	public bool activar12;        //evento
	public bool activar13;        //evento
	public bool activar14;        //evento
	public bool activar15;        //evento
	public bool activar16;        //evento
	public bool activar17;        //evento
	public bool activar18;        //evento
	public bool activar19;        //jugabilidad
	public bool activarBanda;        //jugabilidad
	public bool activarIntermedia;        //jugabilidad
	bool desactivar;             //Animacion
	bool desactivar1 = true;             //Animacion
	bool desactivar2 = true;             //Animacion
	/// <summary>
	/// Countdown rate: almacenadorTiempo grows by 0.8 per real second, so the thresholds 2 and 4
	/// are reached after 2.5 s and 5 s.
	/// </summary>
	float velocidadTiempo = 0.8f;   //Animacion
	public float almacenadorTiempo;  //Animacion

	void Awake()
	{
		sonido = GetComponent<AudioSource> ();	
	}

	// Use this for initialization
	void Start () {
		// The background loop starts at once, with the opening dinosaur clip layered over it at
		// volumenInicio.
		sonido.clip = fondo;
		sonido.Play();
		audio.PlayOneShot(dinoInicio, volumenInicio);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Halts the loop and plays the transition sting at full volume over the silence.
		if (pausar)
		{
			sonido.Pause ();
			audio.PlayOneShot(intermedia,1f);
			pausar = false;			
		}
		if (renaudar)
		{
			sonido.Play();
			renaudar = false;
		}
		// The four level blocks share one pattern: the transition sting at 0.9, then a new loop
		// clip that Play starts from its beginning.
		if (activar9)
		{
			audio.PlayOneShot(intermedia,0.9f);
			sonido.clip = evento1;
			sonido.Play();
			activar9 = false;
		}
		if (activar10)
		{
			audio.PlayOneShot(intermedia,0.9f);
			sonido.clip = evento2;
			sonido.Play();
			activar10 = false;
		}
		if (activar11)
		{
			audio.PlayOneShot(intermedia,0.9f);
			sonido.clip = nivel3;
			sonido.Play();
			activar11 = false;
		}
		if (activar12)
		{
			audio.PlayOneShot(intermedia,0.9f);
			sonido.clip = nivel4;
			sonido.Play();
			activar12 = false;
		}
		if (activar13)
		{
			// Unlike the level changes above, these two switch music with no transition sting.
			sonido.clip = Tetrico2;
			sonido.Play();
			activar13 = false;
		}
		if (activar18)
		{
			sonido.clip = nivelFinal;
			sonido.Play();
			activar18 = false;
		}
		// Restores the starting background loop.
		if (activarBanda)
		{
			sonido.clip = fondo;
			sonido.Play();
			audio.PlayOneShot(intermedia,0.9f);
			activarBanda = false;
		}
		
		// Death countdown: after 2.5 s it sets the camera's condicional4, and after 5 s it loads
		// the scene named Auto. desactivar2 is never changed here, so only the timer gates both
		// steps.
		if (activar)
		{
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo*Time.deltaTime;
			if (almacenadorTiempo>2 && desactivar2)
			{
				acceder.condicional4 = true;
				if (almacenadorTiempo>4)
				{
					Application.LoadLevel ("Auto");
				}
			}
		}
		// Pickup and voice one-shots use fixed volumes here rather than the inspector fields.
		if (activar16)
		{
			audio.PlayOneShot(manzanaAmarilla,0.2f);
			activar16 = false;
		}
		if (activar17)
		{
			audio.PlayOneShot(manzanaRoja,0.2f);
			activar17 = false;
		}
		if (activar15)
		{
			audio.PlayOneShot(dinoHabla,2f);
			activar15 = false;
		}
		if (activar14)
		{
			audio.PlayOneShot(grito,2f);
			activar14 = false;
		}
		
		// Layers two clips in the same frame, each with its own volume.
		if (activar0)
		{
			audio.PlayOneShot(TomaEsto, 0.9f);
			audio.PlayOneShot(elefante,1.5f);
			activar0 = false;
		}
		if (activar2)
		{
			audio.PlayOneShot(salto, volumenSalto);
			activar2 = false;
		}
		if (activar3)
		{
			audio.PlayOneShot(abajo, volumenAbajo);
			activar3 = false;				
		}
		// Obstacle hit: rock, voice and hit clips layered together.
		if (activar4)
		{
			audio.PlayOneShot(roca, volumenRoca);
			audio.PlayOneShot(hablar, volumenHablar);
			audio.PlayOneShot(daño, volumenChoque);
			activar4 = false;
		}
		// Death stops the loop and arms the countdown above. Because that block comes earlier in
		// Update, counting starts on the following frame.
		if(activar5)
		{	
			sonido.Stop ();
			audio.PlayOneShot(muerte, volumenMuerte);
			activar5 = false;
			activar = true;
		}
		if (activar6)
		{
			audio.PlayOneShot(dinoMata, volumenDinoMata);
			activar6 = false;
		}
		if (activar7)
		{
			audio.PlayOneShot(bombas, volumenBombas);
			activar7 = false;
		}
		if (activar8)
		{
			audio.PlayOneShot(comer, volumenComer);
			activar8 = false;
		}
		// Plays only the rock clip, unlike activar4, which also adds voice and hit sounds.
		if (activar19)
		{
			audio.PlayOneShot(roca,volumenRoca);
			activar19 = false;
		}
	}
}
