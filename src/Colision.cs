/*
 * Trigger handler on the player, where the tag of whatever it touches decides which flags it
 * raises on other scripts. Fatal contacts show the game-over object, stop the DinosaurioAvanza
 * walk, request the death music and kill the deer. Pickups add 2 to the matching meter. Obstacles
 * play a hit sound and pulse animator bool f, which Update clears about 0.375 s later (0.3 at 0.8
 * per second). Touching Suelo resets the jump count.
 */
using UnityEngine;

public class Colision : MonoBehaviour {
	public Salto acceder;         //Adhesion   
	public BarraCiervo acceder1;  //Adhesion
	public BarraElefante acceder8; //Adhesion
	public Estados acceder2;      //GameOver
	public BandaSonora acceder5;  //Acceder musica
	public DinosaurioAvanza acceder6; //Adhesion
	public Ciervo acceder7;       //Adhesion
	public GameObject gameover;   //GameOver
	public Animator animaciones;  //animaciones
	bool condicional2;
	bool condicional3;
	public bool envio1;
	float almacenadorTiempo2;
	float velocidadTiempo2 = 0.8f;
	/// <summary>
	/// Latch so Chancho and Elefante contacts trigger game over only once; the rocaGigante case
	/// ignores it but still clears it.
	/// </summary>
	bool condicional = true;
	bool condicional1 = true;      //Adhesion

	void Update()
	{
		// The pulse timer is not reset by a new hit, so a second contact during the pulse does not
		// lengthen it.
		if (condicional3)
		{
			almacenadorTiempo2 = almacenadorTiempo2 + velocidadTiempo2*Time.deltaTime;
			if (almacenadorTiempo2>0.3f)
			{
				envio1 = false;
				animaciones.SetBool("f", envio1);
				almacenadorTiempo2 = 0f;
				condicional3 = false;
			}
		}
	}
	void OnTriggerEnter (Collider collider)
	{
		if (collider.tag == "rocaGigante")
		{
			animaciones.SetBool("g",true);
			acceder6.activar = false;
			acceder6.saltar = true;
			acceder5.activar5 = true;    //Musica
			acceder5.activar6 = true;	 //Musica
			condicional = false;
			acceder7.muerte = true;
			gameover.SetActive(true);
		}
		if (collider.tag=="Chancho" && condicional)
		{
			animaciones.SetBool("g",true);
			acceder6.activar = false;
			acceder6.saltar = true;
			acceder5.activar5 = true;    //Musica
			acceder5.activar6 = true;	 //Musica
			condicional = false;
			acceder7.muerte = true;
			gameover.SetActive(true);
		}
		
		
		
		
		if (collider.tag == "Icono")
		{
			acceder1.puntaje = acceder1.puntaje + 2;		//Transparencia imagen
			acceder5.activar16 = true;     //musica acierto manzana amarilla
		}
		if (collider.tag == "Icono2")
		{
			acceder8.puntaje = acceder8.puntaje + 2;		//Transparencia imagen
			acceder5.activar17 = true;     //musica acierto manzana roja
		}
		
		
		if (collider.tag=="Elefante" && condicional)
		{
			animaciones.SetBool("g",true);
			gameover.SetActive(true);
			acceder6.activar = false;
			acceder6.saltar = true;
			acceder5.activar5 = true;    //Musica
			acceder5.activar6 = true;	 //Musica
			condicional = false;
			acceder7.muerte = true;
		}
		
		
		// Only Objeto hits count toward Estados.estado and restart the dinosaur's walk with its
		// timer reset; the rock tags below give just the sound and the animation pulse.
		if (collider.tag == "Objeto")
		{
			acceder5.activar4 = true;      //sonido choque con obstaculos
			condicional3 = true;
			envio1 = true;
			acceder2.estado = acceder2.estado + 1;   //Estados
			acceder6.activar = true;		//reanudara la animacion de caminar
			acceder6.restaurar = true;
			acceder6.almacenadorTiempo = 0f;
			animaciones.SetBool("f", envio1);
		}	
		if (collider.tag == "RocaGrande" || collider.tag == "RocaSuelo" || collider.tag == "RocaAire")
		{
			acceder5.activar4 = true;      //sonido choque con obstaculos
			condicional3 = true;
			envio1 = true;
			animaciones.SetBool("f", envio1);
		}
		// Landing resets the jump count that Salto uses.
		if (collider.tag == "Suelo")
		{
			acceder.numeroSaltos = 0;		//Salto y caida en el suelo
		}
	}
}
