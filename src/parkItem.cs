/*
 * A rotating pickup in a park level. It gets the mode and item view from the uniswf component on
 * subcam. It hides itself by moving to y -1000 in score attack, or when the current park's bonus
 * slot is already nonzero (19 for the garden, 23 for the upper park). When the object named
 * "Skater" touches it, it hides itself and records the item result, bonus and get box for that
 * park.
 */
using System;
using UnityEngine;

[Serializable]
public class parkItem : MonoBehaviour
{
	public float rot;

	public GameObject subcam;
	public uniswf uniswfval;
	public virtual void Awake ()
	{
		// subcam must be assigned before Awake, since Start and OnTriggerEnter both read
		// uniswfval.
		uniswfval = subcam.GetComponent<uniswf> ();
	}

	// Use this for initialization
	public virtual void Start ()
	{
		if (uniswfval.mode == "scoreattack") {
			transform.position = new Vector3(transform.position.x, -1000, transform.position.z);
		}	
		
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN && GameDataManager.gotBonus [19] != 0) {
			transform.position = new Vector3(transform.position.x, -1000, transform.position.z);
		}
		
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER && GameDataManager.gotBonus [23] != 0) {
			transform.position = new Vector3(transform.position.x, -1000, transform.position.z);
		}
	}

	// Update is called once per frame
	public virtual void Update ()
	{
		// Adds one degree per frame, not per second; once rot reaches 360 the next frame resets it
		// to 0.
		if (rot < 360) {
			rot += 1.00f;
		} else {
			rot = 0.0f;
		}
	
		transform.rotation = Quaternion.Euler (new Vector3 (transform.rotation.eulerAngles.x, rot, transform.rotation.eulerAngles.z));
	}

	public virtual void OnTriggerEnter (Collider other)
	{
		if (other.name != "Skater") {
			return;
		}
					
		this.GetComponent<Renderer> ().enabled = false;
		transform.position = new Vector3(transform.position.x, -1000, transform.position.z);
		
		// In any other park the item is still hidden, but nothing is recorded.
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN) {
			uniswfval.setItemResult (153);
			uniswfval.items_view.gotoAndStop (1);
			GameDataManager.setGotBonus (19);
			ClothingShopMenu.setDbGetBox (153);	
		
		} else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER) {
			uniswfval.setItemResult (155);
			uniswfval.items_view.gotoAndStop (1);
			GameDataManager.setGotBonus (23);
			ClothingShopMenu.setDbGetBox (155);	
		
		}
	}
	
}
