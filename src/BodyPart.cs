using UnityEngine;

public class BodyPart : MonoBehaviour {
	/// <summary>
	/// -1 means idle; nothing in this class restarts the timer.
	/// </summary>
	public float disableTimer = -1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void FixedUpdate()
	{
		// Counts down only while positive, so the -1 default never changes and a finished timer
		// stops at or just below zero.
		if(disableTimer>0) disableTimer-=Time.deltaTime;
	}
}
