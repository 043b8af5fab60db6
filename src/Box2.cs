/*
 * Keeps its collider enabled exactly while activar is true, rechecked every frame. Box1's click
 * therefore disables it on the next frame; a click here only prints a message.
 */
using UnityEngine;

public class Box2 : MonoBehaviour {
	BoxCollider boton;
	public bool activar;
	
	void Awake()
	{
		boton = GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (activar)
		{
			boton.enabled = true;
		}
		else
		{
			boton.enabled = false;
		}
	}
	
	void OnMouseDown()
	{
		print ("manual");
	}
}
