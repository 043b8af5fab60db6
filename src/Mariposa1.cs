/*
 * While activar is set, eases the object toward a fixed world position every frame.
 */
using UnityEngine;

public class Mariposa1 : MonoBehaviour {
	
	private Vector3 posicionFinal;
	public float transicion=5;
	public bool activar;
	
	// Update is called once per frame
	void Update () {
		if (activar) {
						cambioPosicion ();
				}
	}
	
	void cambioPosicion(){
		posicionFinal=new Vector3(8.345056f,5.068851f,0.01040596f);
		// Each frame covers transicion*deltaTime of the remaining gap, so movement slows near the
		// target.
		transform.position = Vector3.Lerp (transform.position, posicionFinal, transicion * Time.deltaTime);
	}
}
