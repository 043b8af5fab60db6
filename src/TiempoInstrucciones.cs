/*
 * Runs a timer at 0.8 per second. Past tiempo, it sets condicional4 on the camera effect once.
 * Past cargarEscena, it loads the "Auto" scene.
 */
using UnityEngine;

public class TiempoInstrucciones : MonoBehaviour {
	
	public EfectoCamara acceder;
	public float almacenadorTiempo;
	public float tiempo;
	public float cargarEscena;
	private float velocidadTiempo=0.8f;
	private bool activar=true;
	
	// Update is called once per frame
	void Update () {
		almacenadorTiempo = almacenadorTiempo + velocidadTiempo * Time.deltaTime;
			if(almacenadorTiempo>tiempo && activar){
				acceder.condicional4=true;
				activar=false;
			}
			if(almacenadorTiempo>cargarEscena){
				Application.LoadLevel("Auto"); 
			}
	}
}
