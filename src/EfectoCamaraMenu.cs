/*
 * Runs the menu's exit to the tutorial. When condicional is set, the audio volume falls by 0.5 per
 * second and the vignette darkness rises by 20 per second until it is clamped at 100. When
 * condicional2 is set, the clock starts, the dinosaur and rock sounds play once, and the
 * "Tutorial" scene loads after 2 units (2.5 s).
 */
using UnityEngine;

public class EfectoCamaraMenu : MonoBehaviour {
	
	private CC_ContrastVignette efecto;
	public bool condicional;
	public bool condicional2;
	public bool sonidos;
	private float velocidadTiempo=0.8f;
	public float almacenadorTiempo;
	private int valor=20;
	private float valor2=0.5f;
	private AudioSource volumen;
	public AudioClip roca;
	public AudioClip dino;
	// Use this for initialization
	void Awake () {
		efecto=GetComponent<CC_ContrastVignette>();
		volumen = GetComponent<AudioSource>();
	}


	// Update is called once per frame
	void Update () {

		if(condicional2)
		{
			almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
			if(sonidos)
			{
				audio.PlayOneShot(dino,3.0f);
				audio.PlayOneShot(roca,3.0f);
				sonidos=false;
			}
		}

		// This check isn't gated by condicional2, but the clock only moves while condicional2 is
		// set, so loading waits for it.
		if(almacenadorTiempo>2)
		{
			Application.LoadLevel("Tutorial");
		}

		//Este condicional se activa al dar play, efecto
		if(condicional==true)
		{
		volumen.volume-=valor2*Time.deltaTime;

		efecto.darkness+=valor*Time.deltaTime;

		}
		// Starting from 0, darkness passes 100 after about 5 s at 20 per second; the clamp keeps
		// it from overshooting.
		if(efecto.darkness>100)
		{
		condicional=false;
		efecto.darkness=100;
		}



	}
}
