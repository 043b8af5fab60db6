using UnityEngine;

/// <summary>
/// Running timer only; it grows by 0.8 per second and nothing here reads it.
/// </summary>
public class Calle : MonoBehaviour {
	public float almacenadorTiempo;
	public float velocidadTiempo = 0.8f;

	// Update is called once per frame
	void Update () {
		almacenadorTiempo = almacenadorTiempo + velocidadTiempo*Time.deltaTime;	
	}
}
