/*
 * Pushes the enemy back while the elephant's collider overlaps it. On enter it moves back 8 units
 * per second and freezes Enemigo, DinosaurioAvanza and Estados. On exit it unfreezes them, resumes
 * the run, and sets the Estados state to −4.
 */
using UnityEngine;

public class EnemigoRetroceso : MonoBehaviour {

	public Enemigo acceder;
	public DinosaurioAvanza acceder1;
	public Estados acceder2;
	private bool retrocede;


	void Update () {
		if(retrocede)
		{
			transform.Translate(-8*Time.deltaTime,0,0);
		}
		
	}
	void OnTriggerEnter(Collider collider){

		if(collider.tag == "Elefante")
		{
			retrocede=true;
			animation.Play("Allosaurus_Hit02");
			acceder.desactivar=true;
			acceder1.desactivar=true;
			acceder2.desactivar=true;


		}

	}
	void OnTriggerExit(Collider collider)
	{
		if(collider.tag == "Elefante")
		{
			animation.Play("Allosaurus_Run");
			acceder.desactivar=false;
			acceder1.desactivar=false;
			acceder2.desactivar=false;
			// −4 matches none of the states 3 to 5, so the Estados clock is reset instead of
			// carrying on.
			acceder2.estado=-4;
			retrocede=false;
		}

	}
}
