/*
 * Enemy that drags itself forward by pulling two arm bodies toward the player in alternating
 * pulses while a hinge on its body swings back and forth.
 */
using UnityEngine;

public class Grawr : Enemy {
	public float moveSpeed=20;
	public float movePhaseSpeed=4;
	protected override void Start () {
		base.Start();
	}
	
	// Update is called once per frame
	protected override void Update () {
		base.Update();
	}
	protected override void FixedUpdate () {
		base.FixedUpdate();
		if(!killable.alive)
			return;
		JointSpring js=body.hingeJoint.spring;
		// Swings the hinge spring target between -20 and 20 degrees.
		js.targetPosition=-20f*Global.Phase(10,1f+phaseShift);
		body.hingeJoint.spring=js;
	}
	protected override void MoveTotarget()
	{
		// Clamp01 cuts the negative half of each sine, so each arm pushes for half a cycle; shifts
		// 0 and 1 make them alternate.
		Global.DampBodyToVel(armL2,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(movePhaseSpeed,0+phaseShift)),10000f);
		Global.DampBodyToVel(armR2,dirToTarget*moveSpeed*Mathf.Clamp01(Global.Phase(movePhaseSpeed,1+phaseShift)),10000f);
	}
	protected override void OnDeath(Vector3 dir)
	{
		base.OnDeath(dir);
		body.transform.FindChild("pieces").particleEmitter.emit=true;
		JointSpring js=body.hingeJoint.spring;
		js.targetPosition=-60;
		body.hingeJoint.spring=js;
		body.constraints=RigidbodyConstraints.None;
		body.AddForce(dir*50+Vector3.up*50,ForceMode.Impulse);
	}
}
