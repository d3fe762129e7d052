// Stands in for the Unity engine: Time, and the frame loop that the engine runs and this stand-in plays on call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime => 0.02f;
		public static float time { get; private set; }
		internal static List<Object> doomed = new List<Object>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Plays frames of 0.02 s: Start once, then FixedUpdate, a physics step, triggers and Update, then the
		// frame's Destroys. The one member that Unity doesn't have.
		public static void Play(int frames) {
			for (int i = 0; i < frames; i++) {
				Component[] all = GameObject.all.SelectMany(g => g.components).ToArray();
				foreach (Component c in all.Where(c => !c.started)) {
					c.started = true;
					c.Call("Start");
				}
				foreach (Component c in all) c.Call("FixedUpdate");
				foreach (Rigidbody r in all.OfType<Rigidbody>()) r.Step();
				Trigger(all.OfType<SphereCollider>().ToArray());
				foreach (Component c in all) c.Call("Update");
				time += deltaTime;
				foreach (Object o in doomed) o.Kill();
				doomed.Clear();
			}
		}

		// Colliders are spheres; each GameObject of a pair that begins to overlap gets OnTriggerEnter with the other's.
		static void Trigger(SphereCollider[] colliders) {
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					SphereCollider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
			touching = now;
		}
	}
}
