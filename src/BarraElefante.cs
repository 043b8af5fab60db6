/*
 * Ten-step meter driven by puntaje, which Colision raises by 2 for each Icono2 contact. Each time
 * the score passes another multiple of ten, the previous bar object is hidden and the next one
 * shown; passing 100 swaps the animator bools and sets poder on the linked Elefante. The condicion
 * latches make each step fire once, and setting restaurar clears the score and re-arms every
 * latch. Because restaurar starts true, the first frame begins from a reset state.
 */
using UnityEngine;

public class BarraElefante : MonoBehaviour
{
	public Elefante acceder;	//Adhesion
	public Animator elefante;	//Adhesion
	public GameObject barra1;	//Adhesion
	public GameObject barra2;	//Adhesion
	public GameObject barra3;	//Adhesion
	public GameObject barra4;	//Adhesion
	public GameObject barra5;	//Adhesion
	public GameObject barra6;	//Adhesion
	public GameObject barra7;	//Adhesion
	public GameObject barra8;	//Adhesion
	public GameObject barra9;	//Adhesion
	public GameObject barra10;	//Adhesion
	
	
	bool condicion =true;		//Adhesion
	bool condicion1 = true;		//Adhesion
	bool condicion2 = true;		//Adhesion
	bool condicion3 = true;		//Adhesion
	bool condicion4 = true;		//Adhesion
	bool condicion5 = true;		//Adhesion
	bool condicion6 = true;		//Adhesion
	bool condicion7 = true;		//Adhesion
	bool condicion8 = true;		//Adhesion
	bool condicion9 = true;		//Adhesion
	/// <summary>
	/// Raising this from outside restarts the meter from zero.
	/// </summary>
	public bool restaurar = true;//Adhesion
	public int puntaje;			//Adhesion
	
	// Update is called once per frame
	void Update () 
	{
		if (restaurar)
		{
				elefante.SetBool("a",false);
				elefante.SetBool("b",true);
				puntaje = 0;
				// Only barra10 is hidden on reset.
				barra10.SetActive(false);
				condicion =true;
				condicion1 = true;		
				condicion2 = true;		
				condicion3 = true;		
				condicion4 = true;		
				condicion5 = true;		
				condicion6 = true;		
				condicion7 = true;		
				condicion8 = true;		
				condicion9 = true;		
				restaurar = false;
		}
		
		// Comparisons are strict, so with steps of 2 the score 12 is the first that shows barra1.
		// If the score crosses several thresholds at once, the blocks run in order in the same
		// frame and only the highest bar reached stays visible.
		if (puntaje>10 && condicion)
		{
			barra1.SetActive(true);
			condicion = false;
		}
		if (puntaje>20 && condicion1)
		{
			barra1.SetActive(false);
			barra2.SetActive(true);
			condicion1 = false;
		}
		if (puntaje>30 && condicion2)
		{
			barra2.SetActive(false);
			barra3.SetActive(true);
			condicion2 = false;		
		}
		if (puntaje>40 && condicion3)
		{
			barra3.SetActive(false);
			barra4.SetActive(true);
			condicion3 = false;
		}
		if (puntaje>50 && condicion4)
		{
			barra4.SetActive(false);
			barra5.SetActive(true);		
			condicion4 = false;
		}
		if (puntaje>60 && condicion5)
		{
			barra5.SetActive(false);
			barra6.SetActive(true);		
			condicion5 = false;
		}
		if (puntaje>70 && condicion6)
		{
			barra6.SetActive(false);
			barra7.SetActive(true);		
			condicion6 = false;
		}
		if (puntaje>80 && condicion7)
		{
			barra7.SetActive(false);
			barra8.SetActive(true);		
			condicion7 = false;	
		}
		if (puntaje>90 && condicion8)
		{
			barra8.SetActive(false);
			barra9.SetActive(true);		
			condicion8 = false;
		}
		// Full meter at 102, after 51 pickups from zero; the latch keeps poder from being set
		// again until the next reset.
		if (puntaje>100 && condicion9)
		{
			elefante.SetBool("b",false);
			elefante.SetBool("a",true);
			barra9.SetActive(false);
			barra10.SetActive(true);		
			condicion9 = false;
			acceder.poder = true;
		}
	}
}
