/*
 * While activar is set and desactivar is not, shifts the material texture horizontally by elapsed
 * time times velocidad.
 */
using UnityEngine;

public class Scroll : MonoBehaviour {
	
    public float velocidad;
	public bool activar;
	public bool desactivar;

	
	// Update is called once per frame
	void Update () {
	if (activar && !desactivar) {
			renderer.material.mainTextureOffset=new Vector2 (Time.time * velocidad, 0);
				}
		
	}
}
