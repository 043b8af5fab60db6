/*
 * Moves a rigidbody back and forth between its start and start plus desplazamiento at velocidad
 * units per second. It reverses once a step carries it past either end.
 */
using UnityEngine;
/// Movimiento de plataformas
[RequireComponent(typeof(Rigidbody))]
public class plataforma : MonoBehaviour {
	private float distancia;
	private Vector3 inicio, final;
	public Vector3 desplazamiento = Vector3.up;
	public float velocidad = 1;
	private float incremento = 1;
	void Start(){
		inicio = transform.position;
		final = inicio + desplazamiento;
		distancia = Vector3.Distance(inicio, final);
		// Normalizing comes after final and distancia are set, so desplazamiento first sets the
		// path length and then acts as a unit direction.
		desplazamiento.Normalize();
	}
	
	void FixedUpdate () {
		Vector3 posicion = transform.position + desplazamiento * (incremento * velocidad * Time.fixedDeltaTime);
		if(incremento > 0){
			if(Vector3.Distance(inicio, posicion) > distancia)
				incremento = -incremento;
		}else if(Vector3.Distance(final, posicion) > distancia)
			incremento = -incremento;
		rigidbody.MovePosition(posicion);
	}
}
