/*
 * Counts how long the dinosaur stays in state 3, 4 or 5. After 15 clock units (18.75 s) the enemy
 * attacks, a music cue plays, the dinosaur is pushed back, and the state drops to 0.
 */
using UnityEngine;

public class Estados : MonoBehaviour {

	public int estado;
	public Enemigo acceder;
	public BandaSonora acceder2;
	public DinosaurioAvanza acceder3;
	public bool iniciarEstado=true;
	private float almacenadorTiempo;
	private float velocidadTiempo=0.8f;
	public bool desactivar;
	

	void Update () {


		if(!desactivar)
		{
		if(iniciarEstado && (estado ==3 || estado ==4 || estado ==5))
		{
		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
		}
		else
		{
		almacenadorTiempo=0;
		}

		if(almacenadorTiempo>15)
		{
			acceder.condicional2=true;
			acceder2.activar8=true;
			acceder3.condicional2=true;
			estado=0;
		}
		}
	}
}
