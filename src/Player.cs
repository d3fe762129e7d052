using UnityEngine;

public class Player : MonoBehaviour {
	public float health=100;
	public bool dead=false;
	public int frags=0;
	public int minerals=0;

	public void Hit(int damage)
	{
		if(dead)return;
		health-=damage;
		// Judged as Killable judges its health: exactly zero still counts as alive.
		if(health<0)
			dead=true;
	}
	public void AddMinerals(int count)
	{
		minerals+=count;
	}
}
