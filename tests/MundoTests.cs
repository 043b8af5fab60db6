/*
 * Spawners, moving things, game over, pause, the AR marker, scenery, the ending and the walking
 * character: each part wired as its scene holds it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Most facts wire a script with Cablear, then drive frames and contacts and read the flags and
/// positions it leaves on its parts.
/// </summary>
public class MundoTests : Prueba {

	/// <summary>
	/// Counts live copies of a prefab by the (Clone) suffix that instantiated objects carry;
	/// removed copies drop out of Engine.objects and no longer count.
	/// </summary>
	static int Copias (string nombre) {
		return Engine.objects.Count(o => o.name == nombre + "(Clone)");
	}

	[Fact]
	public void GeneradoresSiguenSuCadenaYSusTiempos () {
		Generador g = Nuevo<Generador>();
		g.obj = new[] { Engine.Prefab("A"), Engine.Prefab("B") };
		g.tiempoMin = 0.5f;
		g.tiempoMax = 1;
		// The first frame makes one copy of A or B; a 1.02 s run, just over tiempoMax, adds
		// exactly one more.
		Engine.Frame(0.02f);
		Assert.Equal(1, Copias("A") + Copias("B"));
		Engine.Run(1.02f);
		Assert.Equal(2, Copias("A") + Copias("B"));
		// desactivar stops spawning for 3 s. activar restarts it, and with destruir one last copy
		// appears before the spawner's own object is removed.
		g.desactivar = true;
		Engine.Run(3);
		Assert.Equal(2, Copias("A") + Copias("B"));
		g.activar = true;
		Engine.Frame(0.02f);
		g.destruir = true;
		Engine.Run(3);
		Assert.Equal(3, Copias("A") + Copias("B"));
		Assert.DoesNotContain(g.gameObject, Engine.objects);

		GeneradorManzanas manzanas = Nuevo<GeneradorManzanas>();
		// Cablear puts amarillo and rojo on inactive objects, so their flags stay as
		// GeneradorManzanas sets them and can be read here.
		Cablear(manzanas);
		// Two cycles show the pattern repeats: yellow on at 3 units, yellow off and red on 2 units
		// later, then red off 2 units after that.
		for (int ciclo = 0; ciclo < 2; ciclo++) {
			manzanas.amarillo.activar = manzanas.rojo.activar = false;
			Unidades(2.9f);
			Assert.False(manzanas.amarillo.activar);
			Unidades(0.2f);
			Assert.True(manzanas.amarillo.activar && !manzanas.rojo.activar);
			Unidades(2);
			Assert.True(manzanas.amarillo.desactivar && manzanas.rojo.activar && !manzanas.rojo.desactivar);
			Unidades(2);
			Assert.True(manzanas.rojo.desactivar);
			manzanas.amarillo.desactivar = manzanas.rojo.desactivar = false;
		}

		RuinasGenerador ruinas = Nuevo<RuinasGenerador>();
		ruinas.ruina1 = Engine.Prefab("R1");
		ruinas.ruina2 = Engine.Prefab("R2");
		ruinas.ruina3 = Engine.Prefab("R3");
		float inicio = Time.time;
		foreach (float hasta in new[] { 29.9f, 30.1f, 159.9f, 160.1f, 229.9f, 230.1f, 300 }) {
			// Runs up to hasta units since inicio, because elapsed seconds times 0.8 are the units
			// already spent. For example, after 29.9 only 0.2 more are run to reach 30.1.
			Unidades(hasta - (Time.time - inicio) * 0.8f);
			int esperadas = hasta > 230 ? 3 : hasta > 160 ? 2 : hasta > 30 ? 1 : 0;
			Assert.Equal(esperadas, Copias("R1") + Copias("R2") + Copias("R3"));
			// Ruins come at 30, 160 and 230 units, each stage adding the next one. With esperadas
			// 2 there must be one R2 copy; with 0 there is no R1.
			Assert.Equal(Math.Min(esperadas, 1), Copias("R" + Math.Max(esperadas, 1)));
		}
	}

	[Fact]
	public void CosasSeMuevenSeQuitanYEstallan () {
		GameObject particula = Engine.Prefab("Particula");
		Objetos objeto = Nuevo<Objetos>();
		objeto.destruir = 2;
		Ruina ruina = Nuevo<Ruina>();
		Barrera barrera = Nuevo<Barrera>();
		barrera.destruirObjetos = 2;
		Moneda moneda = Nuevo<Moneda>();
		Mariposa mariposa = Nuevo<Mariposa>();
		mariposa.particula = new GameObject("Brillo");
		mariposa.particula.SetActive(false);
		Leon leon = Nuevo<AudioSource>().gameObject.AddComponent<Leon>();
		leon.gameObject.AddComponent<Animation>();
		leon.y = 90;
		leon.y2 = 180;
		leon.particula = moneda.particula = particula;
		Component[] cosas = { objeto, ruina, barrera, Nuevo<Rectangulo>(), Nuevo<Triangulo>(), moneda, mariposa, leon };
		// Expected positions after one second, in the order of cosas, each axis within 0.2. Most
		// move 6 along -x, the ruin 21, the coin 19, the barrier 5 along -z and the lion 6 along
		// +x.
		Vector3[] pasos = { new Vector3(-6, 0, 0), new Vector3(-21, 0, 0), new Vector3(0, 0, -5), new Vector3(-6, 0, 0), new Vector3(-6, 0, 0), new Vector3(-19, 0, 0), new Vector3(-6, 0, 0), new Vector3(6, 0, 0) };
		Engine.Run(1);
		for (int i = 0; i < cosas.Length; i++)
			for (int eje = 0; eje < 3; eje++)
				Assert.Equal(pasos[i][eje], cosas[i].transform.position[eje], 0.2f);
		Assert.Equal(2.3f, leon.animation["run"].speed);
		Assert.Single(leon.audio.oneShots);
		// At 2.05 s the object and barrier, each with 2 in its destroy field, are gone.
		Engine.Run(1.05f);
		Assert.DoesNotContain(objeto.gameObject, Engine.objects);
		Assert.DoesNotContain(barrera.gameObject, Engine.objects);
		Toca(moneda, "Auto");
		Toca(mariposa, "Auto");
		Toca(leon, "Auto");
		Toca(leon, "Enemigo");
		Engine.Run(0.8f);
		// Moneda and Leon share the particle prefab. After these contacts two clones exist, the
		// coin is gone, the butterfly has risen and lit its glow, and the lion has turned to y2.
		Assert.Equal(2, Copias("Particula"));
		Assert.DoesNotContain(moneda.gameObject, Engine.objects);
		Assert.True(mariposa.transform.position.y > 2 && mariposa.particula.activeSelf);
		Assert.Equal(180, leon.transform.eulerAngles.y);
		Engine.Run(1.3f);
		Assert.DoesNotContain(leon.gameObject, Engine.objects);
		Toca(mariposa, "Destructor");
		Engine.Run(10.5f);
		// 14.65 s after creation the ruin is the only one of the two left; it is gone by 15.65 s.
		Assert.Equal(new[] { ruina.gameObject }, Engine.objects.Where(o => o.name == "Ruina" || o.name == "Mariposa"));
		Engine.Run(1);
		Assert.DoesNotContain(ruina.gameObject, Engine.objects);

		// Only Suelo leaves the explosion standing after 0.06 s. The particle count going from 2
		// to 6 shows four were added across these five contacts.
		foreach (string tag in new[] { "Suelo", "Chancho", "Ciervo", "Enemigo", "Auto" }) {
			Explosion explosion = Nuevo<Explosion>();
			explosion.particula = particula;
			Toca(explosion, tag);
			Engine.Run(0.06f);
			Assert.Equal(tag != "Suelo", !Engine.objects.Contains(explosion.gameObject));
		}
		Assert.Equal(6, Copias("Particula"));
		Moneda otra = Nuevo<Moneda>();
		// A coin meeting an Enemigo is removed without adding a particle.
		Toca(otra, "Enemigo");
		Engine.Frame(0.02f);
		Assert.DoesNotContain(otra.gameObject, Engine.objects);
		Assert.Equal(6, Copias("Particula"));

		Mariposa1 mariposa1 = Nuevo<Mariposa1>();
		Mariposa2 mariposa2 = Nuevo<Mariposa2>();
		mariposa1.activar = mariposa2.activar = true;
		Engine.Run(3);
		Assert.Equal(8.345056f, mariposa1.transform.position.x, 0.01f);
		Assert.Equal(6.413182f, mariposa2.transform.position.x, 0.01f);

		GameObject polvo = Engine.Prefab("Polvo");
		polvo.SetActive(false);
		// The dust is a child of prefab M, and M's Mariposa points at it, so each copy's reference
		// must follow to that copy's own child.
		polvo.transform.parent = Engine.Prefab("M").transform;
		polvo.transform.parent.gameObject.AddComponent<Mariposa>().particula = polvo;
		Generador g = Nuevo<Generador>();
		g.obj = new[] { polvo.transform.parent.gameObject };
		// An interval of 0.1 s over a 0.12 s run gives the two Mariposa instances read below.
		g.tiempoMin = g.tiempoMax = 0.1f;
		Engine.Run(0.12f);
		g.destruir = true;
		Mariposa[] copias = Engine.objects.Select(o => o.GetComponent<Mariposa>()).Where(m => m != null).ToArray();
		Toca(copias[0], "Auto");
		Engine.Run(0.8f);
		Assert.Equal(2, copias.Length);
		// Touching the first copy lights only its own dust, a live child of it; the second copy's
		// dust stays off.
		Assert.Same(copias[0].transform, copias[0].particula.transform.parent);
		Assert.True(copias[0].particula.activeSelf && Engine.objects.Contains(copias[0].particula));
		Assert.False(copias[1].particula.activeSelf);
	}

	[Fact]
	public void GameOverApagaCadaParteEnCadaFrame () {
		GameOver fin = Nuevo<GameOver>();
		// Cablear puts each Component field on an inactive object, so nothing but GameOver changes
		// them during the frame.
		Cablear(fin);
		fin.destructor.SetActive(false);
		Engine.Frame(0.02f);
		Assert.True(fin.activar.activar && fin.activar.activar5 && fin.activar.activar6);
		// Each part is set back by hand after the first frame. The second frame must reapply every
		// setting, so GameOver acts on every frame, not once.
		fin.activar.activar5 = false;
		foreach (Scroll capa in new[] { fin.acceder, fin.acceder1, fin.acceder2, fin.acceder4, fin.acceder8 })
			capa.desactivar = false;
		fin.barra1.SetActive(true);
		fin.anular.enabled = true;
		fin.desactivar4.destruir = false;
		Engine.Frame(0.02f);
		Assert.False(fin.activar.activar5);
		Assert.All(new[] { fin.acceder, fin.acceder1, fin.acceder2, fin.acceder4, fin.acceder8 }, capa => Assert.True(capa.desactivar));
		Assert.True(fin.desact.desactivar && fin.desact1.desactivar && fin.acceder9.personajeMuere && fin.destructor.activeSelf);
		Assert.All(new[] { fin.desactivar, fin.desactivar1, fin.desactivar2, fin.desactivar4, fin.desactivar5 }, g => Assert.True(g.destruir));
		Assert.False(fin.barra1.activeSelf || fin.barra2.activeSelf || fin.desactivar3.activeSelf || fin.touch.activeSelf || fin.pausa.activeSelf);
		Assert.False(fin.anular.enabled || fin.anular2.enabled);
	}

	[Fact]
	public void PausaDetieneYReanudaCadaParte () {
		Pausa pausa = Boton<Pausa>();
		Cablear(pausa);
		pausa.pausa.SetActive(false);
		Calle reloj = Nuevo<Calle>();
		Engine.Frame(0.02f);
		Engine.Tap(pausa.gameObject);
		// During the pause one second leaves almacenadorTiempo unchanged; after resuming, one
		// second adds 0.8, one clock unit rate.
		float detenido = reloj.almacenadorTiempo;
		Engine.Run(1);
		Assert.Equal(detenido, reloj.almacenadorTiempo);
		Assert.True(pausa.acceder3.pausar && pausa.pausa.activeSelf && !pausa.acceder2.enable);
		Engine.Tap(pausa.gameObject);
		Engine.Run(1);
		Assert.Equal(detenido + 0.8f, reloj.almacenadorTiempo, 0.01f);
		Assert.True(pausa.acceder3.renaudar && !pausa.pausa.activeSelf && pausa.acceder2.enable);
	}

	[Fact]
	public void MarcadorPerdidoCongelaYEncontradoReanuda () {
		EventosMarcador marcador = Nuevo<EventosMarcador>();
		Cablear(marcador);
		GameObject[] controles = { marcador.abajo, marcador.arriba, marcador.salir, marcador.pausa };
		// timeScale is still 1 one frame after the marker is lost and 0 after the second. By then
		// the vector and notice are shown and all four controls hidden.
		marcador.MarcadorPerdido();
		Engine.Frame(0.02f);
		Assert.Equal(1, Time.timeScale);
		Engine.Frame(0.02f);
		Assert.True(Time.timeScale == 0 && marcador.vector.activeSelf && marcador.notificacion.enabled);
		Assert.All(controles, c => Assert.False(c.activeSelf));
		marcador.MarcadorEncontrado();
		Engine.Frame(0.02f);
		Assert.True(Time.timeScale == 1 && !marcador.vector.activeSelf && !marcador.notificacion.enabled);
		Assert.All(controles, c => Assert.True(c.activeSelf));
		// With condicional set and no notification, lost then found in the same frame still ends
		// frozen with arriba shown; setting condicional2 lets the next frame restore timeScale 1.
		marcador.condicional = true;
		marcador.notificacion = null;
		marcador.MarcadorPerdido();
		marcador.MarcadorEncontrado();
		Engine.Frame(0.02f);
		Assert.True(Time.timeScale == 0 && marcador.arriba.activeSelf);
		marcador.condicional2 = true;
		Engine.Frame(0.02f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EscenarioSeDesplazaAnimaRotaYCrece () {
		Scroll scroll = Nuevo<Renderer>().gameObject.AddComponent<Scroll>();
		scroll.velocidad = 0.5f;
		scroll.activar = true;
		Vegetacion vegetacion = Nuevo<Vegetacion>();
		VegetacionPausa pausa = Nuevo<VegetacionPausa>();
		Rueda1 rueda = Nuevo<Rueda1>();
		vegetacion.anim = pausa.anim = rueda.animator = Nuevo<Animator>();
		Rotar rotar = Nuevo<Rotar>();
		rotar.y = 90;
		Transparencia transparencia = Nuevo<Transparencia>();
		transparencia.velocidadEscala = 1;
		Calle calle = Nuevo<Calle>();
		Unidades(2.4f);
		// The texture offset follows time times velocidad, 0.5 a second, within 0.02.
		Assert.Equal(Time.time * 0.5f, scroll.renderer.material.mainTextureOffset.x, 0.02f);
		// The animator bool a is set between 2.4 and 2.6 units, when Calle has counted 2.6 units.
		Assert.False(vegetacion.anim.GetBool("a"));
		Unidades(0.2f);
		Assert.True(vegetacion.anim.GetBool("a"));
		Assert.Equal(90, rotar.transform.eulerAngles.y);
		Assert.Equal(2.6f, calle.almacenadorTiempo, 0.05f);
		Unidades(1);
		Assert.Equal(5, transparencia.transform.localScale.x, 0.05f);
		// desactivar freezes the offset and sets the animator speed to 0.
		scroll.desactivar = vegetacion.desactivar = true;
		float offset = scroll.renderer.material.mainTextureOffset.x;
		Engine.Run(1);
		Assert.Equal(offset, scroll.renderer.material.mainTextureOffset.x);
		Assert.Equal(0, vegetacion.anim.speed);
		// A fresh animator ensures the speed and bool read next come only from VegetacionPausa and
		// Rueda1.
		pausa.anim = rueda.animator = Nuevo<Animator>();
		pausa.desactivar = rueda.activar = true;
		Engine.Frame(0.02f);
		Assert.True(pausa.anim.speed == 0 && rueda.animator.GetBool("a"));
	}

	[Fact]
	public void FinalMuestraAnimalesQueCaminanHastaElCubo () {
		FinalPersonaje final = Nuevo<FinalPersonaje>();
		Cablear(final);
		// Both animals start hidden. Within 0.1 s FinalPersonaje shows them, hides both bars and
		// sets the animator bool v.
		final.elefante.SetActive(false);
		final.ciervo.SetActive(false);
		ElefanteFinal elefante = final.elefante.AddComponent<Animation>().gameObject.AddComponent<ElefanteFinal>();
		CiervoFinal ciervo = final.ciervo.AddComponent<Animation>().gameObject.AddComponent<CiervoFinal>();
		Engine.Run(0.1f);
		Assert.True(final.elefante.activeSelf && final.ciervo.activeSelf && !final.barra1.activeSelf && !final.barra2.activeSelf);
		Assert.True(final.animacion.GetBool("v"));
		Assert.True(elefante.animation.IsPlaying("amble") && ciervo.animation.IsPlaying("walk"));
		Engine.Run(3);
		Assert.Equal(20.32635f, elefante.transform.position.x, 0.01f);
		Assert.Equal(17.21228f, ciervo.transform.position.x, 0.01f);
		// Contacts with Cubo switch both animals to idle animations at once, with no frame
		// between.
		Toca(elefante, "Cubo");
		Toca(ciervo, "Cubo");
		Assert.True(elefante.animation.IsPlaying("idleEat") && ciervo.animation.IsPlaying("idle1"));
	}

	[Fact]
	public void PersonajeCaminaSaltaEnSueloYViajaEnPlataforma () {
		rigidbodyControl personaje = new GameObject("Personaje").AddComponent<rigidbodyControl>();
		personaje.materialSuelo = new PhysicMaterial();
		personaje.materialCaer = new PhysicMaterial();
		// Right on the horizontal axis gives velocity x 4 after two frames, with the falling
		// material, since nothing has reported ground yet.
		Input.SetAxis("Horizontal", 1);
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		Assert.Equal(4, personaje.rigidbody.velocity.x);
		Assert.Same(personaje.materialCaer, personaje.collider.material);
		// Shift raises x to 10, while Space gives no upward velocity when not grounded.
		Input.Press(KeyCode.LeftShift);
		Input.Press(KeyCode.Space);
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		Assert.Equal(10, personaje.rigidbody.velocity.x);
		Assert.Equal(0, personaje.rigidbody.velocity.y);

		plataforma movil = Nuevo<plataforma>();
		movil.desplazamiento = new Vector3(0, 2, 0);
		// The platform is on layer 4 and spans 100 by 100 under the character; a stay contact with
		// it must set suelo and parent the character to it.
		movil.gameObject.layer = 4;
		BoxCollider suelo = movil.gameObject.AddComponent<BoxCollider>();
		movil.transform.localScale = new Vector3(100, 1, 100);
		personaje.transform.position = new Vector3(0, 1.6f, 0);
		personaje.gameObject.SendMessage("OnCollisionStay", new Collision(suelo));
		Assert.True(personaje.suelo);
		Assert.Same(movil.transform, personaje.transform.parent);
		// Kinematic, so only the parent moves it: 0.3 s lifts it 0.3.
		personaje.rigidbody.isKinematic = true;
		float y = personaje.transform.position.y;
		Engine.Run(0.3f);
		Assert.Equal(y + 0.3f, personaje.transform.position.y, 0.01f);
		personaje.rigidbody.isKinematic = false;
		// On ground Space gives y velocity 10 and the ground material; leaving the contact clears
		// suelo and the parent.
		Input.Press(KeyCode.Space);
		Engine.Frame(0.01f);
		Engine.Frame(0.01f);
		Assert.Equal(10, personaje.rigidbody.velocity.y);
		Assert.Same(personaje.materialSuelo, personaje.collider.material);
		personaje.gameObject.SendMessage("OnCollisionExit", new Collision(suelo));
		Assert.False(personaje.suelo || personaje.transform.parent != null);
		// A box 3 to the side is a wall, not ground, so staying in contact with it clears suelo.
		BoxCollider pared = Nuevo<BoxCollider>();
		pared.transform.position = personaje.transform.position + new Vector3(3, 0, 0);
		personaje.suelo = true;
		personaje.gameObject.SendMessage("OnCollisionStay", new Collision(pared));
		Assert.False(personaje.suelo);

		float alto = 0;
		// 135 frames are 2.7 s, over which the platform peaks at desplazamiento's y of 2 and ends
		// near 1.
		for (int i = 0; i < 135; i++) {
			Engine.Frame(0.02f);
			alto = Math.Max(alto, movil.transform.position.y);
		}
		Assert.Equal(2, alto, 0.05f);
		Assert.Equal(1, movil.transform.position.y, 0.1f);
	}
}
