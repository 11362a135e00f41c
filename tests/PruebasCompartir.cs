using System.IO;
using System.Net.Sockets;
using System.Text;
using Xunit;

public class PruebasCompartir
{
	[Fact]
	public void PerderEnviaElCompartirAlServidorDeEstaMaquina()
	{
		var servidor = TcpListener.Create(80);
		servidor.Start();
		try
		{
			Escena.Correr();
			Escena.Poner("Enemigo", 0.8f);
			UnityEngine.Motor.Cuadros(3);
			var conexion = servidor.AcceptTcpClientAsync();
			Assert.True(conexion.Wait(5000));
			using (var cliente = conexion.Result)
			{
				var peticion = new StreamReader(cliente.GetStream()).ReadLine();
				Assert.StartsWith("GET ", peticion);
				Assert.Contains("Clinicos", peticion);
				Assert.Contains("EnviarCompartir.php ", peticion);
				cliente.GetStream().Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 1\r\n\r\n1"));
			}
		}
		finally { servidor.Stop(); }
	}
}
