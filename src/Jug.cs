/*
 * Four-legged enemy that animates leg transforms directly and pushes its body from an off-centre
 * point to walk toward the player.
 */
using UnityEngine;

public class Jug : Enemy {
	public Transform leg1;
	public Transform leg2;
	public Transform leg3;
	public Transform leg4;
	private Vector3 leg1Euler;
	private Vector3 leg2Euler;
	private Vector3 leg3Euler;
	private Vector3 leg4Euler;

	protected override void Start () {
		base.Start();
		// Rest angles are stored once so the swing is added to them rather than compounding each
		// frame.
		leg1Euler=leg1.localEulerAngles;
		leg2Euler=leg2.localEulerAngles;
		leg3Euler=leg3.localEulerAngles;
		leg4Euler=leg4.localEulerAngles;
	}
	
	// Update is called once per frame
	protected override void Update () {
		base.Update();
		if(!killable.alive)
			return;
		// Legs 1 and 4 share one phase and 2 and 3 the opposite, swinging up to 60 degrees either
		// way about z.
		leg1.localEulerAngles=leg1Euler+Vector3.forward*60*Global.Phase(20,0+phaseShift);
		leg4.localEulerAngles=leg4Euler+Vector3.forward*60*Global.Phase(20,0+phaseShift);
		leg2.localEulerAngles=leg2Euler+Vector3.forward*60*Global.Phase(20,1f+phaseShift);
		leg3.localEulerAngles=leg3Euler+Vector3.forward*60*Global.Phase(20,1f+phaseShift);
	}
	protected override void MoveTotarget()
	{
		// The push is applied at local (5,0,0), off centre, so it also twists the body.
		Global.DampBodyToVelAtRelPos(body,dirToTarget*20,3000,new Vector3(5,0,0));
	}
	protected override void OnDeath(Vector3 dir)
	{
		base.OnDeath(dir);
		body.AddTorque(Random.onUnitSphere*Random.Range(10000f,50000f),ForceMode.Impulse);
		body.AddForce(dir*10+Vector3.up*50,ForceMode.Impulse);
	}
}
