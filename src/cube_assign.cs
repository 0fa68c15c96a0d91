/*
 * Spins a collectible cube about y. When the object named "Skater" touches it, it hides the cube,
 * counts it in score and shows the count through uniswf. It then plays the coin sound and moves
 * the cube out of play.
 */
using UnityEngine;

[System.Serializable]
public class cube_assign : MonoBehaviour {
	
	public float rot = 0;
	public int delayCnt;
	public int cube100;
	public int cube10;
	public int cube1;
	public  GameObject attach;
	public  GameObject subcam;
	public score scoreval;
	public uniswf uniswfval;
	public skater skaterval;
	public virtual void Awake() {
		
		
		scoreval = (score)attach.GetComponent(typeof(score));
		skaterval = (skater)attach.GetComponent(typeof(skater));
		uniswfval = (uniswf)subcam.GetComponent(typeof(uniswf));
		
		
	}
	
	public virtual void Start() {
		
	}
	
	public virtual void Update() {
		
		
		// rot climbs one degree per frame and wraps to 0 once it reaches 180.
		if(rot < 180) 
			rot += 1;
		else 
			rot = 0;
		Quaternion q = transform.rotation;
		Vector3 v3 = q.eulerAngles;
		v3.y = rot;
		q.eulerAngles = v3;
		transform.rotation = q;
	}
	
	public virtual void OnTriggerEnter(Collider other) {
		
		
		if(other.name != "Skater" )
			return ;
		
		GetComponent<Renderer>().enabled = false;
		
		scoreval.cubeCnt = scoreval.cubeCnt + 1;
		
		// The count is split into tens and ones; e.g. 23 gives cube100 = 2 and cube10 = 3, and
		// cube1 is always 0.
		if( scoreval.cubeCnt >= 10 ) {
			cube100 = (int)Mathf.Floor(scoreval.cubeCnt/10);
			cube10 = (int)Mathf.Floor(scoreval.cubeCnt%10);
		} else {
			cube100 = 0;
			cube10 = (int)Mathf.Floor(scoreval.cubeCnt);
		}
		cube1 = 0;
		
		uniswfval.setCube( cube100, cube10, cube1);
		
		skaterval.coinSound();
		
		Vector3 pos = transform.position;
		// Dropping to y = -100 takes the cube out of reach; reset only re-enables the renderer and
		// does not move it back.
		pos.y = -100;
		transform.position = pos;
		
	}
	
	
	public virtual void reset() {
		
		
		GetComponent<Renderer>().enabled = true;
		
		
	}
	
	
}
