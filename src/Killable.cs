using UnityEngine;

public class Killable : MonoBehaviour {
	public float health=100;
	public GameObject endEffect;
	public bool alive=true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void Hit(float damage,Vector3 dir)
	{
		if(!alive)return;
		health-=damage;
		// Every hit, including the fatal one, sends OnHit before OnDeath.
		SendMessage("OnHit");
		// Health of exactly zero still counts as alive; it has to go below zero.
		if(health<0)
		{
			Die(dir);
		}
	}
	public void Die(Vector3 dir)
	{
		alive=false;
		SendMessage("OnDeath",dir);
	}
}
