/*
 * Spawns three ruin prefabs at this position, once each and in order, as a scaled timer passes its
 * thresholds. After the third spawn it stops counting.
 */
using UnityEngine;

public class RuinasGenerador : MonoBehaviour {
	
	public GameObject ruina1;
	public GameObject ruina2;
	public GameObject ruina3;
	private float almacenadorTiempo;
	private float velocidadTiempo=0.8f;
	public bool condicion=true;
	private bool condicion1=true;
	private bool condicion2=true;
	private bool condicion3=true;
	


	// Update is called once per frame
	void Update () {
		if (condicion) {
			// The timer grows by 0.8 per second, so the thresholds 30, 160 and 230 are reached
			// after 37.5, 200 and 287.5 seconds of game time.
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo * Time.deltaTime;
			if(almacenadorTiempo>30 && condicion1){
				Instantiate(ruina1,transform.position,Quaternion.identity);
				condicion1=false;
			}
			
			if(almacenadorTiempo>160 && condicion2){
				Instantiate(ruina2,transform.position,Quaternion.identity);
				condicion2=false;
			}
			
			if(almacenadorTiempo>230 && condicion3){
				Instantiate(ruina3,transform.position,Quaternion.identity);
				condicion3=false;
				condicion=false;
			}
				}
	}
}
