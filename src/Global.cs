/*
 * Shared helpers: two push a rigidbody's horizontal velocity toward a target, and Phase gives a
 * time-based sine wave used for gaits.
 */
using UnityEngine;

public class Global : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static void DampBodyToVel(Rigidbody body,Vector3 vel,float fmax)
	{
		Vector3 start = body.velocity;
		Vector3 des = vel-start;
		// A 1 unit/s gap asks 5000, which fmax 3000 would cut to 3000; y is zeroed so only
		// horizontal speed is driven.
		Vector3 mag = des*5000;
		mag = Vector3.ClampMagnitude(mag,fmax);
		mag.y=0;
		body.AddForce(mag*Time.deltaTime,ForceMode.Force);
	}
	public static void DampBodyToVelAtRelPos(Rigidbody body,Vector3 vel,float fmax, Vector3 pos)
	{
		Vector3 start = body.velocity;
		Vector3 des = vel-start;
		Vector3 mag = des*5000;
		mag = Vector3.ClampMagnitude(mag,fmax);
		mag.y=0;
		body.AddForceAtPosition(mag*Time.deltaTime,body.transform.TransformPoint(pos),ForceMode.Force);
	}
	public static float Phase(float speed,float shift)
	{
		// shift counts half-cycles, so 0 and 1 are opposite.
		return Mathf.Sin(Time.time*speed+shift*Mathf.PI);

	}
}
