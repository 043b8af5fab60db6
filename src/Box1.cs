/*
 * Clickable box whose collider is enabled once activar is raised. A click signals the camera's
 * condicional4, turns off Box2 through its activar flag and starts a timer. That timer loads the
 * scene Auto after 2.5 s, when the value passes 2 at 0.8 per second.
 */
using UnityEngine;

public class Box1 : MonoBehaviour {
	public EfectoCamara acceder;
	BoxCollider boton;
	public bool activar;
	bool tiempo;
	public Box2 acceder2;
	public float almacenadorTiempo;         //sesion4
	public float velocidadTiempo = 0.8f;    //sesion4
	
	void Awake()
	{
		boton = GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (activar)
		{
			boton.enabled = true;
		}
		if (tiempo)
		{
			almacenadorTiempo = almacenadorTiempo + velocidadTiempo*Time.deltaTime;
			if (almacenadorTiempo>2)
			{
				Application.LoadLevel ("Auto");
			}
		}
	}
	
	void OnMouseDown()
	{
		tiempo = true;
		acceder.condicional4 = true;
		acceder2.activar = false;
	}
}
