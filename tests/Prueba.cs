/*
 * What every test shares: a clean engine stand-in, objects built as a scene holds them, contacts
 * from tagged objects, and the scripts' clock units (0.8 a second).
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba {
	protected Prueba () {
		Engine.Reset();
	}

	/// A new object named after T, holding T and what T requires.
	protected static T Nuevo<T> () where T : Component {
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	/// Frames of 1/50 s for that many clock units.
	protected static void Unidades (float unidades) {
		Engine.Run(unidades / 0.8f);
	}

	/// The level loads after that many clock units, and not before.
	protected static void CargaTras (float unidades, string nivel) {
		Unidades(unidades - 0.15f);
		Assert.Equal("", Application.loadedLevelName);
		Unidades(0.3f);
		Assert.Equal(nivel, Application.loadedLevelName);
	}

	/// A collider on a new object with that tag.
	protected static Collider Etiqueta (string tag) {
		BoxCollider otro = Nuevo<BoxCollider>();
		otro.tag = tag;
		return otro;
	}

	/// The contact the physics would report: OnTriggerEnter with a collider of that tag.
	protected static void Toca (Component quien, string tag) {
		quien.gameObject.SendMessage("OnTriggerEnter", Etiqueta(tag));
	}

	/// A camera with its vignette and EfectoCamara.
	protected static EfectoCamara Camara () {
		return Nuevo<CC_ContrastVignette>().gameObject.AddComponent<EfectoCamara>();
	}

	/// T on an inactive object: it takes no frames, so what others set on it stays to be read.
	protected static T Quieto<T> () where T : Component {
		T quieto = Nuevo<T>();
		quieto.gameObject.SetActive(false);
		return quieto;
	}

	/// Each empty reference field of the script filled as a scene would: a new object, or the
	/// component on a new inactive object.
	protected static void Cablear (object script) {
		foreach (FieldInfo campo in script.GetType().GetFields())
			if (campo.GetValue(script) == null && campo.FieldType == typeof(GameObject))
				campo.SetValue(script, new GameObject(campo.Name));
			else if (campo.GetValue(script) == null && typeof(Component).IsAssignableFrom(campo.FieldType)) {
				GameObject quieto = new GameObject(campo.Name);
				quieto.SetActive(false);
				campo.SetValue(script, quieto.AddComponent(campo.FieldType));
			}
	}

	/// A tappable object holding T.
	protected static T Boton<T> () where T : Component {
		return Nuevo<BoxCollider>().gameObject.AddComponent<T>();
	}

	protected static AudioClip Clip (string nombre) {
		return new AudioClip { name = nombre };
	}

	/// What the action printed.
	protected static string Salida (Action accion) {
		TextWriter antes = Console.Out;
		StringWriter salida = new StringWriter();
		Console.SetOut(salida);
		try {
			accion();
		}
		finally {
			Console.SetOut(antes);
		}
		return salida.ToString();
	}
}
