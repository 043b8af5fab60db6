/*
 * Moves a spawned lion forward along its local z axis at velocidad, with its rotation fixed to
 * (x,y,z). On touching an object tagged Enemigo or SaleChancho it turns to (x2,y2,z2), keeps
 * running and is destroyed. On touching the Auto it spawns the particle prefab at its own
 * position.
 */
using UnityEngine;

public class Leon : MonoBehaviour {
	public int x,y,z;
	public int x2, y2, z2;
	public float velocidad = 6;
	public float velocidadAnimacion=2.3f;
	public bool condicional1=false;
	private Transform miTransform;
	public AudioClip sonido;
	public GameObject particula;
	// Use this for initialization
	void Awake () {
		miTransform= transform;
	}
	
	// Use this for initialization
	void Start () {
		animation["run"].speed = velocidadAnimacion;
		// The volume scale of 30 makes the clip much louder than it is by itself.
		audio.PlayOneShot(sonido,30f);
	
	}

	// Update is called once per frame
	void Update () {
		if(condicional1==false)
		{

		// The rotation is set again on every frame, so the heading stays fixed whatever else turns
		// the object.
		miTransform.eulerAngles = new Vector3(x,y,z);//valores de rotacion
		miTransform.Translate(0,0,velocidad*Time.deltaTime);
		}
		else
		{
		miTransform.eulerAngles = new Vector3(x2,y2,z2);//valores de rotacion
		miTransform.Translate(0,0,velocidad*Time.deltaTime);
		// Destroy is requested on every frame, but the first request, made on the frame the lion
		// turned, removes it about 2 s later.
		Object.Destroy(gameObject,2f);
		}
	}
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "Enemigo" || collider.tag == "SaleChancho")
		{
		
			condicional1=true;
			

		}

		if(collider.tag == "Auto")
		{
			Instantiate(particula,transform.position,Quaternion.identity);
		}
	}
}
