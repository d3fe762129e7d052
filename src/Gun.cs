/*
 * Weapon that, on Fire, spawns a spread of projectiles from its tip, flashes a light and muzzle
 * particles, then waits reloadTime before firing again; Update fades the flash over 0.1 seconds.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
	public GameObject bullet;
	public AudioClip sndFire;
	public float reloadTime=1;
	public int numPellets=1;
	public float spread=0;
	public float bulletSpeed=50;
	public float damage=5;
	private Light flare;

	private Transform tip;
	private ParticleEmitter muzzle;
	private ParticleEmitter muzzle2;

	float reloadTimer=-1;
	float shootTimer=-1;

	void Awake()
	{
		tip=transform.FindChild("Weapon/Tip");
		flare=transform.FindChild("flare").light;
		muzzle=transform.FindChild("Weapon/muzzle").GetComponent<ParticleEmitter>();
		muzzle2=transform.FindChild("Weapon/muzzle2").GetComponent<ParticleEmitter>();
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(reloadTimer>=0)
			reloadTimer-=Time.deltaTime;
		shootTimer-=Time.deltaTime;
		// Intensity falls linearly from 1 to 0 as shootTimer runs down from 0.1; after that the
		// light is switched off.
		flare.intensity=shootTimer/0.1f;
		if(shootTimer<0)
			flare.enabled=false;
	}
	public void Fire()
	{
		if(reloadTimer>0)
			return;
		muzzle.Emit(30);
		muzzle2.Emit(30);
		reloadTimer=reloadTime;
		flare.enabled=true;
		flare.range=Random.Range(5f,20f);
		shootTimer=0.1f;
		for(int i=0;i<numPellets;i++)
		{
			// Random offset of up to spread degrees on each axis, applied on top of the tip's
			// rotation for each pellet.
			Vector3 sprd = Random.onUnitSphere*spread;
			Quaternion qr=tip.rotation * Quaternion.Euler(sprd);
			GameObject b = Instantiate(bullet,tip.position,qr)as GameObject;
			Projectile proj = b.GetComponent<Projectile>();
			proj.speed=bulletSpeed;
			proj.damage=damage;
		}
		AudioSource.PlayClipAtPoint(sndFire,tip.position,.25f);
	}
}
