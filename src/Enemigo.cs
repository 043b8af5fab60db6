/*
 * Animates the chasing enemy as a small set of flags. condicional1 plays Run once. condicional2,
 * set by Estados, plays Attack01 for 1 clock unit and then returns to Run. condicional3 waits 1.3
 * units, then plays Hit01 and moves back 3 units per second until 2 units have passed. While
 * desactivar is set, every flag and clock is frozen.
 */
using UnityEngine;

public class Enemigo : MonoBehaviour {

	//para que se desactive en el tutorial
	public bool desactivar;

	public float almacenadorTiempo;
	public float almacenadorTiempo2;
	private float velocidadTiempo=0.8f;
	private float velocidadTiempo2=0.8f;


	//enemigo
	public bool activar;
	public bool condicional1=true;
	public bool condicional2=false;
	public bool condicional3=false;




	void Update () {

		if(!desactivar)
		{
		if(condicional1)
		{
			animation.Play("Allosaurus_Run");
			condicional1=false;

		}


		if(condicional2)
		{
			almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
			// Play is called on every frame of the attack, not once; the run resumes after 1 unit,
			// which is 1.25 s.
			animation.Play("Allosaurus_Attack01");
			if(almacenadorTiempo>1)
			{
				condicional1=true;
				almacenadorTiempo=0;
				condicional2=false;
			}
		}


		if(condicional3)
		{

			almacenadorTiempo2+=velocidadTiempo2*Time.deltaTime;
			if(almacenadorTiempo2>1.3f)
			{
			animation.Play("Allosaurus_Hit01");
			// The retreat lasts from 1.3 to 2 units, about 0.875 s, so the enemy backs off about
			// 2.6 units.
			transform.Translate(-3*Time.deltaTime,0,0);
			}
			if(almacenadorTiempo2>2)
			{
				condicional1=true;
				almacenadorTiempo2=0;
				condicional3=false;
				}
		}
		}
		
	}
}
