/*
 * Camera mode switcher: each flag enables a color-effect component on this camera and, for most of
 * them, moves it to a fixed pose. Flags are read every frame in the order written, so when several
 * are true the last pose assigned wins. Effects are only ever enabled here, so one stays on after
 * its flag is cleared. When none of the pose flags is set, the camera returns to its default pose.
 */
using UnityEngine;

public class Componente : MonoBehaviour {
	public CC_Negative tetrico;
	public CC_AnalogTV pixel;
	public CC_ChannelMixer nocturno;
	public CC_HueSaturationValue sicodelico;
	public Atardecer tarde;
	public bool activarTetrico;
	public bool activarPixel;
	public bool activarNocturno;
	public bool activarSicodelico;
	public bool activarTarde;
	public bool activarTetrico2;
	public bool activarFinal;

	
	void Awake () 
	{
		// Awake replaces any inspector-assigned effect references with the components found on
		// this same object.
		tetrico = GetComponent<CC_Negative>();
		pixel = GetComponent<CC_AnalogTV>();
		nocturno = GetComponent<CC_ChannelMixer>();
		sicodelico = GetComponent<CC_HueSaturationValue>();
		tarde = GetComponent<Atardecer>();

		transform.position = new Vector3(-0.3780285f, 4.191038f, -5.974077f);
		transform.eulerAngles = new Vector3 (4.15f,41.1f,0);
	}
	void Update () {
		if (activarPixel)
		{
			pixel.enabled = true;
			transform.position = new Vector3(6.503804f, 4.034674f, -4.582333f);
			transform.eulerAngles = new Vector3 (4.854084f,41f,359.8541f);

		}
		if (activarSicodelico)
		{
			sicodelico.enabled = true;
			transform.position = new Vector3(25.451f,4.93f,-20.341f);
			transform.eulerAngles = new Vector3 (344.5f,354.68f,359.09f);
			
		}
		if (activarTetrico)
		{
			tetrico.enabled = true;
			transform.position = new Vector3(12.62226f,8.720236f,-17.92391f);
			transform.eulerAngles = new Vector3 (359.5773f,16.19f,9.669589f);
		}
		if (activarTetrico2)
		{
			tetrico.enabled = true;
			transform.position = new Vector3(-0.3780285f, 4.191038f, -5.974077f);
			transform.eulerAngles = new Vector3 (354.5779f,39.16262f,11.572771f);
		}
		// activarTarde and activarFinal change effects only, not the pose, and are left out of the
		// default-pose check below.
		if (activarTarde)
		{
			tarde.enabled = true;
			nocturno.enabled = true;
		}
		if (activarNocturno)
		{
			nocturno.enabled = true;
			transform.position = new Vector3(4.4532f, 2.225934f, -4.0206f);
			transform.eulerAngles = new Vector3 (339.0197f,46.22594f,0.4151517f);
		}
		if (activarFinal)
		{
			nocturno.enabled = true;
		}
		// With only activarTarde or activarFinal set, this still applies the default pose every
		// frame.
		if (!activarPixel && !activarTetrico && !activarNocturno && !activarSicodelico && !activarTetrico2)
		{
			transform.position = new Vector3(-0.3780285f, 4.191038f, -5.974077f);
			transform.eulerAngles = new Vector3 (4.15f,41.15f,0);
		}
	}
}
