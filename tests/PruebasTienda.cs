/*
 * Tests for the shop and ranking scenes. Each test loads a scene, calls a component's button
 * handler or sends a key, and advances frames with Motor. It then checks PlayerPrefs values, the
 * Motor.Registro log and which objects are present in the scene.
 */
using System.Globalization;
using Cobros;
using UnityEngine;
using Xunit;

public class PruebasTienda
{
	[Fact]
	public void ComprarConPocasMonedasSeRechazaYConBastantesSeCompraYElige()
	{
		Escena.Cargar("Tienda");
		Motor.Cuadro();
		Assert.NotNull(Escena.Ver("BTNCSUPER"));
		var vitrina = Escena.Componente<Vitrina>();
		// With no coins set, the purchase is expected to be rejected and freesuper stays 0.
		vitrina.BCsuper();
		Assert.Contains("suena: rechazado", Motor.Registro);
		Assert.Equal(0, PlayerPrefs.GetInt("freesuper"));

		// The 50 coins are expected to drop to exactly 0 after this purchase.
		PlayerPrefs.SetInt("totalcoins", 50);
		vitrina.BCsuper();
		Motor.Cuadro();
		Assert.Contains("suena: comprado", Motor.Registro);
		Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
		Assert.Equal("super", PlayerPrefs.GetString("nombres"));
		Assert.NotNull(Escena.Ver("BTNSUPER"));
		Assert.NotNull(Escena.Ver("pSuper"));
		Assert.Null(Escena.Ver("pPrincipal"));
	}

	[Fact]
	public void ElegirCambiaElModeloYLaDescripcionEnEspanol()
	{
		var cultura = CultureInfo.CurrentUICulture;
		// Swaps the UI culture to Spanish and restores it in finally, so later tests see the
		// original culture.
		CultureInfo.CurrentUICulture = new CultureInfo("es-ES");
		try
		{
			Escena.Cargar("Tienda");
			Escena.Componente<Vitrina>().Bcool();
			Motor.Cuadro();
			Assert.NotNull(Escena.Ver("pCool"));
			Assert.StartsWith("Cool, ", Escena.Texto("Informacion"));
		}
		finally { CultureInfo.CurrentUICulture = cultura; }
	}

	[Fact]
	public void EscapeVuelveAlMenuYJugarVaAlJuego()
	{
		Escena.Cargar("Ranking");
		Motor.Tecla(KeyCode.Escape);
		// Escape is expected to pass through the "Cargando" scene, with the target scene stored
		// under "escena".
		Assert.Equal("Cargando", Motor.escena);
		Assert.Equal("MenuPrincipal", PlayerPrefs.GetString("escena"));

		Motor.Cargar("Tienda");
		Escena.Componente<GoMenuPrincipal>().irJuego();
		Motor.Cuadros(12);
		Assert.Equal("Juego", Motor.escena);
	}

	[Fact]
	public void LaFilaDelRankingMuestraNombrePuntosYPosicion()
	{
		Escena.Cargar("Ranking");
		// The prefs are set after the first load, and the scene is reloaded so the row reads them.
		PlayerPrefs.SetString("nombre", "Ana");
		PlayerPrefs.SetInt("record", 42);
		Motor.Cargar("Ranking");
		Assert.Equal("Ana", Escena.Texto("Nombre"));
		Assert.Equal("42", Escena.Texto("Puntuacion"));
		Assert.Equal("1-", Escena.Texto("Posicion"));
	}

	[Fact]
	public void UnPaqueteSoloSumaMonedasSiLaTiendaLoCobra()
	{
		Escena.Cargar("Tienda");
		Escena.Componente<Vitrina>().B3000();
		Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
		Assert.Contains("log: Compra fallida: monedas3000", Motor.Registro);
		// The store is made to report payments as paid, and the finally block turns this back off
		// for later tests.
		Almacen.RespondePagado(true);
		try
		{
			Escena.Componente<Vitrina>().B15000();
			Assert.Equal(15000, PlayerPrefs.GetInt("totalcoins"));
		}
		finally { Almacen.RespondePagado(false); }
	}
}
