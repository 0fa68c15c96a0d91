/*
 * Lands the skater on flat ground. On entry, or while staying with small vertical speed, it scores
 * the landing through skater.randing, extends any air combo and sets flgPos to POS_GROUND; on exit
 * a ground state drops to POS_NO. The static flgGround is shared by every instance and tracks
 * contact.
 */
using UnityEngine;

[System.Serializable]
public class ground_assign : MonoBehaviour {
	
	public static bool flgGround;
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
	
	
	public virtual void OnTriggerEnter(Collider other) {
		
		
		// Entering while rising faster than 3 counts as passing through, not landing.
		if( skaterval.Rigid.velocity.y > 3)
			return ;
		
		flgGround = true;
		
		
		int landingScore;
		
		
		if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_RAIL || skaterval.flgPos == skaterval.POS_NO ) {
			
			skaterval.Anim.Stop();
			
			scoreval.flgMoreRail = false;
			
			landingScore = skaterval.randing("ground");
			
			// When calFlg is false, the landing score goes to the record total, and only in
			// downhill mode.
			if( scoreval.calFlg ) {
				
				// The combo grows only on a landing from an ollie while a combo is already
				// running.
				if( skaterval.flgPos == skaterval.POS_OLLIE ) {
					if( scoreval.comboNum > 0 ) {
						scoreval.comboNum = scoreval.comboNum + 1;
						uniswfval.setCombination((int)scoreval.comboNum);
					}
				}
				
				scoreval.endAir();
				
				
				scoreval.addScore(landingScore);
			} else {
				//개별점수게임 일경우
				if( uniswfval.mode == "downhill" ) {
					uniswfval.setRecordTotal(landingScore);
				}
			}
		} 
		
		skaterval.returnTilt();
		skaterval.flgPos = skaterval.POS_GROUND;
		
	}
	
	
	public virtual void OnTriggerStay(Collider other) {
		
		
		
		if( !flgGround )
			flgGround = true;
		
			// Stay catches landings missed on entry, and an idle animation in calFlg mode, but
			// only once vertical speed is within ±3.
			if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_NO || (scoreval.calFlg && skaterval.Anim["idle"].enabled)  )  {
				
				int landingScore;
				
				if( skaterval.Rigid.velocity.y < 3 && skaterval.Rigid.velocity.y > -3 ) {
					
					scoreval.flgMoreRail = false;
					
					landingScore = skaterval.randing("ground");
					
					if( scoreval.calFlg ) {
						
						if( skaterval.flgPos == skaterval.POS_OLLIE ) {
							if( scoreval.comboNum > 0 ) {
								scoreval.comboNum = scoreval.comboNum + 1;
								uniswfval.setCombination((int)scoreval.comboNum);
							}
						}
						
						scoreval.endAir();
						
						scoreval.addScore(landingScore);
					}
					
					skaterval.returnTilt();
					skaterval.flgPos = skaterval.POS_GROUND;
				}
			}
		
		
		// Off banks, leftover tilt is restored on each stay frame.
		if( skaterval.flgPos != skaterval.POS_BANK ) {
			
			float x = skaterval.Trans.rotation.eulerAngles.x;
			float z = skaterval.Trans.rotation.eulerAngles.z;
			
			//기울기가 0도범위이면 기울기를 원상복귀하지 않는다
			if( (x + z) <= 1 && (x + z) >= -1 )
				return ;
			
			skaterval.returnTilt();
		}
		
		
	}
	
	
	public virtual void OnTriggerExit(Collider other) {
		
		
		flgGround = false;
		
		if(skaterval.flgPos == skaterval.POS_GROUND)
			skaterval.flgPos = skaterval.POS_NO;
		
	}
}
