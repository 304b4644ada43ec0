// Stand-in for the Unity engine, the host that is not rebuilt: only the members this project calls.
// The scene is the game objects made so far.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Object
	{
		static List<Object> scene = new List<Object>();

		public Object ()
		{
			scene.Add(this);
		}

		public static T[] FindObjectsOfType<T> ()
		{
			return scene.OfType<T>().ToArray();
		}
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform = new Transform();
		public Renderer renderer = new Renderer();

		public GameObject (string name)
		{
			this.name = name;
		}

		public static GameObject Find (string name)
		{
			return FindObjectsOfType<GameObject>().FirstOrDefault(o => o.name == name);
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Renderer
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Object
	{
	}

	public class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine(message);
		}
	}
}
