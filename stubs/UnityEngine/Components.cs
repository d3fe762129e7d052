// Stands in for the Unity engine: colliders, joints, sound, light, particles and renderers. Sound, light and
// particles are devices, not rebuilt: Play marks a source as playing, Emit counts particles.
namespace UnityEngine {
	public class Collider : Component { }
	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public struct JointSpring {
		public float targetPosition;
	}
	public class HingeJoint : Component {
		public JointSpring spring;
	}

	public class AudioClip : Object {
		public float length;
	}
	public class AudioSource : Component {
		public AudioClip clip;
		public float pitch = 1;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) { }
	}

	public class Light : Component {
		public bool enabled = true;
		public float intensity = 1;
		public float range = 10;
	}
	public class ParticleEmitter : Component {
		public bool emit;
		public int particleCount;
		public void Emit(int count) => particleCount += count;
	}
	public class Renderer : Component {
		public bool enabled = true;
	}
}
