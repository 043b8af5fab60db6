/*
 * The scenes "Menu" and "Tutorial": taps on their buttons, rocks reaching the tutorial's trigger.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact builds its objects with the Prueba helpers on an engine the base constructor has just
/// reset, so facts share no objects or clock.
/// </summary>
public class MenuTests : Prueba {

	[Fact]
	public void PlayLanzaExplosionDinosaurioYCargaTutorial () {
		EfectoCamaraMenu efecto = Nuevo<AudioSource>().gameObject.AddComponent<EfectoCamaraMenu>();
		// Darkness starts at 90, so reading 100 after the tap shows the menu effect raised it.
		efecto.gameObject.AddComponent<CC_ContrastVignette>().darkness = 90;
		efecto.dino = Clip("dino");
		efecto.roca = Clip("roca");
		explosion estallido = Nuevo<explosion>();
		estallido.particula = Engine.Prefab("Particula");
		dinosaurioMenu dino = Nuevo<Animation>().gameObject.AddComponent<dinosaurioMenu>();
		BotonP play = Boton<BotonP>();
		play.acceder2 = efecto;
		play.acceder3 = estallido;
		play.acceder4 = dino;
		// The button's play field points at its own object, so the tap is expected to hide the
		// button itself.
		play.play = play.gameObject;
		Engine.Frame(0.02f);
		Engine.Tap(play.gameObject);
		Assert.False(play.gameObject.activeSelf);
		// 1.5 clock units are 1.875 s, about 94 frames of 1/50 s. By then the explosion has made
		// exactly one particle and removed itself.
		Unidades(1.5f);
		Assert.Single(Engine.objects, o => o.name == "Particula(Clone)");
		Assert.DoesNotContain(estallido.gameObject, Engine.objects);
		Assert.True(dino.animation.IsPlaying("Allosaurus_Run"));
		Assert.True(dino.transform.position.z < -15);
		Assert.Equal(new[] { "dino", "roca" }, efecto.audio.oneShots.Select(c => c.name));
		Assert.True(efecto.audio.volume < 1);
		Assert.Equal(100, efecto.GetComponent<CC_ContrastVignette>().darkness);
		// With 1.5 units already run, Tutorial must still be unloaded 1.85 units after the tap and
		// loaded by 2.15.
		CargaTras(0.5f, "Tutorial");
	}

	[Fact]
	public void PaginasDelManualSeAbrenYCierran () {
		// A new GameObject is active, so the page starts hidden and play shown; each tap below
		// flips the pair.
		GameObject manual = new GameObject("Manual"), play = new GameObject("Play");
		manual.SetActive(false);
		Manual abrir = Boton<Manual>();
		abrir.manual = manual;
		abrir.botonPlay = play;
		Assert.Contains("pulsaste", Salida(() => Engine.Tap(abrir.gameObject)));
		Assert.True(manual.activeSelf && !play.activeSelf);
		BotonP2 cerrar = Boton<BotonP2>();
		cerrar.manual = manual;
		cerrar.play = play;
		Engine.Tap(cerrar.gameObject);
		Assert.True(play.activeSelf && !manual.activeSelf);
		BotonP1 abrir1 = Boton<BotonP1>();
		abrir1.gameObject.AddComponent<AudioSource>();
		abrir1.boton = Clip("click");
		abrir1.manual = manual;
		abrir1.play = play;
		Engine.Tap(abrir1.gameObject);
		Assert.Equal("click", abrir1.audio.oneShots.Single().name);
		Assert.True(manual.activeSelf && !play.activeSelf);
		BotonManual volver = Boton<BotonManual>();
		volver.play = play;
		Engine.Tap(volver.gameObject);
		Assert.True(play.activeSelf && !volver.gameObject.activeSelf);
		BotonManual2 abrir2 = Boton<BotonManual2>();
		abrir2.manual = manual;
		abrir2.play = play;
		// The page is still open from BotonP1, so it is hidden first; otherwise the check below
		// would pass without BotonManual2 doing anything.
		manual.SetActive(false);
		Engine.Tap(abrir2.gameObject);
		Assert.True(manual.activeSelf && !play.activeSelf);
	}

	[Fact]
	public void CajasCuentanSoloConSuColliderEncendido () {
		Box2 caja2 = Boton<Box2>();
		caja2.activar = true;
		Box1 caja1 = Boton<Box1>();
		// With caja1's collider off, its first tap must leave condicional4 false.
		caja1.collider.enabled = false;
		caja1.acceder = Camara();
		caja1.acceder2 = caja2;
		Engine.Frame(0.02f);
		Assert.Contains("manual", Salida(() => Engine.Tap(caja2.gameObject)));
		Engine.Tap(caja1.gameObject);
		Assert.False(caja1.acceder.condicional4);
		// Setting activar and running a frame is what lets the next tap on caja1 count; after
		// that, caja2 prints nothing.
		caja1.activar = true;
		Engine.Frame(0.02f);
		Engine.Tap(caja1.gameObject);
		Assert.True(caja1.acceder.condicional4);
		Engine.Frame(0.02f);
		Assert.Equal("", Salida(() => Engine.Tap(caja2.gameObject)));
		CargaTras(2, "Auto");
	}

	[Fact]
	public void EnlacesSalirYMenu () {
		// Each link is checked only by a fragment of the opened URL, and the exit button by its
		// printed text and the quit request.
		Engine.Tap(Boton<BotonFacebook>().gameObject);
		Assert.Contains("facebook.com", Application.openedURL);
		Engine.Tap(Boton<SaldoBip>().gameObject);
		Assert.Contains("PortalCAE", Application.openedURL);
		Assert.Contains("Pulsaste", Salida(() => Engine.Tap(Boton<BotonSalir>().gameObject)));
		Assert.True(Application.quitRequested);
		Engine.Tap(Boton<BotonMenu>().gameObject);
		Engine.Frame(0.02f);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void TutorialEnsenaLasTresRocasYGuarda () {
		// SaveData survives Engine.Reset, as the last part of this fact relies on. It is zeroed
		// here and again at the end so other facts don't see this one's save.
		PlayerPrefs.SetInt("SaveData", 0);
		DestructorTutorial tutorial = Nuevo<AudioSource>().gameObject.AddComponent<DestructorTutorial>();
		tutorial.okey = Clip("okey");
		tutorial.acceder = Camara();
		// Hints, spawners and the rock tags below share one index: stage i shows hint i, removes
		// spawner i and is cleared by contacts with its rock tag.
		GameObject[] pistas = { tutorial.touchArriba = new GameObject("Arriba"), tutorial.touchabajo = new GameObject("Abajo"), tutorial.touchAbajoDoble = new GameObject("AbajoDoble") };
		Generador[] generadores = { tutorial.suelo = Nuevo<Generador>(), tutorial.aire = Nuevo<Generador>(), tutorial.grande = Nuevo<Generador>() };
		foreach (Generador g in generadores) {
			g.activar = false;
			g.obj = new[] { Engine.Prefab("Roca") };
			g.tiempoMin = g.tiempoMax = 100;
		}
		foreach (GameObject pista in pistas)
			pista.SetActive(false);
		// The first hint must appear between 3.9 and 4.1 units, that is between 4.875 s and 5.125
		// s.
		Unidades(3.9f);
		Assert.False(pistas[0].activeSelf);
		Unidades(0.2f);
		Assert.True(pistas[0].activeSelf);
		Assert.Single(Engine.objects, o => o.name == "Roca(Clone)");
		string[] rocas = { "RocaSuelo", "RocaAire", "RocaGrande" };
		for (int i = 0; i < 3; i++) {
			for (int n = 0; n < 3; n++) {
				// Each stage takes three pairs of contacts: one tagged Objeto, then one with that
				// stage's rock tag.
				Toca(tutorial, "Objeto");
				Toca(tutorial, rocas[i]);
			}
			Engine.Frame(0.02f);
			Assert.False(pistas[i].activeSelf);
			Assert.DoesNotContain(generadores[i].gameObject, Engine.objects);
			// 1.1 units after a stage ends, the next hint must show; the third stage has no next
			// hint.
			Unidades(1.1f);
			if (i < 2)
				Assert.True(pistas[i + 1].activeSelf);
		}
		Assert.Equal("okey", tutorial.audio.oneShots.Single().name);
		Assert.True(tutorial.acceder.condicional4);
		Assert.Equal(1, PlayerPrefs.GetInt("SaveData"));
		CargaTras(3, "Auto");

		// A new tutorial, with SaveData still 1 after the reset, loads Auto after a single frame.
		Engine.Reset();
		Nuevo<DestructorTutorial>();
		Engine.Frame(0.02f);
		Assert.Equal("Auto", Application.loadedLevelName);
		PlayerPrefs.SetInt("SaveData", 0);
	}

	[Fact]
	public void DestruirQuitaLaRocaEnElDestructor () {
		Destruir roca = Nuevo<Destruir>();
		// A Suelo contact leaves the rock; only DestructorTutorial removes it, one frame later.
		Toca(roca, "Suelo");
		Engine.Frame(0.02f);
		Assert.Contains(roca.gameObject, Engine.objects);
		Toca(roca, "DestructorTutorial");
		Engine.Frame(0.02f);
		Assert.DoesNotContain(roca.gameObject, Engine.objects);
	}

	[Fact]
	public void InstruccionesOscurecenYCarganAuto () {
		TiempoInstrucciones tiempo = Nuevo<TiempoInstrucciones>();
		tiempo.acceder = Camara();
		tiempo.tiempo = 2;
		// condicional4 flips between 1.9 and 2.1 units, matching tiempo 2. CargaTras then checks
		// the load between 3.85 and 4.15 units in all, matching cargarEscena 4.
		tiempo.cargarEscena = 4;
		Unidades(1.9f);
		Assert.False(tiempo.acceder.condicional4);
		Unidades(0.2f);
		Assert.True(tiempo.acceder.condicional4);
		CargaTras(1.9f, "Auto");
	}
}
