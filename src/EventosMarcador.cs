/*
 * Reacts to the tracking marker through two public methods that other code calls. MarcadorPerdido
 * hides the controls, shows the hint and the notification, and sets detener so that Update freezes
 * time. MarcadorEncontrado shows the controls again, hides the notification, and resumes time
 * unless condicional is set. With condicional set, time stays frozen until condicional2 is set,
 * which makes Update resume time and show the pause button.
 */
using UnityEngine;

public class EventosMarcador : MonoBehaviour {
  
  public GUIText notificacion;
  private bool detener = false;
  public GameObject vector;
  public bool condicional;
  public bool condicional2=false;
  public GameObject abajo;
  public GameObject arriba;
  public GameObject salir;
  public GameObject pausa;
  
  void Update()
  {
  	// condicional2 is a one-shot resume request: it sets timeScale back to 1, clears detener, and
  	// clears itself.
  	if(condicional2)
  	{
    	Time.timeScale=1f;
   		detener = false;
    	condicional2=false;
    	pausa.SetActive(true);
    }
    // Dado que Time.timeScale = 0 detiene el procesamiento ...
    // ... tenemos que dejar pasar al menos dos frames (inicio ...
    // ... y final) para actualizar el GUIText antes de pausar.
    if (detener && Time.frameCount >= 2)
    {
    	// detener stays set, so timeScale is set to 0 on every frame until a resume clears it.
    	Time.timeScale = 0;
    }
     
  }
  
  // Método que se llamará cuando se detecta el objetivo 
  // asociado a este conjunto de eventos.
  public void MarcadorEncontrado()
    {
  	abajo.SetActive(true);
    arriba.SetActive(true);
    pausa.SetActive(true);
    salir.SetActive(true);
	vector.SetActive(false);
  	// The notification is optional; without one, only the objects are switched.
  	if (notificacion != null)
    {
      notificacion.enabled = false;
    }
    
    // When condicional is set, finding the marker shows the controls but keeps the game paused.
    if(condicional==false)
    {
    Time.timeScale=1f;
    detener = false;
    abajo.SetActive(true);
    arriba.SetActive(true);
    pausa.SetActive(true);
    salir.SetActive(true);
    }
    
  }
  
  // Método que se llamará cuando se pierde el rastreo del 
  // objetivo asociado a este conjunto de eventos.
  public void MarcadorPerdido()
  {
  	abajo.SetActive(false);
    arriba.SetActive(false);
    pausa.SetActive(false);
    salir.SetActive(false);
	vector.SetActive(true);
  	if (notificacion != null)
    {
			notificacion.enabled = true;
    }  
        
    detener = true;
  }
}
