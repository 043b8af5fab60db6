/*
 * The game scene "Auto": its parts at work, on the scene the start builds or wired as it wires them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class AutoTests : Prueba {

	static void Hasta (Controlador c, float unidades) {
		while (c.almacenadorTiempo <= unidades && Application.loadedLevelName == "")
			Engine.Frame(0.1f);
	}

	[Fact]
	public void ControladorRecorreSusEtapasYCargaMenuFinal () {
		Controlador c = EscenaAuto.Construir();
		Componente camara = c.acceder;
		AudioSource musica = c.acceder1.audio;
		Hasta(c, 25);
		Assert.True(camara.pixel.enabled);
		Assert.Equal("evento1", musica.clip.name);
		Hasta(c, 49);
		Assert.False(camara.pixel.enabled);
		Assert.Equal("fondo", musica.clip.name);
		Assert.Equal(new[] { 11f, 7f }, new[] { c.rocaUp.tiempoMax, c.rocaDown.tiempoMax });
		Hasta(c, 60);
		Assert.True(camara.sicodelico.enabled);
		Assert.Equal("nivel4", musica.clip.name);
		Hasta(c, 95);
		Assert.False(camara.sicodelico.enabled);
		Assert.Equal(new[] { 9f, 6f }, new[] { c.rocaUp.tiempoMax, c.rocaDown.tiempoMax });
		Hasta(c, 120);
		Assert.True(camara.tetrico.enabled);
		Assert.Equal("evento2", musica.clip.name);
		Hasta(c, 150);
		Assert.False(camara.tetrico.enabled);
		Assert.True(camara.tarde.enabled && camara.nocturno.enabled && c.luzTarde.activeSelf && !c.luzDia.activeSelf);
		Assert.Equal(new[] { 8f, 5f }, new[] { c.rocaUp.tiempoMax, c.rocaDown.tiempoMax });
		Hasta(c, 184);
		Assert.False(camara.tarde.enabled);
		Assert.True(c.luzDia.activeSelf && !c.luzTarde.activeSelf);
		Assert.Equal("nivel3", musica.clip.name);
		Hasta(c, 220);
		Assert.Equal(new[] { 7f, 4f }, new[] { c.rocaUp.tiempoMax, c.rocaDown.tiempoMax });
		Hasta(c, 240);
		Assert.True(camara.tetrico.enabled && !camara.nocturno.enabled);
		Assert.Equal("Tetrico2", musica.clip.name);
		Hasta(c, 281);
		Assert.True(camara.nocturno.enabled && !camara.tetrico.enabled);
		Assert.Equal("nivelFinal", musica.clip.name);
		Hasta(c, 290);
		Assert.False(c.ciervo.activeSelf || c.elefante.activeSelf);
		Hasta(c, 330);
		Assert.False(c.desact.enabled || c.desact1.enabled);
		Hasta(c, 336);
		Assert.True(c.rocaGigante.activeSelf);
		Assert.DoesNotContain(c.destruir.gameObject, Engine.objects);
		Assert.DoesNotContain(c.desactivar.gameObject, Engine.objects);
		Hasta(c, 361);
		float oscuridad = c.acceder2.GetComponent<CC_ContrastVignette>().darkness;
		Engine.Frame(0.1f);
		Assert.True(c.acceder2.GetComponent<CC_ContrastVignette>().darkness > oscuridad);
		Assert.Equal("", Application.loadedLevelName);
		Hasta(c, 364);
		Assert.Equal("Menu Final", Application.loadedLevelName);
		Assert.Empty(Engine.objects);
	}

	[Fact]
	public void CadaBanderaDeLaCamaraEnciendeSuEfectoYSuPose () {
		GameObject camara = new GameObject("Camara");
		Behaviour[] efectos = { camara.AddComponent<CC_Negative>(), camara.AddComponent<CC_AnalogTV>(), camara.AddComponent<CC_ChannelMixer>(), camara.AddComponent<CC_HueSaturationValue>(), camara.AddComponent<Atardecer>() };
		Componente c = camara.AddComponent<Componente>();
		var casos = new[] { Tuple.Create("activarPixel", "pixel", 6.5f, 4.85f), Tuple.Create("activarSicodelico", "sicodelico", 25.45f, 344.5f),
			Tuple.Create("activarTetrico", "tetrico", 12.62f, 359.58f), Tuple.Create("activarTetrico2", "tetrico", -0.38f, 354.58f),
			Tuple.Create("activarNocturno", "nocturno", 4.45f, 339.02f), Tuple.Create("activarTarde", "tarde", -0.38f, 4.15f),
			Tuple.Create("activarFinal", "nocturno", -0.38f, 4.15f) };
		foreach (var caso in casos) {
			foreach (Behaviour efecto in efectos)
				efecto.enabled = false;
			typeof(Componente).GetField(caso.Item1).SetValue(c, true);
			Engine.Frame(0.02f);
			Assert.True(((Behaviour)typeof(Componente).GetField(caso.Item2).GetValue(c)).enabled, caso.Item1);
			Assert.Equal(caso.Item3, c.transform.position.x, 0.01f);
			Assert.Equal(caso.Item4, c.transform.eulerAngles.x, 0.01f);
			typeof(Componente).GetField(caso.Item1).SetValue(c, false);
		}

		EfectoCamara efectoCamara = Camara();
		CC_ContrastVignette vineta = efectoCamara.GetComponent<CC_ContrastVignette>();
		vineta.darkness = 30;
		Engine.Run(1);
		Assert.Equal(15, vineta.darkness, 0.5f);
		Engine.Run(2);
		float aclarada = vineta.darkness;
		Engine.Run(1);
		Assert.Equal(aclarada, vineta.darkness);
		efectoCamara.condicional4 = true;
		Engine.Run(1);
		Assert.Equal(aclarada + 40, vineta.darkness, 1f);
	}

	[Fact]
	public void BandaSonoraSuenaPausaCambiaYMuere () {
		BandaSonora banda = EscenaAuto.Construir().acceder1;
		AudioSource sonido = banda.audio;
		Engine.Frame(0.02f);
		Assert.True(sonido.isPlaying && sonido.clip.name == "fondo");
		Assert.Equal("dinoInicio", sonido.oneShots.Single().name);
		banda.pausar = true;
		Engine.Frame(0.02f);
		Assert.False(sonido.isPlaying);
		banda.renaudar = true;
		Engine.Frame(0.02f);
		Assert.True(sonido.isPlaying);
		banda.activar11 = true;
		Engine.Frame(0.02f);
		Assert.True(sonido.isPlaying && sonido.clip.name == "nivel3");
		var cues = new[] { "activar16 manzanaAmarilla", "activar17 manzanaRoja", "activar15 dinoHabla", "activar14 grito", "activar0 TomaEsto elefante",
			"activar2 salto", "activar3 abajo", "activar4 roca hablar daño", "activar6 dinoMata", "activar7 bombas", "activar8 comer", "activar19 roca" };
		foreach (string cue in cues) {
			string[] partes = cue.Split(' ');
			sonido.oneShots.Clear();
			typeof(BandaSonora).GetField(partes[0]).SetValue(banda, true);
			Engine.Frame(0.02f);
			Engine.Frame(0.02f);
			Assert.Equal(partes.Skip(1), sonido.oneShots.Select(c => c.name));
		}
		banda.activar5 = true;
		Engine.Frame(0.02f);
		Assert.False(sonido.isPlaying);
		Assert.Equal("muerte", sonido.oneShots.Last().name);
		Unidades(1.9f);
		Assert.False(banda.acceder.condicional4);
		Unidades(0.2f);
		Assert.True(banda.acceder.condicional4);
		CargaTras(1.9f, "Auto");
	}

	[Fact]
	public void DinosaurioCaminaRetrocedeAtacaYMuere () {
		DinosaurioAvanza dino = Nuevo<Animation>().gameObject.AddComponent<DinosaurioAvanza>();
		dino.acceder2 = Quieto<BandaSonora>();
		dino.acceder7 = Quieto<Estados>();
		dino.animaciones = Nuevo<Animator>();
		dino.gameover = new GameObject("GameOver");
		dino.gameover.SetActive(false);
		Scroll[] capas = { dino.acceder20 = Nuevo<Scroll>(), dino.acceder21 = Nuevo<Scroll>(), dino.acceder22 = Nuevo<Scroll>(), dino.acceder23 = Nuevo<Scroll>(), dino.acceder24 = Nuevo<Scroll>() };
		dino.desact = Quieto<Vegetacion>();
		dino.desact1 = Quieto<VegetacionPausa>();
		FinalPersonaje final = dino.iniciarFinal = Nuevo<FinalPersonaje>();
		final.enabled = false;
		final.barra1 = final.barra2 = new GameObject("Barra");
		final.elefante = final.ciervo = new GameObject("Animales");
		final.elefante.SetActive(false);
		final.animacion = Nuevo<Animator>();
		dino.activar = true;
		dino.velocidadRetroceso = 4;
		Unidades(1.9f);
		Assert.Equal(6 * 1.9f / 0.8f, dino.transform.position.x, 0.2f);
		Assert.False(dino.acceder7.iniciarEstado);
		Unidades(0.2f);
		float x = dino.transform.position.x;
		Unidades(0.5f);
		Assert.True(dino.acceder7.iniciarEstado);
		Assert.Equal(x, dino.transform.position.x);
		dino.condicional2 = true;
		Unidades(1.1f);
		Assert.Equal(x - 5, dino.transform.position.x, 0.2f);
		Toca(dino, "Auto");
		Engine.Frame(0.02f);
		Assert.True(dino.gameover.activeSelf && dino.acceder2.activar6 && dino.animaciones.GetBool("g"));
		Unidades(1.4f);
		Assert.True(dino.animation.IsPlaying("Allosaurus_Attack02"));
		dino.gameover.SetActive(false);
		dino.acceder2.activar6 = false;
		Toca(dino, "Auto");
		Engine.Frame(0.02f);
		Assert.False(dino.gameover.activeSelf || dino.acceder2.activar6 || dino.acceder2.activar15);
		Unidades(7.3f);
		Assert.True(dino.acceder2.activar15);
		Toca(dino, "rocaGigante");
		Assert.True(dino.animation.IsPlaying("Allosaurus_Die") && dino.acceder2.activar19);
		Assert.All(capas, capa => Assert.True(capa.desactivar));
		Assert.True(dino.desact.desactivar && dino.desact1.desactivar);
		Engine.Frame(0.02f);
		Assert.True(final.elefante.activeSelf && !final.barra1.activeSelf);
	}

	[Fact]
	public void ToqueSaltaUnaVezPorSueloYAbajoAgacha () {
		Salto salto = Nuevo<Rigidbody>().gameObject.AddComponent<Salto>();
		salto.acceder = Quieto<BandaSonora>();
		salto.acceder2 = Quieto<FinalPersonaje>();
		salto.acceder2.activar = false;
		salto.animacion = Nuevo<Animator>();
		Pantalla pantalla = Boton<Pantalla>();
		pantalla.acceder = salto;
		Engine.Frame(0.02f);
		Engine.Tap(pantalla.gameObject);
		Engine.Frame(0.02f);
		Assert.Equal(100000, salto.rigidbody.velocity.y);
		Assert.True(salto.animacion.GetBool("b") && salto.acceder.activar2 && salto.acceder2.activar);
		Unidades(0.2f);
		Assert.False(salto.animacion.GetBool("b"));
		Engine.Tap(pantalla.gameObject);
		Unidades(0.2f);
		Assert.Equal(100000, salto.rigidbody.velocity.y);
		Tocasuelo pies = Nuevo<Tocasuelo>();
		pies.acceder = salto;
		Toca(pies, "Suelo");
		Engine.Tap(pantalla.gameObject);
		Engine.Frame(0.02f);
		Assert.Equal(200000, salto.rigidbody.velocity.y);
		salto.abajo = true;
		Engine.Frame(0.02f);
		Assert.True(salto.animacion.GetBool("c") && salto.acceder.activar3);
		Unidades(0.2f);
		Assert.False(salto.animacion.GetBool("c"));

		Cubo cubo = Nuevo<Cubo>();
		cubo.animacion = Nuevo<Animator>();
		cubo.acceder = Quieto<BandaSonora>();
		cubo.saltar = true;
		BotonAbajo abajo = Nuevo<BotonAbajo>();
		abajo.animacion = Nuevo<Animator>();
		abajo.acceder = cubo.acceder;
		abajo.abajo = true;
		Engine.Frame(0.02f);
		Assert.True(cubo.animacion.GetBool("b") && cubo.acceder.activar2 && abajo.animacion.GetBool("c") && cubo.acceder.activar3);
		Unidades(0.2f);
		Assert.False(cubo.animacion.GetBool("b") || abajo.animacion.GetBool("c"));
	}

	[Fact]
	public void ColisionMataRecogeYChoca () {
		Colision c = Nuevo<Colision>();
		c.acceder = Quieto<Salto>();
		c.acceder1 = Quieto<BarraCiervo>();
		c.acceder8 = Quieto<BarraElefante>();
		c.acceder2 = Quieto<Estados>();
		BandaSonora banda = c.acceder5 = Quieto<BandaSonora>();
		c.acceder6 = Quieto<DinosaurioAvanza>();
		c.acceder7 = Quieto<Ciervo>();
		c.gameover = new GameObject("GameOver");
		c.gameover.SetActive(false);
		c.animaciones = Nuevo<Animator>();
		Toca(c, "Elefante");
		Assert.True(banda.activar5 && banda.activar6 && c.gameover.activeSelf && c.acceder7.muerte && c.acceder6.saltar && c.animaciones.GetBool("g"));
		banda.activar5 = false;
		Toca(c, "Chancho");
		Assert.False(banda.activar5);
		Toca(c, "rocaGigante");
		Assert.True(banda.activar5);
		Toca(c, "Icono");
		Toca(c, "Icono2");
		Assert.True(c.acceder1.puntaje == 2 && c.acceder8.puntaje == 2 && banda.activar16 && banda.activar17);
		c.acceder.numeroSaltos = 3;
		Toca(c, "Suelo");
		Assert.Equal(0, c.acceder.numeroSaltos);
		Toca(c, "RocaAire");
		Assert.True(banda.activar4 && c.animaciones.GetBool("f"));
		Assert.Equal(0, c.acceder2.estado);
		Unidades(0.4f);
		Assert.False(c.animaciones.GetBool("f"));
		c.acceder6.restaurar = false;
		Toca(c, "Objeto");
		Assert.Equal(1, c.acceder2.estado);
		Assert.True(c.animaciones.GetBool("f") && c.acceder6.activar && c.acceder6.restaurar);
	}

	[Fact]
	public void BarrasMuestranUnaImagenPorDecenaYArmanElPoder () {
		foreach (Type tipo in new[] { typeof(BarraCiervo), typeof(BarraElefante) }) {
			MonoBehaviour barra = (MonoBehaviour)new GameObject(tipo.Name).AddComponent(tipo);
			dynamic b = barra;
			Cablear(barra);
			Animator animador = (Animator)barra.GetType().GetFields().First(f => f.FieldType == typeof(Animator)).GetValue(barra);
			Func<int, GameObject> imagen = i => (GameObject)barra.GetType().GetField("barra" + i).GetValue(barra);
			Engine.Frame(0.02f);
			for (int i = 1; i <= 10; i++)
				imagen(i).SetActive(false);
			b.puntaje = 10;
			Engine.Frame(0.02f);
			Assert.False(imagen(1).activeSelf);
			for (int i = 1; i <= 10; i++) {
				b.puntaje = i * 10 + 2;
				Engine.Frame(0.02f);
				Assert.True(imagen(i).activeSelf && (i == 1 || !imagen(i - 1).activeSelf));
			}
			Assert.True(b.acceder.poder && animador.GetBool("a") && !animador.GetBool("b"));
			b.restaurar = true;
			Engine.Frame(0.02f);
			Assert.True(b.puntaje == 0 && !imagen(10).activeSelf && animador.GetBool("b") && !animador.GetBool("a"));
		}
	}

	[Fact]
	public void PoderesMandanElefanteYCiervoSoloConBarraLlena () {
		Poderes poderes = Nuevo<Poderes>();
		Elefante elefante = poderes.acceder = Nuevo<Animation>().gameObject.AddComponent<Elefante>();
		elefante.destructor = new GameObject("Destructor");
		elefante.destructor.SetActive(false);
		elefante.acceder = Quieto<BarraElefante>();
		elefante.acceder1 = Quieto<BandaSonora>();
		elefante.transicion = 5;
		Ciervo ciervo = poderes.acceder2 = Nuevo<Rigidbody>().gameObject.AddComponent<Ciervo>();
		ciervo.gameObject.AddComponent<AudioSource>();
		ciervo.gameObject.AddComponent<Animation>();
		ciervo.desact = Quieto<Salto>();
		ciervo.leon = Quieto<Generador>();
		ciervo.destructorChancho = new GameObject("DestructorChancho");
		ciervo.destructorChancho.SetActive(false);
		ciervo.acceder = Quieto<BarraCiervo>();
		ciervo.animaciones = Nuevo<Animator>();
		ciervo.okey = Clip("okey");
		ciervo.ciervoo = Clip("ciervo");
		ciervo.explosion = Clip("explosion");
		poderes.activar = poderes.activar2 = true;
		Engine.Frame(0.02f);
		elefante.poder = ciervo.poder = true;
		Engine.Frame(0.02f);
		Assert.False(elefante.destructor.activeSelf || ciervo.destructorChancho.activeSelf);

		poderes.activar = poderes.activar2 = true;
		Engine.Frame(0.02f);
		Assert.True(elefante.destructor.activeSelf && elefante.acceder1.activar0 && elefante.acceder.restaurar);
		Assert.Equal(1.5f, elefante.animation["ambleTuskAttack"].speed);
		Assert.True(ciervo.destructorChancho.activeSelf && !ciervo.desact.enabled && ciervo.acceder.restaurar);
		Assert.Equal(new[] { "okey", "ciervo" }, ciervo.audio.oneShots.Select(c => c.name));
		Unidades(1.4f);
		Assert.True(elefante.transform.position.x > 30);
		Unidades(0.2f);
		Assert.False(elefante.destructor.activeSelf);
		Unidades(0.6f);
		Assert.True(ciervo.comprobador && !ciervo.destructorChancho.activeSelf);
		Unidades(0.3f);
		Assert.True(ciervo.animaciones.GetBool("j"));
		Unidades(0.7f);
		Assert.True(ciervo.leon.activar);
		Unidades(0.5f);
		Assert.True(ciervo.rigidbody.isKinematic && ciervo.desact.enabled);
		Unidades(0.6f);
		Assert.True(elefante.acceder1.activar14 && elefante.transform.position.x < 0);
		Unidades(1f);
		Assert.Equal(new Vector3(82.08643f, 0.08438911f, -10.90847f), elefante.transform.position);
		Unidades(11.6f);
		Assert.True(ciervo.animaciones.GetBool("k") && ciervo.leon.desactivar && !ciervo.rigidbody.isKinematic);
		Assert.Equal(82.08643f, elefante.transform.position.x);
		ciervo.muerte = true;
		Engine.Frame(0.02f);
		Assert.True(ciervo.animation.IsPlaying("death_"));
		Toca(ciervo, "Objeto");
		Assert.Equal("explosion", ciervo.audio.oneShots.Last().name);
	}

	[Fact]
	public void EnemigoAtacaTrasQuinceUnidadesYElElefanteLoEmpuja () {
		Estados estados = Nuevo<Estados>();
		Enemigo enemigo = estados.acceder = Nuevo<Animation>().gameObject.AddComponent<Enemigo>();
		estados.acceder2 = Quieto<BandaSonora>();
		estados.acceder3 = Quieto<DinosaurioAvanza>();
		Engine.Frame(0.02f);
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Run"));
		estados.estado = 2;
		Unidades(16);
		estados.iniciarEstado = false;
		estados.estado = 4;
		Unidades(16);
		Assert.Equal(4, estados.estado);
		estados.iniciarEstado = true;
		estados.estado = 5;
		Unidades(14.9f);
		Assert.False(enemigo.condicional2);
		Unidades(0.2f);
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Attack01") && estados.acceder2.activar8 && estados.acceder3.condicional2);
		Assert.Equal(0, estados.estado);
		Unidades(1.1f);
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Run"));
		enemigo.condicional3 = true;
		Unidades(1.4f);
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Hit01") && enemigo.transform.position.x < 0);
		Unidades(0.7f);
		float x = enemigo.transform.position.x;
		Assert.Equal(-3 * 0.7f / 0.8f, x, 0.1f);
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Run"));

		EnemigoRetroceso retroceso = enemigo.gameObject.AddComponent<EnemigoRetroceso>();
		retroceso.acceder = enemigo;
		retroceso.acceder1 = estados.acceder3;
		retroceso.acceder2 = estados;
		Toca(enemigo, "Elefante");
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Hit02") && enemigo.desactivar && estados.desactivar && estados.acceder3.desactivar);
		Engine.Run(1);
		Assert.Equal(x - 8, enemigo.transform.position.x, 0.1f);
		enemigo.gameObject.SendMessage("OnTriggerExit", Etiqueta("Elefante"));
		Assert.True(enemigo.animation.IsPlaying("Allosaurus_Run"));
		Assert.False(enemigo.desactivar || estados.desactivar || estados.acceder3.desactivar);
		Assert.Equal(-4, estados.estado);
	}
}
