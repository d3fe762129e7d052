// Stands in for the Unity engine: Rigidbody, kept plain: no gravity, joints or collision response.
namespace UnityEngine {
	public enum ForceMode { Force, Impulse }
	public enum RigidbodyConstraints { None }

	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public RigidbodyConstraints constraints;
		public Vector3 position => transform.position;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += force / mass * Scale(mode);
		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) => angularVelocity += torque / mass * Scale(mode);
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) {
			AddForce(force, mode);
			AddTorque(Vector3.Cross(position - this.position, force), mode);
		}
		static float Scale(ForceMode mode) => mode == ForceMode.Force ? Time.deltaTime : 1;

		// One physics step: angular speed stays within Unity's default of 7 rad/s.
		internal void Step() {
			angularVelocity = Vector3.ClampMagnitude(angularVelocity, 7);
			transform.position += velocity * Time.deltaTime;
			transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * Time.deltaTime * 180 / Mathf.PI, angularVelocity) * transform.rotation;
		}
	}
}
