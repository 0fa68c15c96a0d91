/*
 * Measures the pipe piece's edge, bottom and top from its renderer bounds in Start and passes them
 * to the PipeTrigger on attach on entry. Stay and exit forward the collider's name.
 */
using UnityEngine;

[System.Serializable]
public class pipe_assign : MonoBehaviour {
	
	public  GameObject attach;
	public string type;
	public PipeTrigger pipeval;
	public float tiltRatio = 1;
	public float myZ;
	public float myY;
	public float myW;
	public float myH;
	
	public virtual void Awake() {
		
		
		pipeval = (PipeTrigger)attach.GetComponent(typeof(PipeTrigger));
		
	}
	
	
	public virtual void Start() {
		
		// Types A and C are measured along z; others are measured along x.
		if( type == "A" || type == "C" ) {
			myZ = transform.position.z;
			myW = transform.GetComponent<Renderer>().bounds.size.z;
		} else {
			myZ = transform.position.x;
			myW = transform.GetComponent<Renderer>().bounds.size.x;
		}
		myY = transform.position.y;
		myH = transform.GetComponent<Renderer>().bounds.size.y;
		
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		
		// The edge is the low side of the bounds, or the high side for C and D. The top sits a
		// quarter height below the centre; e.g. y = 10 with height 4 gives bottom 8 and top 9.
		float edge = myZ - (myW/2);
		if(type == "C" || type == "D") 
			edge = myZ + (myW/2);
		
		float bottom = myY - (myH/2);
		float top = myY - (myH/4);
		
		pipeval.enter(type, top);
		pipeval.setPipeInfo(type, edge, bottom, tiltRatio);
		
	}
	
	
	public virtual void OnTriggerStay(Collider other) {
		
		
		pipeval.stay(other.name);
		
	}
	
	
	public virtual void OnTriggerExit(Collider other) {
		
		pipeval.exit(other.name);
		
	}
}
