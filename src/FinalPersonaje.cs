/*
 * Sets up the final scene when DinosaurioAvanza enables it. Start runs on that first enable and
 * hides both bars while showing the elephant and the deer. While activar is set, Update keeps the
 * Animator bool "v" true on every frame.
 */
using UnityEngine;

public class FinalPersonaje : MonoBehaviour {
	public GameObject elefante;
	public GameObject ciervo;
	public GameObject barra1;
	public GameObject barra2;
	public Animator animacion;
	public bool activar=true;
	void Start () {
		barra1.SetActive(false);
		barra2.SetActive(false);
		elefante.SetActive(true);
		ciervo.SetActive(true);
	}

	// Update is called once per frame
	void Update () {
		if(activar)
		{
		animacion.SetBool("v",true);
		}
	}
}
