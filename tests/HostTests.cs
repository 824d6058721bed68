using System;
using System.Collections;
using System.Threading.Tasks;
using UnityEngine;
using Valtanix;
using Valtanix.Logging;
using Valtanix.Unity;
using Xunit;

[RequiredModules]
public class LoggerModule : CoreModule, ILoggerConfiguratorModule
{
	protected override void Initialize()
	{
		Assert.Null(GetModule<IMonoBehaviourHostModule>());
	}

	protected override void Deinitialize()
	{
	}
}

public class HostTests : IDisposable
{
	private readonly IMonoBehaviourHostModule host;
	private string events = "";

	public HostTests()
	{
		CoreModule.InitializeModules();
		host = CoreModule.GetModule<IMonoBehaviourHostModule>();
	}

	public void Dispose()
	{
		CoreModule.DeinitializeModules();
	}

	[Fact]
	public void StartsAndStops()
	{
		host.Update += () => events += "u";
		host.Disable += () => events += "d";
		CoreModule.DeinitializeModules();
		Engine.Frame(0.1f);
		Assert.Equal("d", events);
	}

	[Fact]
	public void ForwardsEngineEvents()
	{
		host.Update += () => events += "u";
		host.ApplicationPause += pause => events += "p" + pause;
		host.ApplicationFocus += focus => events += "f" + focus;
		host.ApplicationQuit += () => events += "q";
		Engine.Frame(0.1f);
		Engine.Send("OnApplicationPause", true);
		Engine.Send("OnApplicationFocus", false);
		Engine.Send("OnApplicationQuit");
		Assert.Equal("upTruefFalseq", events);
	}

	[Fact]
	public void CallsBackUnlessStopped()
	{
		IEnumerator coroutine = new object[2].GetEnumerator();
		IEnumerator stopped = new object[1].GetEnumerator();
		host.StartCoroutine(coroutine, e => events += e == coroutine);
		host.StartCoroutine(stopped, e => events += "x");
		host.StopCoroutine(stopped);
		Engine.Frame(0.1f);
		Assert.Equal("", events);
		Engine.Frame(0.1f);
		Assert.Equal("True", events);
	}

	[Fact]
	public void InvokesAfterRealTimeOnly()
	{
		Time.timeScale = 0f;
		host.InvokeAfter(() => events += "scaled", 0.5f);
		host.InvokeAfterRealtime(() => events += "real", 0.5f);
		Engine.Frame(0.1f);
		Assert.Equal("", events);
		Engine.Frame(1f);
		Engine.Frame(1f);
		Time.timeScale = 1f;
		Assert.Equal("real", events);
	}

	[Fact]
	public void RunsQueuedCallbackOnMainThread()
	{
		int mainThread = Environment.CurrentManagedThreadId;
		Task.Run(() => ThreadUtility.InvokeOnMainThread(() => events += Environment.CurrentManagedThreadId == mainThread)).Wait();
		Assert.Equal("", events);
		Engine.Frame(0.1f);
		Assert.Equal("True", events);
	}
}
