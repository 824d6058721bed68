// Stand-in for the Unity engine; Engine does the engine's part.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object target)
		{
			foreach (MonoBehaviour behaviour in Engine.behaviours.FindAll(b => b.gameObject == target))
			{
				Engine.behaviours.Remove(behaviour);
				behaviour.Call("OnDisable", null);
			}
		}
	}

	public class GameObject : Object
	{
		public GameObject(string name)
		{
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T behaviour = new T();
			behaviour.gameObject = this;
			Engine.behaviours.Add(behaviour);
			return behaviour;
		}
	}

	public class Coroutine
	{
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		internal readonly Dictionary<IEnumerator, Coroutine> coroutines = new Dictionary<IEnumerator, Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine();
			if (routine.MoveNext())
			{
				coroutines[routine] = coroutine;
			}
			return coroutine;
		}

		public void StopCoroutine(IEnumerator routine)
		{
			coroutines.Remove(routine);
		}

		internal void Call(string message, object[] args)
		{
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic);
			if (method != null)
			{
				method.Invoke(this, args);
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float unscaledDeltaTime;
		public static float timeScale = 1f;
	}

	public static class Engine
	{
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();

		public static void Frame(float unscaledDeltaTime)
		{
			Time.unscaledDeltaTime = unscaledDeltaTime;
			Time.deltaTime = unscaledDeltaTime * Time.timeScale;
			Send("Update");
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				foreach (IEnumerator routine in new List<IEnumerator>(behaviour.coroutines.Keys))
				{
					if (behaviour.coroutines.ContainsKey(routine) && !behaviour.coroutines.ContainsValue(routine.Current as Coroutine) && !routine.MoveNext())
					{
						behaviour.coroutines.Remove(routine);
					}
				}
			}
		}

		public static void Send(string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				behaviour.Call(message, args);
			}
		}
	}
}
