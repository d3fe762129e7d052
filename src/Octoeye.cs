/*
 * Four-legged enemy that turns an eye toward the player and walks by pulling its body and each leg
 * toward the player, with the legs pulsing in turn.
 */
using UnityEngine;

public class Octoeye : Enemy {
	public Rigidbody leg1;
	public Rigidbody leg2;
	public Rigidbody leg3;
	public Rigidbody leg4;
	public Transform eye;
	public float phaseSpeed=2;
	public float moveSpeed=20;
	public float moveForce=10000f;
	protected override void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	protected override void Update () {
		base.Update();
		if(!killable.alive)
			return;
		if(target!=null)
		{
			Vector3 dir=target.position - eye.position;
			// Slerp by deltaTime eases the eye toward the player over several frames instead of
			// snapping.
			eye.forward=Vector3.Slerp(eye.forward,dir,Time.deltaTime);
		}
	}
	protected override void FixedUpdate () {
		base.FixedUpdate();
		if(!killable.alive)
			return;
	}
	protected override void MoveTotarget()
	{
		Global.DampBodyToVel(body,dirToTarget*30,3000);
		Global.DampBodyToVel(leg1,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(phaseSpeed,0+phaseShift)),moveForce);
		// Shifts 0, .33, .66 and 1 spread the legs over half a sine cycle; Clamp01 means each
		// pushes only in its positive half.
		Global.DampBodyToVel(leg2,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(phaseSpeed,.33f+phaseShift)),moveForce);
		Global.DampBodyToVel(leg3,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(phaseSpeed,.66f+phaseShift)),moveForce);
		Global.DampBodyToVel(leg4,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(phaseSpeed,1f+phaseShift)),moveForce);
	}
	protected override void OnDeath(Vector3 dir)
	{
		base.OnDeath(dir);
		body.AddForce(dir*50-Vector3.up*50,ForceMode.Impulse);
	}
}
