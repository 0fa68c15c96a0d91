/*
 * Handles the skater falling into water. Like fall handling, an entry either starts a water-out
 * animation with a penalty, a sound and an air state, or respawns directly, and Update follows the
 * animation frame. In "across" mode the timer is ended and the animation stopped instead of
 * respawning. Otherwise the skater is placed at a fixed point chosen by the zone of z and x where
 * they fell.
 */
using UnityEngine;

[System.Serializable]
public class water_assign : MonoBehaviour {
	
	public bool flgWaterout;
	public bool flgStand;
	public int frm;
	
	public  GameObject attach;
	public  GameObject subcam;
	public uniswf uniswfval;
	public skater skaterval;
	public score scoreval;
	public timer timerval;
	
	public virtual void Awake() {
		
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		scoreval = (score)attach.GetComponent(typeof(score));
		timerval = (timer)attach.GetComponent(typeof(timer));
	}
	
	public virtual void Start() {
		
		flgWaterout = false;
		flgStand = false;
		frm = 1;
	}
	
	public virtual void Update() {
		
		if( flgWaterout ) {
			
			frm = uniswfval.getWateroutFrame();
			
			// The first time frame 31 is reached it respawns or stops; from frame 60 it ends the
			// sequence and clears both flags.
			if(frm >= 31 && !flgStand) {
				
				if(uniswfval.mode == "across") 
					uniswfval.stopWaterout();
				else
					resetSkaterPos();
				
			} else if( frm >= 60 ){
				
				uniswfval.endWaterout();
				
				flgStand = flgWaterout = false;
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		if( uniswfval.flgOnLoadBundle )
			return ;
		
		// The fall counts only when getResultFrame is 1; the skater is then set to the air state
		// with the "air" clip.
		if( uniswfval.getResultFrame() == 1 ) {
			
			scoreval.addScore(-1);
			
			skaterval.playSoundWater();
			skaterval.flgPos = skaterval.POS_NO;
			skaterval.Anim.Stop();
			skaterval.Anim.Play("air");
			skaterval.flgAir = true;
			
			uniswfval.startWaterout();
			flgWaterout = true;
			flgStand = false;
			
			// In across mode, setting the timer to -1 ends the run along with the fall.
			if(uniswfval.mode == "across")
				timerval.remainingSeconds = -1;
			
		} else 
			resetSkaterPos();
		
	}
	
	
	public virtual void resetSkaterPos() {
		
		
		float myx = skaterval.Trans.position.x;
		float myz = skaterval.Trans.position.z;
		
		Vector3 pos = new Vector3(134, 1.7f, 142); //3구간에서 출발했을때를 대비해서 135~185 사이의 아무데로나 스타트
		
		// Zones are chosen by z at bounds 93, 135 and 185, then by x within each zone; e.g. x 70,
		// z 100 lands in zone 2's 65 to 94 band and respawns at (82, 1.7, 108).
		if( myz < 93 ) { //z가 93보다 작으면
			if( myx < 107 ) { //x가 107보다 작으면 왼쪽아래에 빠졌으므로 왼쪽아래구간으로 보낸다.
				pos = new Vector3(82, 1.7f, 76);
			} else {
				pos = new Vector3(129, 1.7f, 76);
			}
		} else if( myz >= 93 && myz < 135 ) { //z가 93보다 크고 135보다 작으면 2구간이므로
			
			if( myx < 30 ) { //왼쪽끝에 빠지면
				pos = new Vector3(15, 1.7f, 112);
			} else if( myx >= 30 && myx < 65 ) { //중간블럭 하단
				pos = new Vector3(42, 1.7f, 108);
			} else if( myx >= 65 && myx < 94 ) {
				pos = new Vector3(82, 1.7f, 108);
			} else if( myx >= 94 && myx < 123 ) {
				pos = new Vector3(112, 1.7f, 128);
			} else if( myx >= 123 ) {
				pos = new Vector3(131, 1.7f, 120);
			}
			
		} else if( myz >= 135 && myz < 185 ) { //z가 135보다 크고 185보다 작으면 3구간
			
			if( myx < 42 ) {
				pos = new Vector3(2, 1.7f, 160);
			} else if( myx >= 42 && myx < 89 ) {
				pos = new Vector3(75, 1.7f, 159);
			} else if( myx >= 89 && myx < 113 ) {
				pos = new Vector3(106, 1.7f, 160);
			} else if( myx >= 113 ) {
				pos = new Vector3(124, 1.7f, 143);
			}
			
		} else if( myz >= 185 ) { //4구간
			
			if( myx < 50 ) {
				pos = new Vector3(19, 5.6f, 165);
			} else if( myx >= 50 && myx < 125 ) {
				pos = new Vector3(108, 1.5f, 200);
			} else if( myx >= 125 ) {
				pos = new Vector3(142, 1.5f, 199);
			}
		}
		
		
		// Motion and x/z rotation are cleared before the skater is placed, so they arrive upright
		// and still.
		skaterval.Rigid.angularVelocity = Vector3.zero;
		skaterval.Rigid.velocity = Vector3.zero;
		
		
		
		var v3 = skaterval.Trans.eulerAngles;
		v3.z = 0;
		skaterval.Trans.eulerAngles = v3;
		
		v3 = skaterval.Trans.eulerAngles;
		v3.x = 0;
		skaterval.Trans.eulerAngles = v3;
		
		skaterval.Trans.position = pos;
		
		// flgStand keeps Update from respawning the skater again during the same animation.
		flgStand = true;
		
	}
	
}
