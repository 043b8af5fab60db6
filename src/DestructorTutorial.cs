/*
 * Teaches the three dodges in order, using the counts of rocks that reach this trigger. After 4
 * clock units it shows the first hint and starts the ground-rock spawner. Three ground rocks
 * destroy that spawner and, 1 unit later, start the air rocks. Three air rocks lead in the same
 * way to the large rocks. After three large rocks it darkens the camera, stores SaveData = 1 and
 * loads "Auto" 3 units later. Once the key is stored, Awake skips the tutorial on later starts.
 */
using UnityEngine;

public class DestructorTutorial : MonoBehaviour {
	//instanciar rocas
	private float almacenadorTiempo;

	
	private bool condicion1=false;
	private bool condicion2=false;
	private bool condicion3=false;
	private bool condicion4=false;
	private int almacenadorSuelo;
	private int almacenadorAire;
	private int almacenadorGrande;
	private int save;
	public GameObject touchAbajoDoble;
	public GameObject touchArriba;
	public GameObject touchabajo;
	public EfectoCamara acceder;
	public Generador suelo;
	public Generador aire;
	public Generador grande;
	private bool condicion =true;
	public AudioClip okey;

	private float velocidadTiempo=0.8f;
	
	void Update () {
	
		// The counts are checked for exactly 3 and then set back to 0. Each check also restarts
		// the clock, so the next step waits a fresh 1 unit.
		if(almacenadorSuelo==3)
		{
			touchArriba.SetActive(false);
			suelo.destruir = true;
			condicion1=true;
			almacenadorTiempo=0;
			almacenadorSuelo=0;
		}


		if(almacenadorAire==3)
		{
			touchabajo.SetActive(false);
			aire.destruir = true;
			condicion2=true;
			almacenadorTiempo=0;
			almacenadorAire=0;
		}
		if(almacenadorGrande==3)
		{
			touchAbajoDoble.SetActive(false);
			grande.destruir = true;
			almacenadorTiempo=0;
			almacenadorGrande=0;

			condicion3=true;
			audio.PlayOneShot(okey,3.0f);
		}

		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;

		// The condicion guard makes the first stage start only once; later stages are chained
		// through condicion1 to condicion4.
		if(almacenadorTiempo>4 && condicion)
		{
			touchArriba.SetActive(true);
			suelo.activar = true;
		
			condicion=false;
		}
	

		if(almacenadorTiempo>1 && condicion1)
		{
			touchabajo.SetActive(true);
			aire.activar = true;
			condicion1=false;

		}

		if(almacenadorTiempo>1 && condicion2)
		{
			touchAbajoDoble.SetActive(true);
			grande.activar = true;
			condicion2=false;
		}

		if(almacenadorTiempo>1 && condicion3)
		{
			acceder.condicional4=true;
			condicion3=false;
			almacenadorTiempo=0;
			condicion4=true;
			// PlayerPrefs keeps this value across sessions, which is what makes the tutorial show
			// only once.
			PlayerPrefs.SetInt("SaveData",1);
		}

		if(almacenadorTiempo>3 && condicion4)
		{
			Application.LoadLevel("Auto");
			condicion4=false;
		}



	}
	/// <summary>
	/// Each tagged rock that enters adds one to its own counter; other tags are ignored.
	/// </summary>
	void OnTriggerEnter(Collider collider){

		if(collider.tag == "RocaSuelo")
		{
		almacenadorSuelo++;
		}
		if(collider.tag == "RocaGrande")
		{
		 almacenadorGrande++;
		}

		if(collider.tag == "RocaAire")
		{
		almacenadorAire++;
		}



	}
	void Awake()
	{
		// GetInt returns 0 when the key has never been set, so the tutorial runs on a first start.
		save=PlayerPrefs.GetInt("SaveData");
		if(save==1)
		{
			Application.LoadLevel("Auto");
		}
	}
}
