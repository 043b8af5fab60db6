/*
 * When activar is set, the next physics step applies a large upward impulse if numeroSaltos allows
 * it and notifies the end-character and soundtrack components. Update turns the animator's "b" and
 * "c" bools off shortly after they are set.
 */
using UnityEngine;

public class Salto : MonoBehaviour {
	
	public FinalPersonaje acceder2;
	private Rigidbody auto;
	public int numeroSaltos;
	public bool activar;
	private float almacenadorTiempo;
	private float velocidadTiempo=0.8f;
	private float velocidadTiempo2=0.8f;
	public Animator animacion;
	private bool envio;
	private bool envio2;
	private bool condicional;
	private bool condicional2;
	public BandaSonora acceder;
	public bool abajo;
	private float almacenadorTiempo2;

	// Use this for initialization
	void Awake () {
		auto = GetComponent<Rigidbody> (); 
	}
	
	void FixedUpdate () {
	
		if (activar) {
			// The count rises on each physics step while activar is set. The impulse fires only
			// when the count is exactly 1, which needs Tocasuelo to have reset it to 0.
			numeroSaltos=numeroSaltos+1;
			if(numeroSaltos==1){
				rigidbody.AddForce(new Vector3(0, 100, 0)*1000, ForceMode.Impulse);
				acceder2.activar=true;
				acceder.activar2=true;
				almacenadorTiempo=0;
				envio=true;
				animacion.SetBool("b",envio);
				condicional=true;
				activar=false;
			}
				}
		else{
			activar=false;
		}
			}
	
	void Update(){
		if (condicional) {
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo * Time.deltaTime;
			// At 0.8 per second the 0.1 threshold is passed after 0.125 seconds, so "b" stays true
			// for about that long.
			if(almacenadorTiempo>0.1){
				envio=false;
				animacion.SetBool("b",envio);
				condicional=false;
			}
				}
		if (condicional2) {
			almacenadorTiempo2 = almacenadorTiempo2 + velocidadTiempo2 * Time.deltaTime;
			if(almacenadorTiempo2>0.1){
				envio2=false;
				animacion.SetBool("c",envio2);
				condicional2=false;
			}
				}
		
		if (abajo) {
			acceder.activar3=true;
			almacenadorTiempo2=0;
			envio2=true;
			animacion.SetBool("c",envio2);
			condicional2=true;
			abajo=false;
				}
	}
}
