/*
 * Checks that two down-arrow presses in a running game save two numbered screenshots, count them
 * in the prefs, and leave the run scoring pick-ups.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PruebasCaptura
{
	[Fact]
	public void LaFlechaAbajoGuardaCapturasNumeradasYLaCarreraSigue()
	{
		var antes = Directory.GetCurrentDirectory();
		var carpeta = Directory.CreateTempSubdirectory().FullName;
		// Screenshots land under the working directory, so it points at a temporary folder that
		// finally restores and deletes.
		Directory.SetCurrentDirectory(carpeta);
		try
		{
			var colision = Escena.Correr().GetComponent<ColisionPersonaje>();
			Motor.Tecla(KeyCode.DownArrow);
			Motor.Tecla(KeyCode.DownArrow);
			Motor.Cuadro();
			Assert.True(File.Exists("ScreenshotFolder/DralevelPhotos1.png"));
			Assert.True(File.Exists("ScreenshotFolder/DralevelPhotos2.png"));
			Assert.Equal(2, PlayerPrefs.GetInt("foto"));
			var puntos = colision.puntosPartida;
			Escena.Poner("VitaminaB", 0.5f);
			Motor.Cuadros(2);
			Assert.Equal(puntos + 2, PlayerPrefs.GetInt("puntuacion"));
		}
		finally
		{
			Directory.SetCurrentDirectory(antes);
			Directory.Delete(carpeta, true);
		}
	}
}
