using UnityEngine;

public class BotonMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// Loads the scene named Menu, which must be in the build settings.
	/// </summary>
	void OnMouseDown()
	{
		Application.LoadLevel ("Menu");
	}
}
