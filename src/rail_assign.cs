/*
 * Locks the skater onto a rail. Start records the rail's fixed coordinate across its length. The
 * trigger calls RailTrigger to enter when the skater is in an ollie or within 0.4 of that line,
 * and keeps them on the rail while they stay.
 */
using UnityEngine;

[System.Serializable]
public class rail_assign : MonoBehaviour {
	
	public  GameObject attach;
	public float SpeedRatio;
	
	public RailTrigger railval;
	public skater skaterval;
	
	public float myX;
	public float myZ;
	public float myRotY;
	
	public float stayX;
	public float stayZ;
	public float span;
	
	public virtual void Awake() {
		
		
		railval = (RailTrigger)attach.GetComponent(typeof(RailTrigger));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		
	}
	
	
	public virtual void Start() {
		
		myX = transform.position.x;
		myZ = transform.position.z;
		
		myRotY = transform.rotation.eulerAngles.y;
		
		BoxCollider col = gameObject.GetComponent<BoxCollider>();
		
		stayX = myX;
		stayZ = myZ;
		
		// Rails turned near 0 or 180 degrees in y keep x and zero stayZ; others keep z. The zeroed
		// field marks which axis is fixed.
		if( myRotY >= 175 && myRotY <= 185 || myRotY >= 355 || myRotY <= 5 ) {
			stayZ = 0;
		} else {
			stayX = 0;
		}
		
		
		//PKF 에서는 박스가 rotation.z가 침범해 들어와 있어서 x와 z 중에랜덤하게 될 가능성이 있으니 재단해 준다
		if( Application.loadedLevelName == "parkF" ) {
			
			// Only rails whose x angle is exactly 90 or 270 get their axes swapped.
			if( transform.rotation.eulerAngles.x != 270 && transform.rotation.eulerAngles.x != 90) {
				
				return ;
			}
			
			if( stayX == 0 ) {
				stayZ = 0;
				stayX = myX;
			} else if ( stayZ == 0 ) {
				
				stayX = 0;
				stayZ = myZ;
			}
			
		}
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		
		
		if( skaterval.flgPos == skaterval.POS_OLLIE ) { //플래그가 오리라고 하면 강제 대입
			railval.railTriggerEnter(transform.position, stayZ);
		} else { //아니면 체크
			
			// span is the skater's offset from the fixed line; e.g. stayX = 50 with the skater at
			// x = 50.3 gives -0.3, which is inside ±0.4.
			if( stayZ == 0 )
				span = stayX - other.transform.position.x;
			else 
				span = stayZ - other.transform.position.z;
			
			if( span < 0.4F && span > -0.4 )
				railval.railTriggerEnter(transform.position, stayZ);
			
		}
		
	}
	
	
	public virtual void OnTriggerStay(Collider other) {
		
		
		// Until flgPos becomes POS_RAIL, stay keeps retrying the entry check.
		if( skaterval.flgPos != skaterval.POS_RAIL )
			OnTriggerEnter(other);
		else 
			railval.railTriggerStay(stayX, stayZ, SpeedRatio);
		
	}
	
	
	public virtual void OnTriggerExit(Collider other) {
		
		
		railval.railTriggerExit();
		
	}
	
}
