// Stands in for the Unity engine: Transform, a place and turn within its parent; children follow their parent.
using System.Collections.Generic;

namespace UnityEngine {
	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		// Keeps the local place and turn.
		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
		public Vector3 position {
			get => parent ? parent.position + parent.rotation * localPosition : localPosition;
			set => localPosition = parent ? Quaternion.Inverse(parent.rotation) * (value - parent.position) : value;
		}
		public Quaternion rotation {
			get => parent ? parent.rotation * localRotation : localRotation;
			set => localRotation = parent ? Quaternion.Inverse(parent.rotation) * value : value;
		}
		public Vector3 forward {
			get => rotation * Vector3.forward;
			set => rotation = Quaternion.FromToRotation(Vector3.forward, value);
		}
		public Vector3 localEulerAngles {
			get => localRotation.eulerAngles;
			set => localRotation = Quaternion.Euler(value);
		}
		public Vector3 TransformPoint(Vector3 point) => position + rotation * point;
		public Vector3 InverseTransformPoint(Vector3 point) => Quaternion.Inverse(rotation) * (point - position);
		// A path such as "Weapon/Tip" walks down by names.
		public Transform FindChild(string path) {
			Transform t = this;
			foreach (string name in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == name);
				if (t == null) return null;
			}
			return t;
		}
	}
}
