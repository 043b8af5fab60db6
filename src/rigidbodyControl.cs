/*
 * Drives a capsule rigidbody from the horizontal and vertical axes. Left shift switches from
 * walking to running, and space jumps when grounded. Collision callbacks set grounding with a
 * downward ray and parent the character to layer-4 objects so it rides them.
 */
using UnityEngine;
/// Control basico para personaje con Rigidbody
[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(CapsuleCollider))]
public class rigidbodyControl : MonoBehaviour {
	public PhysicMaterial materialCaer, materialSuelo;
	public float caminar = 4, correr = 10, salto = 10; // Velocidad de andar, correr, velocida movimiento en el aire
	public bool suelo; //Bool si esta el personaje en el suelo
	public bool parent;
	Ray ray = new Ray(Vector3.zero, -Vector3.up); // Rayo de deteccion
	float velocidad; // Almacen de velocidad
	RaycastHit hit; // Info de colision de rayo
	bool saltar; // Input salto leido en Update hasta el siguiente paso de fisica
	void Update () {
		saltar |= Input.GetKeyDown(KeyCode.Space); // Leer salto en cada frame, aunque no haya paso de fisica
	}
	void FixedUpdate () {
		parent = transform.parent != null; // Devuelde bool si existe un parent o no
		collider.material = suelo ? materialSuelo : materialCaer; // Si esta en el suelo, material para andar, sino, material para caer para quitar o dar friccion.
		velocidad = Input.GetKey (KeyCode.LeftShift) ? correr : caminar; // Leer shift para correr o caminar
		
		Vector3 direccion = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical") ) * velocidad; // Obtener direccion de inputs de movimiento
	  	// Subtracting the current x and z velocity makes the VelocityChange force set those
	  	// velocities to the input speed, leaving y alone. For example, input 1 at speed 4 with a
	  	// current x of 1.5 adds 2.5.
	  	direccion = new Vector3(direccion.x - rigidbody.velocity.x, 0, direccion.z - rigidbody.velocity.z);// cancelar movimiento no deseado de colisiones
		rigidbody.AddForce(direccion, ForceMode.VelocityChange); // Aplica direccion en el espacio global del personaje
		
		if(suelo && saltar) // Si en suelo y input salto...
			rigidbody.AddForce(Vector3.up * salto, ForceMode.VelocityChange);
		saltar = false;
	}
	void OnCollisionStay(Collision col){ // Discernir si esta en el suelo y tambien la plataforma
		// The ray starts at the collider's center and reaches down its full height, so only a
		// surface beneath the character counts as ground.
		ray.origin = collider.bounds.center;
		if(col.collider.Raycast(ray, out hit, collider.bounds.size.y)){ // Si la collision tambien genera rayo, quiere decir colision mit suelo.
			suelo = true;
			transform.parent = col.gameObject.layer == 4 ? col.transform : null; // Si la capa es Plataforma, hacer el host la plataforma
		}else{ // Si la collision no es el suelo...
			suelo = false;
			transform.parent = null;
		}
	}
	/// <summary>
	/// Leaving any contact clears grounding and parenting. OnCollisionStay sets them again on the
	/// next step if a ground contact remains.
	/// </summary>
	void OnCollisionExit(Collision col){
		suelo = false;
		transform.parent = null;
	}

}
