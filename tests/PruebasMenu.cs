/*
 * Checks the main menu and loading scenes: the first-start choice, the sound button, the name box,
 * money and record texts, the character mirror and the step-by-step loading screen.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class PruebasMenu
{
	[Fact]
	public void PrimerInicioEligePrincipalYJugarPasaPorCargando()
	{
		Escena.Cargar("MenuPrincipal");
		Motor.Cuadro();
		// From empty prefs the menu picks principal and shows that character.
		Assert.Equal("principal", PlayerPrefs.GetString("nombres"));
		Assert.True(Escena.Ver("Principal").activeSelf);

		Escena.Componente<ControlMenu>().irJuego();
		// The button sound plays at once, but the scene stays for 5 frames and is Cargando by
		// frame 11, with Juego stored as its target.
		Assert.Contains("suena: SonidoBoton", Motor.Registro);
		Motor.Cuadros(5);
		Assert.Equal("MenuPrincipal", Motor.escena);
		Motor.Cuadros(6);
		Assert.Equal("Cargando", Motor.escena);
		Assert.Equal("Juego", PlayerPrefs.GetString("escena"));
	}

	[Fact]
	public void EscapeEnElMenuSale()
	{
		Escena.Cargar("MenuPrincipal");
		Motor.Tecla(KeyCode.Escape);
		Assert.True(Motor.salir);
		// salir lives on Motor, so it is reset to keep later tests unaffected.
		Motor.salir = false;
	}

	[Fact]
	public void CargandoMuestraElProgresoYCargaLaEscena()
	{
		Escena.Cargar("MenuPrincipal");
		PlayerPrefs.SetString("escena", "Ranking");
		Motor.Cargar("Cargando");
		var vistos = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 4; i++) { Motor.Cuadro(); if (Motor.escena == "Cargando") { vistos.Add(Escena.Texto("Progreso")); } }
		// Progress reads 00%, 30% and 60% over three frames and the fourth frame opens the stored
		// scene.
		Assert.Equal(new[] { "00%", "30%", "60%" }, vistos);
		Assert.Equal("Ranking", Motor.escena);
	}

	[Fact]
	public void ElCuadroDelNombreSoloSeMarcaConUnNombre()
	{
		Escena.Cargar("MenuPrincipal");
		Assert.True(Escena.Ver("CuadroInicial") != null);
		Escena.Componente<RellenarDatos>().click();
		// Clicking with no name still closes the box in this scene; only after Ana is saved does a
		// reload keep it closed.
		Assert.Null(Escena.Ver("CuadroInicial"));
		Motor.Cargar("MenuPrincipal");
		Escena.Ver("TextoNombre").GetComponent<UnityEngine.UI.Text>().text = "Ana";
		Escena.Componente<RellenarDatos>().click();
		Assert.Equal("Ana", PlayerPrefs.GetString("nombre"));
		Motor.Cargar("MenuPrincipal");
		Assert.Null(Escena.Ver("CuadroInicial"));
	}

	[Fact]
	public void ElBotonDeSonidoSuenaYLuegoCambia()
	{
		Escena.Cargar("MenuPrincipal");
		Motor.Clic(0, new Vector3(400 + 7 * 48, 240 + 4 * 48, 0));
		Assert.Contains("suena: Volumen", Motor.Registro);
		// The click plays at once, but the sound pref turns 1 and audio pauses only after 12
		// frames; a second press unpauses.
		Assert.Equal(0, PlayerPrefs.GetInt("sonido"));
		Motor.Cuadros(12);
		Assert.Equal(1, PlayerPrefs.GetInt("sonido"));
		Assert.True(AudioListener.pause);
		Assert.Null(Escena.Ver("X"));
		Escena.Componente<Volumen>().eventoBoton();
		Motor.Cuadro();
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void MonedasYRecordSeMuestran()
	{
		Escena.Cargar("MenuPrincipal");
		PlayerPrefs.SetInt("totalcoins", 7);
		PlayerPrefs.SetInt("record", 12);
		Motor.Cuadro();
		Assert.Equal(": 7", Escena.Texto("Monedas"));
		Assert.Equal("12", Escena.Texto("Record"));
		Motor.Cargar("Tienda");
		Motor.Cuadro();
		Assert.Equal(": 7", Escena.Texto("MonedasTienda"));
	}

	[Fact]
	public void ElEspejoMuestraElPersonajeElegido()
	{
		Escena.Cargar("MenuPrincipal");
		PlayerPrefs.SetInt("x", 1);
		PlayerPrefs.SetString("nombres", "super");
		Motor.Cuadros(2);
		Assert.NotNull(Escena.Ver("Super"));
		Assert.Null(Escena.Ver("Principal"));
		Assert.Equal("super", PlayerPrefs.GetString("nombres"));
	}
}
