/*
 * A trigger tagged "Suelo" resets the jump counter, which lets Salto jump again.
 */
using UnityEngine;

public class Tocasuelo : MonoBehaviour {
	
	public Salto acceder;
	void OnTriggerEnter(Collider colision){
		if(colision.tag =="Suelo"){
			acceder.numeroSaltos=0;
		}
	}
}
