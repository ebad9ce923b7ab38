// Stands in for the Unity engine and Standard Assets' FirstPersonController: what these scripts call, no physics.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	// .NET's vector does the maths; these are the names the scripts read.
	public static class Vector3Names
	{
		extension(Vector3 v)
		{
			public float x => v.X;
			public float y => v.Y;
			public float z => v.Z;
			public float magnitude => v.Length();
		}
	}

	// A rotation is kept as the direction it faces; the roll is not kept.
	public record struct Quaternion(Vector3 facing)
	{
		public static Quaternion LookRotation(Vector3 forward) => new(Vector3.Normalize(forward));

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = MathF.Acos(Math.Clamp(Vector3.Dot(from.facing, to.facing), -1, 1)), step = maxDegreesDelta * MathF.PI / 180;
			return angle <= step ? to : new((MathF.Sin(angle - step) * from.facing + MathF.Sin(step) * to.facing) / MathF.Sin(angle));
		}
	}

	public static class Random
	{
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
		public static Quaternion rotation => Quaternion.LookRotation(new Vector3(Range(-1, 1), Range(-1, 1), Range(-1, 1)));
	}

	public class Object
	{
		public float lifetime = float.PositiveInfinity;

		/// <summary>
		/// Only records the delay; unlike Unity, the object is never removed and stays in scene.
		/// </summary>
		public static void Destroy(Object obj, float t) => obj.lifetime = t;

		/// <summary>
		/// The original is ignored: a fresh T is added to a new object, whereas Unity clones the
		/// original.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component, new() =>
			new GameObject { transform = { position = position, rotation = rotation } }.AddComponent<T>();
	}

	public class GameObject : Object
	{
		public static readonly List<GameObject> scene = new();
		public List<Component> components = new();
		public Transform transform;
		public string tag = "Untagged";
		public int layer;
		public bool activeSelf = true;

		public GameObject()
		{
			scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new() { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo method = null;
				for (Type type = component.GetType(); method == null && type != null; type = type.BaseType)
					method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, value == null ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>() where T : Component => GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();

		public T[] GetComponentsInChildren<T>() where T : Component =>
			GameObject.scene.Where(o => Below(o.transform)).SelectMany(o => o.components.OfType<T>()).ToArray();

		bool Below(Transform child) => child != null && (child == transform || Below(child.parent));
	}

	public class MonoBehaviour : Component;

	public class Collider : Component;

	public class SphereCollider : Collider;

	public class CharacterController : Collider;

	public record Collision(Vector3 relativeVelocity);

	public enum KeyCode { G }

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;

		/// <summary>
		/// The force is added straight to velocity, with no mass or time step, unlike Unity's
		/// default force mode.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = new(Vector3.UnitZ);
		public Transform parent;
		public Vector3 forward => rotation.facing;

		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
	}

	public static class Physics
	{
		/// <summary>
		/// Does nothing here; Unity stops the two colliders from colliding.
		/// </summary>
		public static void IgnoreCollision(Collider collider1, Collider collider2)
		{
		}
	}

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public static class Input
	{
		public static bool mouseButtonDown;

		/// <summary>
		/// The button number is ignored here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => mouseButtonDown;
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class FirstPersonController : UnityEngine.MonoBehaviour;
}
