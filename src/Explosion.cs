/*
 * Explodes on contact with an object tagged Chancho, Ciervo, Enemigo or Auto: it spawns the
 * particle prefab at its own position and destroys itself 0.05 s later.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	public GameObject particula;
	void OnTriggerEnter(Collider collider)
	{

		if(collider.tag == "Chancho" || collider.tag == "Ciervo" || collider.tag == "Enemigo" || collider.tag == "Auto")
		{
			Instantiate(particula,transform.position,Quaternion.identity);
			Destroy(gameObject,0.05f);
		}
	}
}
