/*
 * Alternates two spawners in a 7-unit cycle: yellow runs from 3 to 5 units and red from 5 to 7,
 * then the clock resets. At the default rate of 0.8, those points fall at 3.75 s, 6.25 s and 8.75
 * s.
 */
using UnityEngine;

public class GeneradorManzanas : MonoBehaviour {

	public Generador amarillo,rojo;
	public float almacenadorTiempo;
	public float velocidadTiempo = 0.8f;
	private bool condicion1=true,condicion2=true;

	void Update () {

		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;

		if(almacenadorTiempo>3 && condicion1)
		{
			amarillo.activar=true;
			condicion1=false;
		}
		if(almacenadorTiempo>5 && condicion2 )
		{
			amarillo.desactivar=true;
			rojo.activar=true;
			condicion2=false;
		}
		
		// Resetting both guards here lets the yellow and red starts fire again in the next cycle.
		if(almacenadorTiempo>7)
		{
			rojo.desactivar=true;
			almacenadorTiempo=0;
			condicion1=true;
			condicion2=true;
		}
	}
}
