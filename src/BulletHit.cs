/*
 * Pushes the object's rigidbody along dir each physics step until time runs out, then removes only
 * this component.
 */
using UnityEngine;

public class BulletHit : MonoBehaviour {
	private float time;
	private float force;
	private Vector3 dir;
	private Vector3 pos;

	public void Init(float _time, float _force, Vector3 _dir, Vector3 _pos)
	{
		time=_time;
		force=_force;
		dir=_dir;
		pos=_pos;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate()
	{
		if(rigidbody)
		{
			// pos is local, so TransformPoint keeps the push point on the moving body.
			rigidbody.AddForceAtPosition(dir*force*Time.deltaTime,transform.TransformPoint(pos));
		}
		time-=Time.deltaTime;
		if(time<0)
			Destroy(this);
	}
}
