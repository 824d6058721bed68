using System;
using System.Collections;
using UnityEngine;

namespace Valtanix.Unity
{
	public interface IMonoBehaviourHostModule
	{
		event Action Update;
		event Action<bool> ApplicationPause;
		event Action<bool> ApplicationFocus;
		event Action ApplicationQuit;
		event Action Disable;

		Coroutine StartCoroutine(IEnumerator coroutineEnumerator);
		Coroutine StartCoroutine(IEnumerator coroutineEnumerator, Action<IEnumerator> callback);
		void StopCoroutine(IEnumerator coroutineEnumerator);
		void InvokeAfterRealtime(Action callback, float time);
		void InvokeAfter(Action callback, float time);
	}
}
