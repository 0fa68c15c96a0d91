/*
 * Walks the player through tutorial phases. On entry, the trigger's rounded x and uniswf.tut_phase
 * together select the next step. Each step advances the phase and shows a window or an OK prompt.
 * Some steps also teleport the skater to the next section with a set heading.
 */
using UnityEngine;

[System.Serializable]
public class tutor_assign : MonoBehaviour {
	
	
	public float nowx;
	public int nowxr;
	
	public  GameObject attach;
	public  GameObject subcam;
	
	public uniswf uniswfval;
	public skater skaterval;
	
	
	public virtual void Awake() {
		
		
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		
	}
	
	public virtual void Start() {
		
		
		uniswfval.tut_phase = 0;
		
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		
		
		// nowx keeps a repeat entry at the same x from running a step twice; only a changed
		// position is read.
		if( nowx != transform.position.x ) {
			
			nowx = transform.position.x;
			nowxr = (int) Mathf.Round(nowx);
			
			// Each branch needs both the x and the current phase, so steps run only in order; e.g.
			// an x of 93.8 rounds to 94 and acts only in phase 0.
			if( nowxr == 94 && uniswfval.tut_phase == 0 ) {
				
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				uniswfval.putTutorWindow(2);
				
			} else if( nowxr == 53 && uniswfval.tut_phase == 1 ) {
				
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				uniswfval.putOK();
				
			} else if( nowxr == 49 && uniswfval.tut_phase == 2 ) {
				
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				
				// Teleport steps set the heading first, then the position.
				var v3 = skaterval.Trans.eulerAngles;
				v3.y = 180;
				skaterval.Trans.eulerAngles = v3;
				
				skaterval.Trans.position = new Vector3(45.35f, 10.8f, 49.3f);
				uniswfval.putTutorWindow(5);
				
			} else if( nowxr == 45 && uniswfval.tut_phase == 3 ) {
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				uniswfval.putOK();
				
			} else if( nowxr == 41 && uniswfval.tut_phase == 4 ) {
				
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				
				var v3 = skaterval.Trans.eulerAngles;
				v3.y = 110;
				skaterval.Trans.eulerAngles = v3;
				
				skaterval.Trans.position = new Vector3(37.62f, 7.43f, 88.61f);
				uniswfval.putTutorWindow(6);
				
			} else if( nowxr == 13 && uniswfval.tut_phase == 5 ) {
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				uniswfval.putOK();
				
			} else if( nowxr == 2 && uniswfval.tut_phase == 6 ) {
				
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				
				var v3 = skaterval.Trans.eulerAngles;
				v3.y = 344;
				skaterval.Trans.eulerAngles = v3;
				
				skaterval.Trans.position = new Vector3(2.51f, 7.03f, 80.14f);
				uniswfval.putTutorWindow(7);
				
			} else if( nowxr == 4 && uniswfval.tut_phase == 7 ) {
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				uniswfval.putOK();
				
			} else if( nowxr == 5 && uniswfval.tut_phase == 8 ) {
				
				// Phase 8 is the last step handled here, so later entries do nothing.
				uniswfval.tut_phase = uniswfval.tut_phase + 1;
				
				var v3 = skaterval.Trans.eulerAngles;
				v3.y = 358;
				skaterval.Trans.eulerAngles = v3;
				
				skaterval.Trans.position = new Vector3(5, 8.73f, 44.13f);
				uniswfval.putTutorWindow(8);
			}
		}
		
	}
	
	
	public virtual void OnTriggerStay(Collider other) {
		
	}
	
	
	public virtual void OnTriggerExit(Collider other) {
		
	}	
	
	
	public virtual void Update() {
		
	}
	
}
