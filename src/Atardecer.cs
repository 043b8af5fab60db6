/*
 * The camera's sunset effect. Componente finds it on the camera, and Componente and Controlador
 * switch it on and off through enabled.
 */
using UnityEngine;

public class Atardecer : MonoBehaviour {
}
