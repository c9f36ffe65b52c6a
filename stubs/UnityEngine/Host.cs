// What the stand-in adds to the Unity engine for the host and the tests: Host.Frame() plays one engine frame; Host.prefabs holds the prefabs of the game's project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
	public static partial class Host
	{
		internal static readonly List<GameObject> s_GameObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static readonly List<Object> s_PendingDestroys = new List<Object>();
		internal static bool s_InFrame;
		// Engine systems that move things after the Updates and coroutines, before the LateUpdates (navigation agents).
		internal static readonly List<Action> s_EngineUpdates = new List<Action>();
		static Thread s_MainThread;
		static readonly Dictionary<(Type, string), MethodInfo[]> s_Messages = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>The game project's prefabs, given by the host, by the name a bundle holds each under (its asset path); a bundle's prefab not given here is a blank placeholder.</summary>
		public static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		/// <summary>
		/// Runs one frame: Starts, Updates, coroutine steps, LateUpdates, the canvas update, pending destroys, then time moves on.
		/// Returns false once Application.Quit() was called (after OnApplicationQuit and the teardown of every object).
		/// </summary>
		public static bool Frame()
		{
			NoteMainThread();
			s_InFrame = true;
			try
			{
				foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
				{
					if (!behaviour.m_Started && behaviour.isActiveAndEnabled)
					{
						behaviour.m_Started = true;
						SendMessage(behaviour, "Start", null);
					}
				}
				RunFixedUpdates();
				SendToStarted("Update");
				foreach (Coroutine coroutine in s_Coroutines.ToArray())
				{
					if (coroutine.m_Done || coroutine.m_StartFrame == Time.frameCount)
						continue;
					if (coroutine.m_Owner.m_Destroyed || !coroutine.m_Owner.m_GameObject.activeInHierarchy)
						coroutine.Finish();
					else
						coroutine.Step();
				}
				s_Coroutines.RemoveAll(c => c.m_Done);
				foreach (Action update in s_EngineUpdates.ToArray())
					update();
				SendToStarted("LateUpdate");
				Canvas.SendWillRenderCanvases();
				RunDestroys();
				Time.Advance();
			}
			finally
			{
				s_InFrame = false;
			}
			if (!Application.s_QuitRequested)
				return true;
			Application.s_QuitRequested = false;
			foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
			{
				if (!behaviour.m_Destroyed)
					SendMessage(behaviour, "OnApplicationQuit", null);
			}
			foreach (GameObject go in s_GameObjects.ToArray())
			{
				if (!go.m_Destroyed && go.m_Transform.m_Parent == null)
					go.DestroyNow();
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
			s_Coroutines.RemoveAll(c => c.m_Done);
			return false;
		}

		static void SendToStarted(string message)
		{
			foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
			{
				if (behaviour.m_Started && behaviour.isActiveAndEnabled)
					SendMessage(behaviour, message, null);
			}
		}

		static void RunDestroys()
		{
			while (s_PendingDestroys.Count > 0)
			{
				Object[] pending = s_PendingDestroys.ToArray();
				s_PendingDestroys.Clear();
				foreach (Object obj in pending)
				{
					obj.m_DestroyPending = false;
					obj.DestroyNow();
				}
			}
			s_Behaviours.RemoveAll(b => b.m_Destroyed);
		}

		internal static void NoteMainThread()
		{
			s_MainThread = Thread.CurrentThread;
		}

		internal static bool IsMainThread
		{
			get { return s_MainThread == null || s_MainThread == Thread.CurrentThread; }
		}

		/// <summary>
		/// Calls a Unity message on a script: the most derived declaration, each base type searched on its own
		/// (private messages of a base class are found too). A Start/message that returns an IEnumerator runs as a coroutine.
		/// Returns whether the script has the message. Exceptions are logged, as the engine does.
		/// </summary>
		internal static bool SendMessage(Behaviour target, string message, object value)
		{
			MonoBehaviour behaviour = target as MonoBehaviour;
			if (behaviour == null)
				return false;
			MethodInfo method = FindMessage(behaviour.GetType(), message, value != null);
			if (method == null)
				return false;
			object result;
			try
			{
				result = method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e, behaviour);
				return true;
			}
			if (result is IEnumerator routine && !behaviour.m_Destroyed)
				behaviour.StartCoroutine(routine);
			return true;
		}

		static MethodInfo FindMessage(Type type, string message, bool withValue)
		{
			MethodInfo[] found;
			var key = (type, message);
			if (!s_Messages.TryGetValue(key, out found))
			{
				found = new MethodInfo[2];
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						int count = method.GetParameters().Length;
						if (method.Name == message && count < 2 && found[count] == null && !method.ContainsGenericParameters)
							found[count] = method;
					}
					if (found[0] != null || found[1] != null)
						break;
				}
				s_Messages[key] = found;
			}
			return withValue ? found[1] ?? found[0] : found[0] ?? found[1];
		}
	}
}
