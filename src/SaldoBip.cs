/*
 * Clicking or tapping this object opens the balance web page in the default browser.
 */
using UnityEngine;

public class SaldoBip : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown(){
			Application.OpenURL("http://pocae.tstgo.cl/PortalCAE-WAR-MODULE/");
	}

}
