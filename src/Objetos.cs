/*
 * Moves the object left at velocidad units per second and removes it destruir seconds after its
 * first Update.
 */
using UnityEngine;

public class Objetos : MonoBehaviour {
	
	public float velocidad=6f;
	public float destruir;
	private Transform miTransform;
	
	// Use this for initialization
	void Awake () {
		miTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		miTransform.Translate (-velocidad*Time.deltaTime, 0, 0);
		Destroy (gameObject, destruir);	
	}
}
