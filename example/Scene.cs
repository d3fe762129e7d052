using UnityEngine;

/// <summary>
/// Builds in code what a scene would hold, the scripts' public fields set as Unity's inspector would.
/// </summary>
public static class Scene {
	public static Player player;
	public static Gun gun;
	public static Grawr grawr;
	public static Jug jug;
	public static Octoeye octoeye;
	public static Mineral mineral;

	public static void Build()
	{
		// Replaces the last scene, as loading a level does.
		foreach(Object o in Object.FindObjectsOfType(typeof(GameObject)))
			Object.DestroyImmediate(o);
		GameObject p=Part("Player",null,new Vector3(0,0,0),1);
		p.tag="Player";
		player=p.AddComponent<Player>();
		mineral=Part("Mineral",null,new Vector3(1.2f,0,0),0.5f).AddComponent<Mineral>();

		Transform g=Part("Gun",p.transform,new Vector3(0,0,0),0).transform;
		Transform weapon=Part("Weapon",g,new Vector3(0,0,0),0).transform;
		Part("Tip",weapon,new Vector3(0,0,1),0);
		Part("muzzle",weapon,new Vector3(0,0,1),0).AddComponent<ParticleEmitter>();
		Part("muzzle2",weapon,new Vector3(0,0,1),0).AddComponent<ParticleEmitter>();
		Part("flare",g,new Vector3(0,0,1),0).AddComponent<Light>();
		gun=g.gameObject.AddComponent<Gun>();
		gun.bullet=Part("Bullet",null,new Vector3(0,0,0),0.1f);
		gun.bullet.AddComponent<Projectile>();
		gun.bullet.SetActive(false);
		gun.numPellets=3;
		gun.spread=2;
		gun.damage=15;
		gun.reloadTime=0.5f;

		Transform body=Root("Grawr",new Vector3(-8,0,8));
		body.gameObject.AddComponent<HingeJoint>();
		Part("pieces",body,new Vector3(0,0,0),0).AddComponent<ParticleEmitter>();
		Limb("armL2",body.parent,new Vector3(-1,0,1));
		Limb("armR2",body.parent,new Vector3(1,0,1));
		grawr=Finish<Grawr>(body);

		body=Root("Jug",new Vector3(8,0,-4));
		// Jug walks along its body's x, where MoveTotarget pulls it.
		body.FindChild("director").localEulerAngles=new Vector3(0,90,0);
		jug=Finish<Jug>(body);
		jug.leg1=Part("leg1",body,new Vector3(1,-1,1),0).transform;
		jug.leg2=Part("leg2",body,new Vector3(1,-1,-1),0).transform;
		jug.leg3=Part("leg3",body,new Vector3(-1,-1,1),0).transform;
		jug.leg4=Part("leg4",body,new Vector3(-1,-1,-1),0).transform;

		body=Root("Octoeye",new Vector3(0,-2,-15));
		octoeye=Finish<Octoeye>(body);
		octoeye.eye=Part("eye",body,new Vector3(0,0.5f,0.5f),0).transform;
		octoeye.leg1=Limb("leg1",body.parent,new Vector3(1,-1,0));
		octoeye.leg2=Limb("leg2",body.parent,new Vector3(-1,-1,0));
		octoeye.leg3=Limb("leg3",body.parent,new Vector3(0,-1,1));
		octoeye.leg4=Limb("leg4",body.parent,new Vector3(0,-1,-1));
		octoeye.floatHeight=1;
		octoeye.floatForce=5000;
	}
	/// <summary>
	/// The enemy's body, the part that moves and is hit.
	/// </summary>
	public static Transform Body(Enemy e)
	{
		return e.transform.FindChild("body");
	}
	/// <summary>
	/// A GameObject at a local position under parent, with a sphere collider of the radius unless it is 0.
	/// </summary>
	static GameObject Part(string name,Transform parent,Vector3 pos,float radius)
	{
		GameObject g=new GameObject(name);
		g.transform.parent=parent;
		g.transform.localPosition=pos;
		if(radius>0)
			g.AddComponent<SphereCollider>().radius=radius;
		return g;
	}
	static Rigidbody Limb(string name,Transform parent,Vector3 pos)
	{
		Rigidbody r=Part(name,parent,pos,0.3f).AddComponent<Rigidbody>();
		r.mass=2;
		return r;
	}
	/// <summary>
	/// An enemy's root with Killable, and its body with a sound source and a director; returns the body.
	/// </summary>
	static Transform Root(string name,Vector3 pos)
	{
		GameObject root=Part(name,null,pos,0);
		root.AddComponent<Killable>();
		Rigidbody body=Limb("body",root.transform,new Vector3(0,0,0));
		body.gameObject.GetComponent<SphereCollider>().radius=1;
		body.mass=10;
		body.gameObject.AddComponent<AudioSource>();
		Part("director",body.transform,new Vector3(0,0,0),0);
		return body.transform;
	}
	static T Finish<T>(Transform body) where T : Enemy, new()
	{
		T e=body.parent.gameObject.AddComponent<T>();
		e.hitSound=new AudioClip { length=0.3f };
		e.deathSound=new AudioClip { length=1 };
		e.grawlSound=new AudioClip { length=0.5f };
		e.turnForce=10000;
		e.attackDist=3;
		return e;
	}
}
