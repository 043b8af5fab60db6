/*
 * While activar is set, eases the object toward its own fixed world position every frame.
 */
using UnityEngine;

public class Mariposa2 : MonoBehaviour {
	
	private Vector3 posicionFinal;
	public bool activar;
	public float transicion=5;
	
	// Update is called once per frame
	void Update () {
		if (activar) {
						cambioPosicion ();
				}
	}
	
	void cambioPosicion(){
		posicionFinal=new Vector3(6.413182f,2.791721f,0.02109295f);
		// Each frame covers a fraction of the remaining gap, so the approach slows as it closes.
		transform.position = Vector3.Lerp (transform.position, posicionFinal, transicion * Time.deltaTime);
	}
}
