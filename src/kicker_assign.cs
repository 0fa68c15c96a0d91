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
		
		// The collider's x picks the lane, which sets the ramp tilt (4, 8 or 12) and the kick-up
		// band stTil..edTil.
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
		
		span = edTil - stTil;
		
		
		int num;
		
		
		// Same landing scoring as ground_assign, but it runs on every entry whatever the vertical
		// speed.
		if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_RAIL || skaterval.flgPos == skaterval.POS_NO ) {
			
			num = skaterval.randing("ground");
			
			
			if( scoreval.calFlg ) {
				
				if( skaterval.flgPos == skaterval.POS_OLLIE ) {
					if( scoreval.comboNum > 0 ) {
						scoreval.comboNum = scoreval.comboNum + 1;
						uniswfval.setCombination((int)scoreval.comboNum);
					}
				}
				
				scoreval.endAir();
				
				
				scoreval.addScore(num);
			}
		}
		
		skaterval.returnTilt();
		skaterval.flgPos = skaterval.POS_GROUND;
		
	}
	
	public virtual void OnTriggerStay(Collider other) {
		
		
		int num;
		
		
		if( skaterval.flgPos == skaterval.POS_OLLIE || skaterval.flgPos == skaterval.POS_NO ) {
			
			if( skaterval.Rigid.velocity.y < 3 && skaterval.Rigid.velocity.y > -3 ) {
				
				scoreval.flgMoreRail = false;
				
				num = skaterval.randing("ground");
				
				if( scoreval.calFlg ) {
					
					if( skaterval.flgPos == skaterval.POS_OLLIE ) {
						if( scoreval.comboNum > 0 ) {
							scoreval.comboNum = scoreval.comboNum + 1;
							uniswfval.setCombination((int)scoreval.comboNum);
						}
					}
					
					scoreval.endAir();
					
					scoreval.addScore(num);
				}
				
				// A landing caught while staying sets POS_BANK, unlike the enter case, which sets
				// POS_GROUND.
				skaterval.returnTilt();
				skaterval.flgPos = skaterval.POS_BANK;
				
			}
		}
		
		
		float z = skaterval.Trans.position.z;
		
		float rx=0;
		float rz=0;
		
		float a=0;
		float r=0; 
		
		
		// Ramps the tilt up over z 22..27, holds it over 27..43 and ramps down over 43..48; e.g. z
		// = 24.5 with runTilt 8 gives r = 8*(2.5/5) = 4. Cos and sin of the heading (sr-180, in
		// radians) split r into x and z.
		if( z >= 22 && z < 27 ) {
			
			a = z - 22;
			
			r = runTilt * (a/5);
			
			rx = r * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = r * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 27 && z < 43 ) {
			
			rx = runTilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = runTilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 43 && z < 48 ) {
			
			a = 48 - z;
			
			r = runTilt * (a/5);
			
			rx = r * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = r * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= 48 && z < stTil || z < 25) {
			
			rx = 0;
			rz = 0;
			
			skaterval.tilt(rx,rz);
			
		} else if( z >= stTil && z < edTil ) {
			
			a = z - stTil;
			
			r = 28 * (a/span);
			
			rx = r * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = r * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(-rx,-rz);
			
		} else if( z >= edTil ) {
			
			rx = 28 * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
			rz = 28 * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
			
			skaterval.tilt(-rx,-rz);
		}
		
	}
	
	public virtual void OnTriggerExit(Collider other) {
		
		
		// An ollie off the kicker keeps POS_OLLIE; any other exit sets POS_NO.
		if( skaterval.flgPos != skaterval.POS_OLLIE )
			skaterval.flgPos = skaterval.POS_NO;
		
	}
}
