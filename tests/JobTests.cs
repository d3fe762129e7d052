using UnityEngine;
using Xunit;

// Each test builds the example's scene and plays it through the engine stand-in.
public class JobTests {
	static Killable Killable(Enemy e) { return e.GetComponent<Killable>(); }
	static float Distance(Transform t) { return (t.position-Scene.player.transform.position).magnitude; }

	[Fact]
	public void GunFiresPelletsOncePerReloadAndFlaresBriefly()
	{
		Scene.Build();
		Scene.gun.Fire();
		Scene.gun.Fire();
		Object[] pellets=Object.FindObjectsOfType(typeof(Projectile));
		Assert.Equal(3,pellets.Length);
		Assert.All(pellets,p => Assert.Equal((50f,15f),(((Projectile)p).speed,((Projectile)p).damage)));
		Light flare=Scene.gun.transform.FindChild("flare").light;
		Time.Play(4);
		Assert.True(flare.enabled);
		Time.Play(2);
		Assert.False(flare.enabled);
		Time.Play(20);
		Scene.gun.Fire();
		Assert.Equal(6,Object.FindObjectsOfType(typeof(Projectile)).Length);
	}

	[Fact]
	public void ProjectileHurtsTheEnemyAndPushesThePartItHits()
	{
		Scene.Build();
		Scene.gun.numPellets=1;
		Scene.gun.spread=0;
		Transform body=Scene.Body(Scene.grawr);
		Scene.gun.transform.forward=body.position;
		Scene.gun.Fire();
		for(int i=0;i<20 && Killable(Scene.grawr).health==100;i++)
			Time.Play(1);
		Assert.Equal(85,Killable(Scene.grawr).health);
		Assert.Empty(Object.FindObjectsOfType(typeof(Projectile)));
		Assert.NotNull(body.GetComponent<BulletHit>());
		Time.Play(6);
		Assert.Null(body.GetComponent<BulletHit>());
		Assert.True(Vector3.Dot(body.rigidbody.velocity,body.position)>0);
	}

	[Fact]
	public void KillableHitsSendOnHitUntilHealthGoesBelowZeroThenTheEnemyDiesAndIsRemoved()
	{
		Scene.Build();
		Time.Play(1);
		Killable k=Killable(Scene.jug);
		AudioSource sound=Scene.Body(Scene.jug).audio;
		k.Hit(100,Vector3.forward);
		Assert.True(k.alive);
		Assert.Equal(Scene.jug.hitSound,sound.clip);
		Assert.Equal(0,Scene.player.frags);
		k.Hit(1,Vector3.forward);
		Assert.False(k.alive);
		Assert.Equal(Scene.jug.deathSound,sound.clip);
		Assert.Equal(1,Scene.player.frags);
		k.Hit(50,Vector3.forward);
		Assert.Equal(-1,k.health);
		Assert.Equal(1,Scene.player.frags);
		Time.Play(195);
		Assert.True(Scene.jug);
		Time.Play(10);
		Assert.False(Scene.jug);
	}

	[Fact]
	public void BitesComeOncePerAttackTimeAndAPlayerBelowZeroIsDead()
	{
		Scene.Build();
		// Beside the player, facing 90 degrees off and unable to turn, so it stays within reach.
		Scene.jug.transform.position=new Vector3(0,0,2);
		Scene.jug.turnForce=0;
		Scene.jug.damage=50;
		// The others are sent out of range, where they are removed.
		Scene.grawr.transform.position=new Vector3(100,0,0);
		Scene.octoeye.transform.position=new Vector3(100,0,0);
		Time.Play(1);
		Assert.Equal(50,Scene.player.health);
		Time.Play(48);
		Assert.Equal(50,Scene.player.health);
		Time.Play(5);
		Assert.Equal(0,Scene.player.health);
		Assert.False(Scene.player.dead);
		Time.Play(55);
		Assert.True(Scene.player.dead);
		Time.Play(100);
		Assert.Equal(-50,Scene.player.health);
	}

	[Fact]
	public void WithThePlayerDeadEnemiesHeadForTheWorldOrigin()
	{
		Scene.Build();
		Scene.player.transform.position=new Vector3(0,0,-30);
		Scene.player.Hit(101);
		float z=Scene.Body(Scene.octoeye).position.z;
		Time.Play(100);
		Assert.True(Scene.Body(Scene.octoeye).position.z>z+1);
	}

