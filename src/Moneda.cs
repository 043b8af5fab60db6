/*
 * Moves left at 19 units per second. Touching "Auto" spawns the particle and removes the coin.
 * Touching "Enemigo" removes it without the particle.
 */
using UnityEngine;

public class Moneda : MonoBehaviour {
	
	public GameObject particula;
	private bool condicional=true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-19*Time.deltaTime, 0, 0);
		Destroy (gameObject, 6f);
	}
	
	void OnTriggerEnter(Collider collider){
		if(collider.tag =="Auto"){
			Instantiate(particula,transform.position,Quaternion.identity);
			Destroy (gameObject, 0.01f);
		}
		
		if(collider.tag =="Enemigo"){
			Destroy (gameObject);
		}
	}
}
