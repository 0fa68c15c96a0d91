/*
 * Turns the bank piece's own rotation into a tilt ratio and a type tag in Awake. It then forwards
 * each trigger enter, stay and exit to the BankTiltTrigger found on the attach object.
 */
using UnityEngine;

[System.Serializable]
public class bank_assign : MonoBehaviour {
	
	public  GameObject attach;
	public string type;
	public BankTiltTrigger bankval;
	public bool isStair;
    private float tiltRatio = 1.5F;
	
	public virtual void Awake() {
		
		bankval = (BankTiltTrigger)attach.GetComponent(typeof(BankTiltTrigger));
		
		// The ratio is the angle divided by 40, read from x or z depending on the letter; e.g.
		// type "A" at x = 340 gives (360-340)/40 = 0.5. Other letters keep 1.5. This runs before
		// the A/C swap below, so it uses the letter as it was set.
		if( type == "A")
			tiltRatio = (360-transform.rotation.eulerAngles.x)/40;
		else if( type == "B")
			tiltRatio = transform.rotation.eulerAngles.z/40;
		else if( type == "C")
			tiltRatio = transform.rotation.eulerAngles.x/40;
		else if( type == "D")
			tiltRatio = (360-transform.rotation.eulerAngles.z)/40;
		
		//모델이 좌우반전이 되어있는 상태
		if( type == "A")
			type = "C";
		else if( type == "C")
			type = "A";
		
		
		// Stair pieces get "_s" appended after the swap, so an "A" becomes "C_s".
		if( isStair )
			type = type + "_s";
	}
	
	
	public virtual void OnTriggerEnter(Collider other) {
		
		
		bankval.enter(type, tiltRatio, transform.position);
		
		
	}
	
	
	public virtual void OnTriggerStay(Collider other)  {
	
		
		bankval.stay();
		
	
		
	}
	
	
	public virtual void OnTriggerExit(Collider other)  {
	
		
			bankval.exit(transform.position);
			
	}
	
	
}