	[Fact]
	public void EnemiesCloseInAndAFloatingOneRisesToItsHeight()
	{
		Scene.Build();
		float jug=Distance(Scene.Body(Scene.jug)), octoeye=Distance(Scene.Body(Scene.octoeye));
		Transform arm=Scene.grawr.transform.FindChild("armL2");
		float grawr=Distance(arm);
		Time.Play(100);
		Assert.True(Distance(Scene.Body(Scene.jug))<jug-2);
		Assert.True(Distance(Scene.Body(Scene.octoeye))<octoeye-2);
		Assert.True(Distance(arm)<grawr-1);
		Time.Play(100);
		Assert.InRange(Scene.Body(Scene.octoeye).position.y,0.5f,1.1f);
	}

	[Fact]
	public void AnEnemyFacingAwayTurnsBeforeItMoves()
	{
		Scene.Build();
		Transform body=Scene.Body(Scene.jug);
		Vector3 start=body.position;
		Time.Play(5);
		Assert.Equal(start,body.position);
		Assert.NotEqual(0,body.rigidbody.angularVelocity.y);
	}

	[Fact]
	public void AnEnemyFartherThan40IsRemoved()
	{
		Scene.Build();
		Scene.grawr.transform.position=new Vector3(50,0,0);
		Time.Play(1);
		Assert.False(Scene.grawr);
		Assert.True(Scene.jug);
		// One spawned on a frame that runs no physics step gets Start and Update alone, and stays.
		Scene.Build();
		Scene.jug.SendMessage("Start");
		Scene.jug.SendMessage("Update");
		Time.Play(1);
		Assert.True(Scene.jug);
	}

	[Fact]
	public void GrawrsJawSwingsAndOpensOnDeath()
	{
		Scene.Build();
		Transform body=Scene.Body(Scene.grawr);
		float min=0, max=0;
		for(int i=0;i<40;i++)
		{
			Time.Play(1);
			min=System.Math.Min(min,body.hingeJoint.spring.targetPosition);
			max=System.Math.Max(max,body.hingeJoint.spring.targetPosition);
		}
		Assert.InRange(min,-20,-15);
		Assert.InRange(max,15,20);
		Killable(Scene.grawr).Die(Vector3.forward);
		Time.Play(1);
		Assert.True(body.FindChild("pieces").particleEmitter.emit);
		Assert.Equal(-60,body.hingeJoint.spring.targetPosition);
	}

	[Fact]
	public void JugsLegsSwingInPairsAboutTheirRestPose()
	{
		Scene.Build();
		Jug jug=Scene.jug;
		jug.leg1.localEulerAngles=new Vector3(0,30,0);
		Time.Play(3);
		Vector3 leg1=jug.leg1.localEulerAngles;
		Assert.Equal(30,leg1.y,3);
		Assert.InRange(Mathf.Abs(Mathf.DeltaAngle(0,leg1.z)),1,60);
		Assert.Equal(Mathf.DeltaAngle(0,leg1.z),Mathf.DeltaAngle(0,jug.leg4.localEulerAngles.z),3);
		Assert.Equal(jug.leg2.localEulerAngles.z,jug.leg3.localEulerAngles.z,3);
		Assert.NotEqual(jug.leg1.localEulerAngles.z,jug.leg2.localEulerAngles.z,1);
	}

	[Fact]
	public void OctoeyesEyeTurnsTowardThePlayer()
	{
		Scene.Build();
		Scene.player.transform.position=new Vector3(15,0,-15);
		// The body does not turn, so only the eye does.
		Scene.octoeye.turnForce=0;
		Transform eye=Scene.octoeye.eye;
		float before=Vector3.Angle(eye.forward,Scene.player.transform.position-eye.position);
		Time.Play(50);
		Assert.True(Vector3.Angle(eye.forward,Scene.player.transform.position-eye.position)<before-20);
	}

	[Fact]
	public void OnlyThePlayerPicksUpAMineral()
	{
		Scene.Build();
		Time.Play(1);
		Assert.Equal(1,Scene.player.minerals);
		Assert.False(Scene.mineral);
		Scene.Build();
		Scene.mineral.transform.position=Scene.Body(Scene.grawr).position;
		Time.Play(1);
		Assert.Equal(0,Scene.player.minerals);
		Assert.True(Scene.mineral);
	}

	[Fact]
	public void BodyPartTimerCountsDownToZeroAndStopsWhileIdleStays()
	{
		Scene.Build();
		BodyPart timed=Scene.Body(Scene.jug).gameObject.AddComponent<BodyPart>();
		BodyPart idle=Scene.Body(Scene.jug).gameObject.AddComponent<BodyPart>();
		timed.disableTimer=0.05f;
		Time.Play(10);
		Assert.InRange(timed.disableTimer,-0.02f,0);
		Assert.Equal(-1,idle.disableTimer);
	}
}
