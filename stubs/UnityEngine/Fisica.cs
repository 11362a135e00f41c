// Stand-in for the Unity engine: plain 2D physics. Box colliders around the transform, bodies that
// fall and move by their velocity, enter messages once a pair starts touching, and the queries the
// scripts make.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Component
	{
		public bool isTrigger;
		public Vector2 offset;
		public Vector2 size = Vector2.one;

		internal Vector2 centro { get { return (Vector2)transform.position + offset; } }

		/// <summary>How far the two boxes overlap on each axis; both above 0 when they touch.</summary>
		internal Vector2 Solape(Collider2D otro)
		{
			return new Vector2((size.x + otro.size.x) / 2 - System.Math.Abs(centro.x - otro.centro.x),
				(size.y + otro.size.y) / 2 - System.Math.Abs(centro.y - otro.centro.y));
		}
	}

	public class BoxCollider2D : Collider2D { }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float gravityScale = 1;
		public bool isKinematic;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		const float gravedad = -9.81f;
		internal static readonly HashSet<(Collider2D, Collider2D)> tocando = new HashSet<(Collider2D, Collider2D)>();

		/// <summary>An active collider on a layer in the mask that the circle touches, or null.</summary>
		public static Collider2D OverlapCircle(Vector2 punto, float radio, LayerMask mascara)
		{
			return Motor.Activos<Collider2D>().FirstOrDefault(c =>
			{
				if ((mascara.value & (1 << c.gameObject.layer)) == 0) { return false; }
				var dx = System.Math.Max(System.Math.Abs(punto.x - c.centro.x) - c.size.x / 2, 0);
				var dy = System.Math.Max(System.Math.Abs(punto.y - c.centro.y) - c.size.y / 2, 0);
				return dx * dx + dy * dy <= radio * radio;
			});
		}

		/// <summary>With a zero direction: the active collider under the point, the one nearest the
		/// camera where several are.</summary>
		public static RaycastHit2D Raycast(Vector2 punto, Vector2 direccion)
		{
			var debajo = Motor.Activos<Collider2D>().Where(c =>
				System.Math.Abs(punto.x - c.centro.x) <= c.size.x / 2 && System.Math.Abs(punto.y - c.centro.y) <= c.size.y / 2);
			return new RaycastHit2D { collider = debajo.OrderBy(c => c.transform.position.z).FirstOrDefault() };
		}

		internal static void Paso(float dt)
		{
			foreach (var cuerpo in Motor.Activos<Rigidbody2D>())
			{
				if (!cuerpo.isKinematic) { cuerpo.velocity += new Vector2(0, gravedad * cuerpo.gravityScale * dt); }
				cuerpo.transform.position += (Vector3)(cuerpo.velocity * dt);
			}
			var colisionadores = Motor.Activos<Collider2D>();
			var entran = new List<(Collider2D, Collider2D)>();
			var ahora = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colisionadores.Count; i++)
			{
				for (int j = i + 1; j < colisionadores.Count; j++)
				{
					var par = (colisionadores[i], colisionadores[j]);
					if (!Tocan(par.Item1, par.Item2)) { continue; }
					ahora.Add(par);
					if (!tocando.Contains(par)) { entran.Add(par); }
				}
			}
			tocando.Clear();
			tocando.UnionWith(ahora);
			foreach (var (a, b) in entran)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Motor.Enviar(a.gameObject, "OnTriggerEnter2D", b);
					Motor.Enviar(b.gameObject, "OnTriggerEnter2D", a);
				}
				else
				{
					Motor.Enviar(a.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					Motor.Enviar(b.gameObject, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
		}

		/// <summary>A pair touches when at least one side has a body; a dynamic body that sinks into
		/// a solid collider is pushed out, shallower side first, and loses the velocity into it.</summary>
		static bool Tocan(Collider2D a, Collider2D b)
		{
			var cuerpoA = a.GetComponent<Rigidbody2D>();
			var cuerpoB = b.GetComponent<Rigidbody2D>();
			var solape = a.Solape(b);
			if ((cuerpoA == null && cuerpoB == null) || solape.x <= 0 || solape.y <= 0) { return false; }
			if (a.isTrigger || b.isTrigger) { return true; }
			if (cuerpoA != null && !cuerpoA.isKinematic) { Empujar(a, cuerpoA, b, solape); }
			else if (cuerpoB != null && !cuerpoB.isKinematic) { Empujar(b, cuerpoB, a, solape); }
			return true;
		}

		static void Empujar(Collider2D movil, Rigidbody2D cuerpo, Collider2D fijo, Vector2 solape)
		{
			if (solape.y <= solape.x)
			{
				var lado = movil.centro.y >= fijo.centro.y ? 1 : -1;
				movil.transform.position += new Vector3(0, lado * solape.y, 0);
				if (cuerpo.velocity.y * lado < 0) { cuerpo.velocity.y = 0; }
			}
			else
			{
				var lado = movil.centro.x >= fijo.centro.x ? 1 : -1;
				movil.transform.position += new Vector3(lado * solape.x, 0, 0);
				if (cuerpo.velocity.x * lado < 0) { cuerpo.velocity.x = 0; }
			}
		}
	}
}
