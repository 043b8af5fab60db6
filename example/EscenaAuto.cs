/*
 * The start: plays the game scene "Auto" through the engine stand-in in stubs/. It builds, in code,
 * the objects that the run timeline (Controlador) drives, wires them as the scene would, and runs
 * frames of 1/50 s until Controlador loads "Menu Final", printing a line at each stage.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class EscenaAuto {

	/// The scene's objects, wired; returns the timeline.
	public static Controlador Construir () {
		// First in the scene, so that the parts it sets flags on answer in the same frame.
		Controlador controlador = new GameObject("Controlador").AddComponent<Controlador>();
		GameObject camara = new GameObject("Main Camera");
		foreach (Type efecto in new[] { typeof(CC_Negative), typeof(CC_AnalogTV), typeof(CC_ChannelMixer), typeof(CC_HueSaturationValue), typeof(Atardecer) })
			((Behaviour)camara.AddComponent(efecto)).enabled = false;
		camara.AddComponent<CC_ContrastVignette>().darkness = 100;
		EfectoCamara efectoCamara = camara.AddComponent<EfectoCamara>();

		GameObject musica = new GameObject("BandaSonora");
		musica.AddComponent<AudioSource>();
		BandaSonora banda = musica.AddComponent<BandaSonora>();
		banda.acceder = efectoCamara;
		foreach (FieldInfo campo in typeof(BandaSonora).GetFields())
			if (campo.FieldType == typeof(AudioClip))
				campo.SetValue(banda, new AudioClip { name = campo.Name });

		GameObject enemigo = new GameObject("Enemigo");
		enemigo.AddComponent<Animation>();
		Estados estados = new GameObject("Estados").AddComponent<Estados>();
		estados.acceder = enemigo.AddComponent<Enemigo>();
		estados.acceder2 = banda;
		EnemigoRetroceso retroceso = enemigo.AddComponent<EnemigoRetroceso>();
		retroceso.acceder = estados.acceder;
		retroceso.acceder2 = estados;

		controlador.acceder = camara.AddComponent<Componente>();
		controlador.acceder1 = banda;
		controlador.acceder2 = efectoCamara;
		controlador.rocaUp = Generador("RocaArriba", 4, 13);
		controlador.rocaDown = Generador("RocaAbajo", 2, 9);
		controlador.desactivar = Generador("Manzanas", 3, 6);
		controlador.desactivar1 = Generador("Monedas", 3, 6);
		controlador.destruir = Generador("Mariposas", 5, 10);
		controlador.desact = retroceso;
		controlador.desact1 = estados;
		controlador.ciervo = new GameObject("Ciervo");
		controlador.elefante = new GameObject("Elefante");
		controlador.luzDia = new GameObject("LuzDia");
		controlador.luzTarde = new GameObject("LuzTarde");
		controlador.luzTarde.SetActive(false);
		controlador.rocaGigante = new GameObject("RocaGigante");
		controlador.rocaGigante.SetActive(false);
		return controlador;
	}

	/// A spawner whose one prefab moves left and removes itself.
	static Generador Generador (string nombre, float tiempoMin, float tiempoMax) {
		GameObject prefab = Engine.Prefab(nombre + "Objeto");
		prefab.AddComponent<Objetos>().destruir = 8;
		Generador generador = new GameObject(nombre).AddComponent<Generador>();
		generador.obj = new[] { prefab };
		generador.tiempoMin = tiempoMin;
		generador.tiempoMax = tiempoMax;
		return generador;
	}

	static void Main () {
		Controlador controlador = Construir();
		Componente camara = controlador.acceder;
		AudioSource musica = controlador.acceder1.GetComponent<AudioSource>();
		string etapa = "";
		while (Application.loadedLevelName != "Menu Final") {
			Engine.Frame(0.02f);
			Behaviour[] efectos = { camara.tetrico, camara.pixel, camara.nocturno, camara.sicodelico, camara.tarde };
			string ahora = string.Format("musica {0}, efectos [{1}], tiempoMax {2}/{3}", musica.clip.name,
				string.Join(" ", efectos.Where(e => e.enabled).Select(e => e.GetType().Name)),
				controlador.rocaUp.tiempoMax, controlador.rocaDown.tiempoMax);
			if (ahora != etapa)
				Console.WriteLine("{0,6:F1}  {1}, objetos generados {2}", controlador.almacenadorTiempo, ahora,
					Engine.objects.Count(o => o.name.EndsWith("(Clone)")));
			etapa = ahora;
		}
		Console.WriteLine("Nivel cargado: " + Application.loadedLevelName);
	}
}
