// Stand-in for the Unity engine: it holds the values that the script sets and reads, and runs no
// physics, input device or drawing. The host sets Input's axes and buttons for each step, and
// the body's velocity that physics would give it.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject
	{
		private readonly List<Component> componentes = new List<Component>();

		public Transform transform;

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			return componente;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component componente in componentes)
			{
				if (componente is T encontrado)
				{
					return encontrado;
				}
			}
			return null;
		}
	}

	public class Component
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		public Vector3 localEulerAngles;
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;

		public Vector3 velocity;
	}

	public class WheelCollider : Component
	{
		public float motorTorque;

		public float brakeTorque;

		public float steerAngle;
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}
	}

	public struct Rect
	{
		/// <summary>
		/// Ignores all four values; Unity's Rect stores them.
		/// </summary>
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public static class Input
	{
		public static readonly Dictionary<string, float> ejes = new Dictionary<string, float>();

		public static readonly HashSet<string> botones = new HashSet<string>();

		public static float GetAxis(string nombre)
		{
			float valor;
			// An unset axis gives 0 here; Unity throws for an axis not defined in its input
			// settings.
			return ejes.TryGetValue(nombre, out valor) ? valor : 0;
		}

		public static bool GetButton(string nombre)
		{
			return botones.Contains(nombre);
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}

		public static float Round(float f)
		{
			return (float)Math.Round(f);
		}
	}

	public static class GUI
	{
		public static void Box(Rect posicion, string texto)
		{
			// Prints the text and ignores the position, where Unity draws a box on screen.
			Console.WriteLine(texto);
		}
	}
}
