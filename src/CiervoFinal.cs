/*
 * Ending-scene deer: it plays walk, eases each frame toward one fixed point by
 * transicion*deltaTime, and switches to idle1 when it enters a trigger tagged Cubo.
 */
using UnityEngine;

public class CiervoFinal : MonoBehaviour {

	Vector3 posicionFinal;
	bool cambioP;
	public float transicion = 5.0f;

	
	void Start () 
	{
		animation.Play("walk");
	}
	void Update () 
	{
		cambioPosicion();
	}
	
	void cambioPosicion()
	{
		posicionFinal = new Vector3 (17.21228f,0.1406617f,-2.176615f);
		
		transform.position = Vector3.Lerp(transform.position, posicionFinal, transicion*Time.deltaTime);
	}
	
	void OnTriggerEnter (Collider collider)
	{
		if (collider.tag == "Cubo")
		{
			animation.Play("idle1");
		}
	}
}
