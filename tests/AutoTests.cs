/*
 * The game scene "Auto": its jobs, on the scene the start builds or on parts wired as it wires them.
 */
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
}
