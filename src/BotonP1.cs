/*
 * Clicking plays a button sound at volume 3, shows manual and hides play.
 */
using UnityEngine;

public class BotonP1 : MonoBehaviour {
	public AudioClip boton;
	public GameObject manual;
	public GameObject play;
	void OnMouseDown()
	{
		audio.PlayOneShot(boton,3f);
		manual.SetActive(true);
		play.SetActive(false);
	}



}
