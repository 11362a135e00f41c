/*
 * Listens on this machine's port 80, loses a run, and checks that the game's request to that
 * server asks for the share script, then answers with a one-byte 200 reply.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class PruebasCompartir
{
	[Fact]
	public async Task PerderEnviaElCompartirAlServidorDeEstaMaquina()
	{
		var servidor = TcpListener.Create(80);
		servidor.Start();
		try
		{
			Escena.Correr();
			Escena.Poner("Enemigo", 0.8f);
			UnityEngine.Motor.Cuadros(3);
			// Gives the game five seconds to connect.
			using (var cliente = await servidor.AcceptTcpClientAsync().WaitAsync(TimeSpan.FromSeconds(5)))
			{
				var peticion = await new StreamReader(cliente.GetStream()).ReadLineAsync();
				Assert.Equal("GET /Clinicos/EnviarCompartir.php HTTP/1.1", peticion);
				cliente.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 1\r\n\r\n1"));
			}
		}
		finally { servidor.Stop(); }
	}
}
