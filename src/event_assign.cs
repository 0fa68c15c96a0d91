/*
 * On any trigger entry, sets one of uniswf's three total flags according to level 1 to 3; any
 * other level sets the timer's remainingSeconds to -1 instead.
 */
using UnityEngine;

[System.Serializable]
public class event_assign : MonoBehaviour {
	
	public  GameObject attach;
	public  GameObject subcam;
	public uniswf uniswfval;
	public timer timerval;
	public int level;
	
	
	public virtual void Awake() {
		
		
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		timerval = (timer)attach.GetComponent(typeof(timer));
		
		
	}
	
	public virtual void Update() {
		
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		if( level == 1)
			uniswfval.TotalTrigger1 = true;
		else if( level == 2)
			uniswfval.TotalTrigger2 = true;
		else if( level == 3)
			uniswfval.TotalTrigger3 = true;
		else
			timerval.remainingSeconds = -1;
		
	}
	
}
