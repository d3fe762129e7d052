using UnityEngine;

public class Mineral : MonoBehaviour {
	public AudioClip pickupSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// Only the Player tag counts; other triggers pass through.
		if(other.gameObject.tag=="Player")
		{
			other.GetComponent<Player>().AddMinerals(1);
			AudioSource.PlayClipAtPoint(pickupSound,transform.position);
			// Destroyed right after pickup so the same mineral is never counted twice.
			Destroy(gameObject);
		}
	}
}
