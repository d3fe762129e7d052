using UnityEngine;

public class Projectile : MonoBehaviour {
	public float speed=50;
	public float damage=5;

	void Update () {
		transform.position+=transform.forward*speed*Time.deltaTime;
	}
	void OnTriggerEnter(Collider other)
	{
		// Enemies hold Killable on their root and colliders on their parts; anything else is passed through.
		Killable killable=other.GetComponentInParent<Killable>();
		if(!killable)
			return;
		Vector3 dir=transform.forward;
		killable.Hit(damage,dir);
		// The hit part is pushed for 0.1 s, harder for more damage, at the point where it was hit.
		if(other.rigidbody)
			other.gameObject.AddComponent<BulletHit>().Init(0.1f,damage*100,dir,other.transform.InverseTransformPoint(transform.position));
		Destroy(gameObject);
	}
}
