/*
 * Moves the object left at velocidad each frame. After a trigger tagged "Auto" sets activar, it
 * also rises and later enables the particle object. A "Destructor" trigger destroys it.
 */
using UnityEngine;

public class Mariposa : MonoBehaviour {
	
	public GameObject particula;
	public float destruir;
	public float velocidad=6f;
	private float almacenadorTiempo;
	private float velocidadTiempo=0.8f;
	public bool activar;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-velocidad*Time.deltaTime, 0, 0);
		if (activar) {
			transform.Translate(Vector3.up*4*Time.deltaTime);
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo * Time.deltaTime;
			// The timer grows by 0.8 per second, so it passes 0.5 after about 0.625 seconds.
			if(almacenadorTiempo>0.5){
			particula.SetActive(true);
			}
		}
	
	}
	void OnTriggerEnter(Collider collider){
		if(collider.tag =="Auto"){
			activar=true;
		}
		
		if(collider.tag =="Destructor"){
			Destroy (gameObject);
		}
	}
}
