/*
 * Base behaviour for enemies built from child rigidbodies: FixedUpdate measures the player, floats
 * the body, turns it with torque and calls MoveTotarget, which subclasses fill in, while Update
 * runs sound, attack, blink and removal timers. Killable delivers OnHit and OnDeath by message;
 * OnHit stuns the enemy for disableTime and OnDeath starts a countdown to destruction. Awake needs
 * a child named body holding a director; other limbs stay null if absent.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	protected float distToTarget = 1000;
	public AudioClip hitSound;
	public AudioClip deathSound;
	public AudioClip grawlSound;

	public float floatHeight=0;
	public float floatForce=0;
	public float turnForce=0;
	public float attackDist=1;
	public int damage=5;
	public float attackTime=1;
	public float disableTime=0.25f;

	protected float timerDisabled=-1;
	protected float deathTimer=-1;
	protected float blinkTimer=-1;
	protected bool visible=true;

	protected Killable killable;
	protected Rigidbody body;
	protected Rigidbody head;
	protected Rigidbody armL;
	protected Rigidbody armR;
	protected Rigidbody armL2;
	protected Rigidbody armR2;
	protected Transform target;
	protected Transform director;
	protected Vector3 dirToTarget;

	protected float hitTimer=-1;
	protected float attackTimer=-1;
	protected float phaseShift;
	protected int deathPhase=0;
	protected float grawlTimer;

	// Use this for initialization
	protected virtual void Awake()
	{
		killable=GetComponent<Killable>();
		body=transform.FindChild("body").rigidbody;
		if(transform.FindChild("head"))
			head=transform.FindChild("head").rigidbody;
		if(transform.FindChild("armL"))
			armL=transform.FindChild("armL").rigidbody;
		if(transform.FindChild("armL2"))
			armL2=transform.FindChild("armL2").rigidbody;
		if(transform.FindChild("armR"))
			armR=transform.FindChild("armR").rigidbody;
		if(transform.FindChild("armR2"))
			armR2=transform.FindChild("armR2").rigidbody;
		director=body.transform.FindChild("director");
		phaseShift=Random.value;
		grawlTimer=Random.Range(2f,10f);
	}
	protected virtual void Start () {
		target=GameObject.FindGameObjectWithTag("Player").transform;
		distToTarget=(target.position-body.position).magnitude;
	}
	
	// Update is called once per frame
	protected virtual void Update () {
		// Distance is refreshed in FixedUpdate, so this uses the previous physics step's value;
		// Start sets the first one, as a frame may run Update before any physics step.
		if(distToTarget > 40)
		{
			Destroy(gameObject);
			return;
		}
		// deathTimer stays -1 until OnDeath sets 4; when it expires deathPhase becomes 1 and the
		// object is destroyed.
		if(deathTimer>=0)
		{
			deathTimer-=Time.deltaTime;
			if(deathTimer<0)
			{
				deathPhase++;
				if(deathPhase==1)
				{
					Destroy(gameObject);
				}
				deathTimer=1;
			}
		}
		if(blinkTimer>=0)
		{
			blinkTimer-=Time.deltaTime;
			// Adding 0.05 instead of resetting keeps the toggle rate even when a frame overshoots;
			// -0.01 becomes 0.04.
			if(blinkTimer<0)
			{
				blinkTimer+=0.05f;
				visible=!visible;
				foreach(Renderer rr in GetComponentsInChildren<Renderer>())
				{
					rr.enabled=visible;
				}
			}
		}
		if(!killable.alive)
			return;
		if(grawlSound && grawlTimer>=0)
		{
			grawlTimer-=Time.deltaTime;
			if(grawlTimer<0)
			{
				grawlTimer=Random.Range(2f,10f);
				body.audio.clip=grawlSound;
				body.audio.pitch=Random.Range(0.75f,1.5f);
				body.audio.Play();
			}
		}
		if(hitTimer>=0)
			hitTimer-=Time.deltaTime;
		if(attackTimer>=0)
			attackTimer-=Time.deltaTime;

		// Attacks at most once per attackTime while closer than attackDist.
		if(distToTarget<attackDist && attackTimer<0)
		{
			body.audio.clip=grawlSound;
			body.audio.pitch=Random.Range(0.75f,1.5f);
			body.audio.Play();
			attackTimer=attackTime;
			GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().Hit(damage);
		}
	}
	
	protected virtual void FixedUpdate () {
		if(!killable.alive)
			return;
		// While stunned by OnHit, measuring, floating and turning all pause.
		if(timerDisabled>0)
		{
			timerDisabled-=Time.deltaTime;
			return;
		}
		if(!target.GetComponent<Player>().dead)
		{
			dirToTarget=target.position - body.position;
			distToTarget=dirToTarget.magnitude;
			dirToTarget.Normalize();
		}
		else
		{
			// With the player dead, enemies head for the world origin; a fixed distance of 10
			// keeps attacks off unless attackDist exceeds 10.
			dirToTarget = -transform.position;
			distToTarget=10;
			dirToTarget.Normalize();
		}
		if(floatForce>.1f)
		{
			// Spring toward floatHeight damped by vertical speed: 1 unit below and at rest gives
			// floatForce upward, before scaling by step time.
			float f=floatHeight-body.position.y;
			float fb=body.velocity.y;
			Vector3 mag=Vector3.up*(f-fb)*floatForce;
			body.AddForce(mag*Time.deltaTime);
		}
		float angleToTarget=RotateTotarget();
		// Only walks once within 60 degrees of facing the target.
		if(angleToTarget<60)
		{
			MoveTotarget();
		}
	}
	protected virtual void MoveTotarget()
	{

	}
	protected virtual float RotateTotarget()
	{
		// Both vectors are flattened so only yaw counts; DeltaAngle maps the y angle into
		// -180..180, e.g. 270 to -90, giving the signed turn.
		Vector3 start = director.forward;
		start.y=0;
		start.Normalize();
		Vector3 end=dirToTarget;
		end.y=0;
		end.Normalize();
		Quaternion q = Quaternion.FromToRotation(start,end);
		Vector3 t = q.eulerAngles;
		t.y=Mathf.DeltaAngle(0,t.y);
		float des = t.y;
		float cur = body.angularVelocity.y;
		// Subtracting current spin damps the turn so it settles instead of overshooting.
		float mag = des-cur;
		body.AddTorque(Vector3.up*mag*turnForce*Time.deltaTime,ForceMode.Force);
		return Mathf.Abs(t.y);
	}
	void OnHit()
	{
		body.AddTorque(Random.onUnitSphere*Random.Range(10000f,50000f),ForceMode.Impulse);
		timerDisabled=disableTime;
		if(hitSound && hitTimer<0)
		{
			body.audio.clip=hitSound;
			body.audio.pitch=Random.Range(0.75f,1.5f);
			body.audio.Play();
			// Blocks another hit sound until this clip ends.
			hitTimer=hitSound.length;
		}
	}
	protected virtual void OnDeath(Vector3 dir)
	{
		deathTimer=4;
		body.constraints=RigidbodyConstraints.None;
		GameObject.FindGameObjectWithTag("Player").GetComponent<Player>().frags++;
		if(deathSound)
		{
			body.audio.clip=deathSound;
			body.audio.pitch=Random.Range(0.75f,1.5f);
			body.audio.Play();
		}
	}
}
