using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Valtanix
{
	public abstract class CoreModule
	{
		private static readonly List<CoreModule> modules = new List<CoreModule>();

		protected abstract void Initialize();

		protected abstract void Deinitialize();

		public static void InitializeModules()
		{
			List<CoreModule> created = AppDomain.CurrentDomain.GetAssemblies()
				.SelectMany(assembly => assembly.GetTypes())
				.Where(type => type.IsDefined(typeof(RequiredModulesAttribute), true))
				.Select(type => (CoreModule)Activator.CreateInstance(type))
				.ToList();
			while (created.Count > 0)
			{
				CoreModule module = created.First(next => !created.Any(other => next.GetType()
					.GetCustomAttributes(true).OfType<InitializeAfterModulesAttribute>()
					.Any(attribute => attribute.Modules.Any(type => type.IsInstanceOfType(other)))));
				created.Remove(module);
				modules.Add(module);
				module.Initialize();
			}
		}

		public static T GetModule<T>()
		{
			return modules.OfType<T>().FirstOrDefault();
		}

		public static void DeinitializeModules()
		{
			modules.Reverse();
			modules.ForEach(module => module.Deinitialize());
			modules.Clear();
		}
	}

	public class RequiredModulesAttribute : Attribute
	{
	}

	public class InitializeAfterModulesAttribute : Attribute
	{
		public readonly Type[] Modules;

		public InitializeAfterModulesAttribute(params Type[] modules)
		{
			Modules = modules;
		}
	}

	public static class ThreadUtility
	{
		private static readonly ConcurrentQueue<Action> callbacks = new ConcurrentQueue<Action>();

		public static void InvokeOnMainThread(Action callback)
		{
			callbacks.Enqueue(callback);
		}

		public static void InvokeAwaitingCallbacks()
		{
			Action callback;
			while (callbacks.TryDequeue(out callback))
			{
				if (callback != null)
				{
					callback();
				}
			}
		}
	}
}
