/*
 * Handles the skater falling off the course. On entry it either starts a fallout animation with a
 * score penalty or respawns the skater at once. Update then watches the animation frame,
 * respawning at frame 31 and ending the sequence from frame 65. flgFallout and flgStand carry the
 * state between the trigger and Update.
 */
using UnityEngine;

[System.Serializable]
public class fall_assign : MonoBehaviour {
	
	public bool flgFallout;
	public bool flgStand;
	public int frm;
	
	public  GameObject attach;
	public  GameObject subcam;
	public uniswf uniswfval;
	public skater skaterval;
	public score scoreval;
	
	public virtual void Awake() {
		
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		scoreval = (score)attach.GetComponent(typeof(score));
	}
	
	public virtual void Start() {
		
		flgFallout = false;
		flgStand = false;
		frm = 1;
	}
	
	public virtual void Update() {
		
		
		if( flgFallout ) {
			
			frm = uniswfval.getFalloutFrame();
			
			// flgStand stops the respawn from repeating; once it is set, frames from 65 end the
			// fallout and clear both flags.
			if(frm >= 31 && !flgStand) 
				resetSkaterPos();
			else if( frm >= 65 ){
				
				uniswfval.endFallout();
				
				flgStand = flgFallout = false;
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		// Entries are ignored while a bundle is loading.
		if( uniswfval.flgOnLoadBundle )
			return ;
		
		// The penalty and animation happen only when getResultFrame returns 1; otherwise the
		// skater is respawned immediately.
		if( uniswfval.getResultFrame() == 1 ) {
			
				scoreval.addScore(-1);
			
			uniswfval.startFallout();
			flgFallout = true;
			flgStand = false;
			
		} else 
			resetSkaterPos();
		
	}
	
	
	public virtual void resetSkaterPos() {
		
		
		float myx = skaterval.Trans.position.x;
		float myz = skaterval.Trans.position.z;
		Vector3 pos = new Vector3(196.8f, 5.5f, 172.5f);
		
		// Picks one of four fixed spawn points by quadrant around x = 198, z = 198, so the default
		// set above is always overwritten.
		if( myx < 198 ) { //x가 198보다 작으면
			if( myz < 198 ) { //z가 198보다 작으면
				pos = new Vector3(172.6f, 5.5f, 171.5f);
			} else {
				pos = new Vector3(172.6f, 5.5f, 224.3f);
			}
		} else
			if( myz < 198 ) { //z가 198보다 작으면
				pos = new Vector3(221.3f, 5.5f, 171.5f);
			} else {
				pos = new Vector3(221.3f, 5.5f, 224.3f);
			}
		
		
		// Velocity and x/z tilt are cleared before the move so the skater arrives upright and
		// still.
		skaterval.Rigid.angularVelocity = Vector3.zero;
		skaterval.Rigid.velocity = Vector3.zero;
		
		
		var v3 = skaterval.Trans.eulerAngles;
		v3.z = 0;
		skaterval.Trans.eulerAngles = v3;
		
		v3 = skaterval.Trans.eulerAngles;
		v3.x = 0;
		skaterval.Trans.eulerAngles = v3;
		
		skaterval.Trans.position = pos;
		flgStand = true;
	}
	
}
