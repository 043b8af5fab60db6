/*
 * Holds a DinosaurioAvanza reference and filters trigger contacts by the Objeto tag.
 */
using UnityEngine;

public class Detector : MonoBehaviour {
	public DinosaurioAvanza acceder;
	void OnTriggerEnter(Collider collider){
		if(collider.tag == "Objeto")
		{
		}
	}
}
