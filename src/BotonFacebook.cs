/*
 * Clicking this object's collider opens a fixed web page in the browser.
 */
using UnityEngine;

public class BotonFacebook : MonoBehaviour 
{
	void OnMouseDown()
	{
		
		Application.OpenURL("https://www.facebook.com/RealMadrid?fref=ts");

	}
}
