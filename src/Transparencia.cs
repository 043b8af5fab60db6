/*
 * Scales the object up evenly by velocidadEscala per second until a scaled timer passes tiempo,
 * then stops growing.
 */
using UnityEngine;

public class Transparencia : MonoBehaviour {
	
	public float velocidadEscala;
	private float almacenadorTiempo;
	public float tiempo=3.2f;
	private float velocidadTiempo=0.8f;
	
	// Update is called once per frame
	void Update () {
		// With the default tiempo of 3.2 and a rate of 0.8, growth stops after 4 seconds.
		almacenadorTiempo = almacenadorTiempo + velocidadTiempo * Time.deltaTime;
		transform.localScale+=new Vector3(velocidadEscala*Time.deltaTime,velocidadEscala*Time.deltaTime,velocidadEscala*Time.deltaTime);
	if (almacenadorTiempo > tiempo) {
			velocidadEscala=0;
				}
	}
}
