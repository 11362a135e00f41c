// Stand-in for the Unity engine (no rendering): objects, components, the transform hierarchy and
// the behaviours' Invoke and coroutines. The frame loop that drives them is in Motor.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Compares the whole name only; Unity also reads a name with slashes as a path through the
	/// hierarchy, which this stub does not.
	/// </summary>
	public class Object
	{
		internal bool destruido;
		public virtual string name { get; set; }

		// A destroyed object counts as null and as false, as in Unity.
		internal static bool Vivo(Object o) { return !ReferenceEquals(o, null) && !o.destruido; }
		public static implicit operator bool(Object o) { return Vivo(o); }
		public static bool operator ==(Object a, Object b)
		{
			if (!Vivo(a) || !Vivo(b)) { return !Vivo(a) && !Vivo(b); }
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { Motor.porDestruir.Add(o); }

		public static T Instantiate<T>(T original, Vector3 posicion, Quaternion rotacion) where T : Object
		{
			return Motor.Copiar(original, posicion, rotacion);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		internal bool activo = true;
		internal readonly List<Component> componentes = new List<Component>();
		public readonly Transform transform;

		public GameObject(string nombre)
		{
			name = nombre;
			transform = Unir(new Transform());
			Motor.objetos.Add(this);
		}

		public bool activeSelf { get { return activo; } }
		public bool activeInHierarchy
		{
			get { return Vivo(this) && activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool valor)
		{
			activo = valor;
			if (valor) { Motor.Despertar(this); }
		}

		public T GetComponent<T>() where T : class
		{
			return componentes.FirstOrDefault(c => c is T && Vivo(c)) as T;
		}

		public T[] GetComponents<T>() where T : class
		{
			return componentes.Where(c => Vivo(c)).OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = Unir(new T());
			Motor.Despertar(this);
			return c;
		}

		internal T Unir<T>(T c) where T : Component
		{
			c.gameObject = this;
			componentes.Add(c);
			return c;
		}

		/// <summary>The first active object with that name.</summary>
		public static GameObject Find(string nombre)
		{
			return Motor.objetos.FirstOrDefault(o => o.name == nombre && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
	}

	/// <summary>Position is the parent's position plus the local one; scale and rotation are the
	/// object's own.</summary>
	public class Transform : Component
	{
		internal Transform padre;
		internal readonly List<Transform> hijos = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return Vivo(padre) ? padre : null; }
			set
			{
				var posicionActual = position;
				if (padre != null) { padre.hijos.Remove(this); }
				padre = value;
				if (value != null) { value.hijos.Add(this); }
				position = posicionActual;
			}
		}

		/// <summary>
		/// Unlike Unity, the parent's rotation and scale never act on the child here, so a scaled
		/// or turned parent moves its children as if it were neither.
		/// </summary>
		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Adds the offset to the local position as it stands, while Unity's Translate moves along
		/// the object's own rotated axes by default.
		/// </summary>
		public void Translate(Vector3 desplazamiento) { localPosition += desplazamiento; }
		public void Rotate(Vector3 angulos) { rotation.eulerAngles += angulos; }
	}

	public class MonoBehaviour : Component
	{
		internal bool despierto;
		internal bool iniciado;

		public void Invoke(string metodo, float demora)
		{
			Motor.invocaciones.Add(new Motor.Invocacion { destino = this, metodo = metodo, hora = Time.time + demora });
		}

		/// <summary>Runs to the first yield at once; the frame loop resumes it.</summary>
		public Coroutine StartCoroutine(IEnumerator rutina)
		{
			var c = new Coroutine { duenio = this, rutina = rutina };
			if (rutina.MoveNext()) { Motor.corrutinas.Add(c); }
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour duenio;
		internal IEnumerator rutina;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}
