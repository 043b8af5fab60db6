/*
 * Runs the whole run as a timeline on one clock, almacenadorTiempo, which grows 0.8 units per real
 * second. Each stage fires once when the clock passes its threshold, guarded by its own activarN
 * flag. A stage sets flags on the Componente (acceder) that switch camera effects, on the
 * BandaSonora (acceder1) that switch music, and sets the maximum spawn delay on the rock spawners.
 * Later thresholds disable the helpers and spawners, drop the giant rock and load the final scene.
 * Blocks run top to bottom in one frame, so when one frame passes two thresholds, the later
 * block's settings win.
 */
using UnityEngine;

public class Controlador : MonoBehaviour {

	private bool activar=true;
	private bool activar2=true;
	private bool activar3=true;
	private bool activar4=true;
	private bool activar10=true;

	private bool activar5=true;
	private bool activar6=true;
	private bool activar7=true;
	private bool activar8=true;
	private bool activar11=true;

	private bool activar12=true;


	public EfectoCamara acceder2;

	public Generador desactivar;
	public Generador desactivar1;

	public Generador destruir;


	public Componente acceder;

	public BandaSonora acceder1;

	public EnemigoRetroceso desact;
	public Estados desact1;
	public GameObject ciervo;
	public GameObject elefante;
	public GameObject luzDia;
	public GameObject luzTarde;
	public GameObject rocaGigante;
	public float almacenadorTiempo;

	//tiempo de efecto pixel 25-49
	//tiempo de efecto sicodelico 60-95
	//tiempo de efecto tetrico 120-150
	private float velocidadTiempo=0.8f;
	
	//generador
	public Generador rocaUp;
	public Generador rocaDown;
	public Generador animales;
	public Generador leon;
	// Update is called once per frame
	void Update () {

		// At 0.8 units per second, threshold 25 is reached after 31.25 s and 364 after 455 s of
		// play.
		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;

		// Each stage turns on one effect here, and a block further down turns it off: pixel from
		// 25 to 49, psychedelic from 60 to 95, and the grim effect from 120 to 150.
		if(almacenadorTiempo>25 && activar)
		{
			acceder1.activarIntermedia=true;
			acceder.activarPixel=true;
			acceder1.activar9=true;
			activar=false;
		}

		if(almacenadorTiempo>60 && activar2)
		{
			acceder1.activarIntermedia=true;
			acceder1.activar12=true;
			acceder.activarSicodelico=true;
			activar2=false;
		}


		if(almacenadorTiempo>120 && activar3)
		{
			acceder.sicodelico.enabled=false;
			acceder1.activarIntermedia=true;
			acceder.activarTetrico=true;
			acceder1.activar10=true;
			activar3=false;
		}

		if(almacenadorTiempo>184 && activar4)
		{
			acceder.sicodelico.enabled=false;
			acceder.tarde.enabled=false;
			acceder.activarTarde=false;
			luzDia.SetActive(true);
			luzTarde.SetActive(false);
			acceder.activarNocturno=true;
			acceder1.activar11=true;
			activar4=false;

		}

		if(almacenadorTiempo>240 && activar10)
		{
			acceder.nocturno.enabled=false;
			acceder.activarTetrico2=true;
			acceder1.activar13=true;
			activar10=false;
		}

		//segunda parte,mas fuerte el juego
	
		if(almacenadorTiempo > 49 && activar5)
		{
			// From here on, each stage lowers tiempoMax on both rock spawners, from 11/7 down to
			// 7/4, so rocks come more often as the run goes on.
			acceder.activarPixel=false;
			acceder.pixel.enabled=false;
			acceder1.activarBanda=true;
			acceder1.activarIntermedia=true;
	
			activar5=false;

            //aumento de rocas

			rocaUp.tiempoMax=11f;
			rocaDown.tiempoMax=7f;
		}
		
		if(almacenadorTiempo > 95 && activar6)
		{
			acceder.sicodelico.enabled=false;
			acceder.activarSicodelico=false;
			acceder1.activarBanda=true;
			acceder1.activarIntermedia=true;
			activar6=false;
			rocaUp.tiempoMax=9f;
			rocaDown.tiempoMax=6f;

		} 
		
		if(almacenadorTiempo > 150 && activar7)
		{
			acceder.activarTetrico=false;
			acceder.tetrico.enabled=false;
			acceder.activarSicodelico=false;
			acceder.activarTarde=true;
			luzDia.SetActive(false);
			luzTarde.SetActive(true);
			acceder1.activarBanda=true;
			acceder1.activarIntermedia=true;
			activar7=false;
			rocaUp.tiempoMax=8f;
			rocaDown.tiempoMax=5f;
		}
		
		if(almacenadorTiempo > 220 && activar8)
		{
			luzDia.SetActive(true);
			luzTarde.SetActive(false);
			acceder.nocturno.enabled=true;
			acceder.activarNocturno=false;
			acceder1.activarBanda=true;
			acceder1.activarIntermedia=true;
			activar8=false;
			rocaUp.tiempoMax=7f;
			rocaDown.tiempoMax=4f;

		}

		if(almacenadorTiempo > 281 && activar11)
		{
			acceder.activarTetrico2=false;
			acceder.tetrico.enabled=false;
			acceder.activarFinal=true;
			
			acceder1.activar18=true;
			activar11=false;
		}
		//ultimo minuto
		if(almacenadorTiempo>290)
		{
			// These blocks have no once-only flag, so they repeat every frame once the clock
			// passes 290 or 330.
			desactivar.desactivar=true;
			desactivar1.desactivar=true;

			ciervo.SetActive(false);
			elefante.SetActive(false);
		}

		if(almacenadorTiempo>330)
		{
			rocaUp.desactivar=true;
			rocaDown.desactivar=true;
			desact.enabled=false;
			desact1.enabled=false;

		}

		// The activar12 guard makes the giant rock appear and the spawners get destroyed only
		// once.
		if(almacenadorTiempo>336 && activar12)
		{
			rocaGigante.SetActive(true);
			destruir.destruir=true;
			desactivar.destruir=true;
			desactivar1.destruir=true;
			activar12=false;

		}

		if(almacenadorTiempo>361)
		{
			// Sets the camera flag that makes EfectoCamara darken the view for the last seconds
			// before the scene change.
			acceder2.condicional4=true;

		
		}

		if(almacenadorTiempo > 364)
		{
			Application.LoadLevel("Menu Final");
		}



	}
}
