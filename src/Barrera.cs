using UnityEngine;

/// <summary>
/// Obstacle that slides along local X at 5 units a second.
/// </summary>
public class Barrera : MonoBehaviour 
{
	public float destruirObjetos;
	
	// Use this for initialization
	void Start () 
	{
		transform.Rotate(-90, 270, 0);
	}
	// Update is called once per frame
	void Update () {
		transform.Translate(-5*Time.deltaTime,0,0);
		// Called every frame with the same delay; the object is removed destruirObjetos seconds
		// after the first call.
		Destroy(gameObject,destruirObjetos);
	}
}
