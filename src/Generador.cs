/*
 * Spawns one random prefab from obj, then schedules itself again after a random delay between
 * tiempoMin and tiempoMax. activar starts the chain. desactivar clears generador, so the next
 * scheduled call spawns nothing and the chain ends. destruir destroys the spawner object, and the
 * pending Invoke is dropped with it. The flags are edge-triggered: each is cleared on the frame it
 * is handled.
 */
using UnityEngine;

public class Generador : MonoBehaviour {

	public GameObject[] obj;
	public float tiempoMin,tiempoMax;
	public bool desactivar;
	public bool destruir;
	private bool generador=true;
	public bool activar=true;


	// Update is called once per frame
	void Update () {

		if(destruir)
		{
			Object.Destroy(gameObject);
		}
		if(activar)
		{
		
			generador=true;
			generar();
			activar=false;
		}
		if(desactivar)
		{
			generador = false;
			desactivar=false;
		}
	}

	void generar()
	{
		if(generador)
		{
			// The integer Random.Range excludes its maximum, so every index of obj can be chosen;
			// an empty array makes the index out of range.
			Instantiate(obj[Random.Range(0,obj.Length)],transform.position, Quaternion.identity);
			// The float Random.Range includes both ends; when Controlador lowers tiempoMax, the
			// average gap between rocks gets shorter.
			Invoke("generar",Random.Range(tiempoMin,tiempoMax));
		}
	
	}
}
