using System;
using System.Threading.Tasks;
using UnityEngine;
using Valtanix;
using Valtanix.Unity;

public static class Program
{
	private static int frame;

	public static void Main()
	{
		CoreModule.InitializeModules();
		IMonoBehaviourHostModule host = CoreModule.GetModule<IMonoBehaviourHostModule>();
		host.Update += () => frame++;
		host.ApplicationPause += pause => Print("pause " + pause);
		host.ApplicationFocus += focus => Print("focus " + focus);
		host.ApplicationQuit += () => Print("quit");
		host.Disable += () => Print("disable");
		host.StartCoroutine(new object[2].GetEnumerator(), e => Print("coroutine"));
		Time.timeScale = 0.5f;
		host.InvokeAfter(() => Print("InvokeAfter"), 0.2f);
		host.InvokeAfterRealtime(() => Print("InvokeAfterRealtime"), 0.2f);
		Task.Run(() => ThreadUtility.InvokeOnMainThread(() => Print("thread"))).Wait();
		for (int i = 0; i < 6; i++)
		{
			Engine.Frame(0.1f);
		}
		Engine.Send("OnApplicationFocus", false);
		Engine.Send("OnApplicationPause", true);
		Engine.Send("OnApplicationQuit");
		CoreModule.DeinitializeModules();
	}

	private static void Print(string text)
	{
		Console.WriteLine("frame " + frame + ": " + text);
	}
}
