/*
 * Each click toggles pause. Pausing stops time, disables EasyTouch, shows the pause object and
 * signals the soundtrack; the next click reverses every step.
 */
using UnityEngine;

public class Pausa : MonoBehaviour {
	
	public EasyTouch acceder2;
	public BandaSonora acceder3;
	public GameObject pausa;
	private bool condicional=true;
	
	void OnMouseDown(){
		if (condicional) {
			acceder3.pausar=true;
			Time.timeScale=0;
			condicional = false;
			acceder2.enable=false;
			pausa.SetActive(true);
				}
		else{
			acceder3.renaudar=true;
			pausa.SetActive(false);
			Time.timeScale=1;
			acceder2.enable=true;
			condicional=true;
		}
	}
}
