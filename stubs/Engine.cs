// Stand-in for the Unity engine's host side, not Unity API: runs frames (Start, OnMouseDrag,
// Update, coroutines, then the pending destroys), the pointer, and the building of a level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Action<int> sceneBuilder;
		internal static List<Object> pending = new List<Object>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<MonoBehaviour> pressed = new List<MonoBehaviour>();
		static int frameCount;
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		public static void Reset()
		{
			foreach (var g in GameObject.all.ToList()) Remove(g, false);
			pending.Clear();
			coroutines.Clear();
			pressed.Clear();
			sceneBuilder = null;
			frameCount = 0;
			Time.time = 0;
			Time.deltaTime = 0;
			Input.mousePosition = new Vector3(0, 0, 0);
			Cursor.visible = true;
			Application.Reset();
		}

		public static void Frame(float seconds = 1 / 60f)
		{
			frameCount++;
			Time.deltaTime = seconds;
			Time.time += seconds;
			foreach (var b in Behaviours().Where(b => !b.started && b.enabled))
			{
				if (b.destroyed) continue;
				b.started = true;
				Call(b, "Start");
			}
			foreach (var b in pressed.ToList()) if (!b.destroyed) Call(b, "OnMouseDrag");
			foreach (var b in Behaviours()) if (!b.destroyed && b.started && b.enabled) Call(b, "Update");
			foreach (var c in coroutines.ToList())
				if (coroutines.Contains(c) && frameCount > c.afterFrame && Time.time >= c.wake) Step(c);
			DestroyPending();
		}

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Frame();
		}

		public static void PointerTo(Vector3 world)
		{
			// Screen pixels here are 100 per world unit, with the camera's x and y at screen (0,
			// 0); in Unity the mapping depends on the camera's projection and the screen size,
			// with (0, 0) at the lower left.
			Vector3 camera = Camera.main == null ? new Vector3(0, 0, 0) : Camera.main.transform.position;
			Input.mousePosition = new Vector3((world.x - camera.x) * 100f, (world.y - camera.y) * 100f, 0);
		}

		public static void Press(GameObject gameObject)
		{
			PointerTo(gameObject.transform.position);
			// Press picks the given object directly, without hit-testing the pointer, while Unity
			// sends OnMouseDown to the collider under the pointer.
			pressed = gameObject.GetComponent<BoxCollider>() == null ? new List<MonoBehaviour>()
				: gameObject.components.OfType<MonoBehaviour>().Where(b => !b.destroyed).ToList();
			foreach (var b in pressed) Call(b, "OnMouseDown");
		}

		public static void Release()
		{
			var receivers = pressed;
			pressed = new List<MonoBehaviour>();
			foreach (var b in receivers) if (!b.destroyed) Call(b, "OnMouseUp");
		}

		static List<MonoBehaviour> Behaviours()
		{
			return GameObject.all.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
		}

		internal static void Step(Coroutine c)
		{
			coroutines.Remove(c);
			if (c.owner.destroyed || !c.routine.MoveNext()) return;
			var wait = c.routine.Current as WaitForSeconds;
			c.wake = Time.time + (wait == null ? 0 : wait.seconds);
			c.afterFrame = frameCount;
			coroutines.Add(c);
		}

		internal static void DestroyPending()
		{
			while (pending.Count > 0)
			{
				var batch = pending.ToList();
				pending.Clear();
				foreach (var obj in batch)
				{
					if (obj.destroyed) continue;
					if (obj is GameObject g) Remove(g);
					else RemoveComponent((Component)obj, true);
				}
			}
		}

		internal static void Remove(GameObject g, bool notify = true)
		{
			if (g.destroyed) return;
			g.destroyed = true;
			GameObject.all.Remove(g);
			var children = GameObject.all.Where(o => ReferenceEquals(o.transform.parent, g.transform)).ToList();
			foreach (var c in g.components.ToList()) RemoveComponent(c, notify);
			foreach (var child in children) Remove(child, notify);
		}

		static void RemoveComponent(Component c, bool notify)
		{
			if (c.destroyed) return;
			c.gameObject.components.Remove(c);
			c.destroyed = true;
			coroutines.RemoveAll(r => r.owner == (object)c);
			if (notify && c is MonoBehaviour b && b.enabled) Call(b, "OnDisable");
		}

		internal static bool Call(MonoBehaviour b, string method, params object[] args)
		{
			string key = b.GetType().FullName + "." + method + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(i => i.Name == method && i.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return false;
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
