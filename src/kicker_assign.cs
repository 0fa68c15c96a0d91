/*
 * Handles a kicker ramp. On entry it picks a tilt profile from the other collider's x and scores
 * any landing. While the skater stays, it tilts them by z position: a side tilt ramps up, holds
 * and ramps down, then a steep 28-degree lip tilt applies between stTil and edTil. Each tilt is
 * split into x and z parts by the skater's heading sr.
 */
using UnityEngine;

[System.Serializable]
public class kicker_assign : MonoBehaviour {
	
	public  GameObject attach;
	public  GameObject subcam;
	
	public int runTilt;
	public float stTil;
	public float edTil;
	public float span;
	
	public uniswf uniswfval;
	public skater skaterval;
	public score scoreval;
	
	public virtual void Awake() {
		
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		scoreval = (score)attach.GetComponent(typeof(score));
	}
	
	public virtual void Start() {
		
		
		
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		scoreval.flgMoreRail = false;
		
		// There are three lanes by x: below 108.7 gets runTilt 4, 108.7 up to 115.3 gets 8, and
		// from 115.3 gets 12, each with its own lip range.
		if( other.transform.position.x >= 108.7f && other.transform.position.x < 115.3f ) {
			
			runTilt = 8;
			stTil = 53.5f;
			edTil = 56.5f;
			
		} else if( other.transform.position.x >= 115.3f ) {
			
			runTilt = 12;
			stTil = 52.5f;
			edTil = 55.5f;
			
		} else {
			
			runTilt = 4;
			stTil = 55.2f;
			edTil = 56.5f;
			
		}
		
		// span is the lip length across which the tilt ramps to 28; e.g. the x ≥ 115.3 lane gives
		// 55.5 - 52.5 = 3.
		span = edTil - stTil;
		
		
		int landingScore;
		
		
		if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_RAIL || skaterval.flgPos == skaterval.POS_NO ) {
			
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
		}
		
		skaterval.returnTilt();
		skaterval.flgPos = skaterval.POS_GROUND;
		
	}
	
	public virtual void OnTriggerStay(Collider other) {
		
		
		int landingScore;
		
		
		// Stay-time landing works like the one on entry, but it sets flgPos to POS_BANK instead of
		// POS_GROUND.
		if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_NO ) {
			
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
				skaterval.flgPos = skaterval.POS_BANK;
				
			}
		}
		
		
		float z = skaterval.Trans.position.z;
		
		float rx=0;
		float rz=0;
		
		float along=0;
		float rampTilt=0; 
		
		
		// Ramps the tilt up over z 22..27, holds it over 27..43 and ramps down over 43..48; e.g. z
		// = 24.5 with runTilt 8 gives rampTilt = 8*(2.5/5) = 4. Cos and sin of the heading (sr-180,
		// in radians) split rampTilt into x and z.
		if( z >= 22 && z < 27 ) {
			
			along = z - 22;
			
			rampTilt = runTilt * (along/5);
			
			rx = rampTilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = rampTilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 27 && z < 43 ) {
			
			rx = runTilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = runTilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 43 && z < 48 ) {
			
			along = 48 - z;
			
			rampTilt = runTilt * (along/5);
			
			rx = rampTilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = rampTilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 48 && z < stTil || z < 25) {
			
			rx = 0;
			rz = 0;
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= stTil && z < edTil ) {
			
			// On the lip, tilt rises linearly to 28 across span and is applied negated; e.g. z =
			// 54 with stTil 52.5 and span 3 gives 28*(1.5/3) = 14.
			along = z - stTil;
			
			rampTilt = 28 * (along/span);
			
			rx = rampTilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = rampTilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(-rx,-rz);
			
		} else if( z >= edTil ) {
			
			rx = 28 * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = 28 * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(-rx,-rz);
		}
		
	}
	
	public virtual void OnTriggerExit(Collider other) {
		
		
		// Leaving keeps an ollie state; any other state becomes POS_NO.
		if( skaterval.flgPos != skaterval.POS_OLLIE )
			skaterval.flgPos = skaterval.POS_NO;
		
	}
}
