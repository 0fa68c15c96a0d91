/*
 * Moves and turns the main camera each frame to follow the skater component on the same object.
 * Update first eases yaw toward a goal that depends on the skater's state, then eases pitch, then
 * places the camera a fixed distance from the skater along the chosen yaw. The distances change
 * while the subcam's uniswf reports a pause animation. setBonusOrientation snaps the camera in one
 * step, and later Update calls ease it back toward their own goal.
 */
using UnityEngine;

[System.Serializable]
public class skaterCamera : MonoBehaviour {
	
	/// <summary>
	/// Serves both as the yaw goal and as the yaw actually applied. The position code reads it even
	/// in frames where yaw easing is skipped, so in those frames it still holds an earlier frame's
	/// value.
	/// </summary>
	public float targetYaw;
	public float targetPitch;
	public float currentYaw;
	public float currentPitch;
	
	/// <summary>
	/// Set to a tenth of the remaining yaw difference, so the camera closes about 10% of the angle
	/// each frame.
	/// </summary>
	public float gap;
	public float pitchStep;
	
	/// <summary>
	/// These defaults are replaced in Start.
	/// </summary>
	public float distanceRatio = 1.5f;
	public float addHeight = 0.3f;
	
	public GameObject MainCamera;
	public GameObject subcam;
	
	public skater skaterval;
	public uniswf uniswfval;
	
	/// <summary>
	/// subcam must be assigned before Awake runs, because Update reads its uniswf component every
	/// frame.
	/// </summary>
	public void Awake()
	{
		skaterval = this.GetComponent<skater>();
		uniswfval = subcam.GetComponent<uniswf>();
	}

	public void Start () 
	{
		// Camera distance and height grow with ClothingShopMenu.ajustTop, scaled by 140 and 280
		// respectively.
		distanceRatio = 1.5f + ClothingShopMenu.ajustTop/140;
		addHeight= 0.3f + ClothingShopMenu.ajustTop/280;
	}
	
	// Update is called once per frame
	public void Update () 
	{
		//水平
		if( skaterval.flgPos != skaterval.POS_OLLIE && skaterval.flgPos != skaterval.POS_NO ){
			// Unity reports this angle in the range 0 to 360, which the wrap step below relies on.
			currentYaw = MainCamera.transform.rotation.eulerAngles.y;

			if( skaterval.flgPos == skaterval.POS_RAIL ){
				// On a rail the yaw snaps to an axis direction taken from the velocity, testing x
				// before z. If no component reaches a magnitude of 3, targetYaw keeps its previous
				// value.
				if( skaterval.Skater.GetComponent<Rigidbody>().velocity.x >= 3 ){
					targetYaw = 90;
				}else if( skaterval.Skater.GetComponent<Rigidbody>().velocity.x <= -3 ){
					targetYaw = 270;
				}else if( skaterval.Skater.GetComponent<Rigidbody>().velocity.z >= 3 ){
					targetYaw = 0;
				}else if( skaterval.Skater.GetComponent<Rigidbody>().velocity.z <= -3 ){
					targetYaw = 180;
				}
				
			}else{
				// Combined with the placement below, this puts the camera on the skater's forward
				// side, looking back at it.
				targetYaw = skaterval.Skater.transform.rotation.eulerAngles.y + 180;
			}
			
			
			//水平のズレ量を計算
			gap = (targetYaw - currentYaw) / 10;			
			//回転が近い方へ
			if( gap >= 18 ){
				// Wraps the step so the camera turns the short way. With current 350 and target
				// 10, gap is -34, which becomes 2, so the camera moves to 352.
				gap -= 36;
			}else if( gap <= -18 ){
				gap += 36;
			}
			//水平補正
			targetYaw = currentYaw + gap;
			
			Quaternion quat = MainCamera.transform.rotation;
			Vector3 euler = quat.eulerAngles;
			euler.y=targetYaw;			
			quat.eulerAngles = euler;
			MainCamera.transform.rotation = quat;
			
		}
		
		
		//垂直
		currentPitch = MainCamera.transform.rotation.eulerAngles.x;
		
		//オー＋リタは水平
		if( skaterval.flgPos == skaterval.POS_OLLIE ){
			// The camera tips down to 35 only while ollieing, falling, and result.x equals 10000.
			if( skaterval.Skater.GetComponent<Rigidbody>().velocity.y >= 0 || uniswfval.result.x != 10000 ){
				targetPitch = 5;
			}else{
				targetPitch = 35;
			}
		}else{
			targetPitch = 5;
		}
		if( targetPitch == 5 ){
			// Eases the pitch by a tenth of its distance from 5 each frame.
			pitchStep = (targetPitch - currentPitch) / 10;
		}else if( targetPitch == 35 ){
			// With current 20 the step is 1.5, clamped to 0.6, giving 20.6. At exactly 5 the step
			// is 0, so the pitch stays at 5.
			pitchStep = (currentPitch + 30 - targetPitch) / 10;
			if( pitchStep > 0 && pitchStep < 0.08f){
				pitchStep = 0.08f;
			}else if( pitchStep > 0.6f ){
				pitchStep = 0.6f;
			}
		}
			
		//垂直補正
		targetPitch = currentPitch + pitchStep;
		
		// A tilt above horizontal reads near 360, so values outside 5 to 35 leave the rotation
		// untouched.
		if( targetPitch >= 5 && targetPitch <= 35 ){		
			Quaternion quat = MainCamera.transform.rotation;
			Vector3 euler = quat.eulerAngles;
			euler.x=targetPitch;
			quat.eulerAngles = euler;
			MainCamera.transform.rotation = quat;
		}
		
		
		//カメラ座標
		if( uniswfval.flgPauseAnm == "" ){
			// Places the camera distanceRatio units back along its own yaw from the skater, at
			// skater height plus addHeight.
			float x = skaterval.Skater.transform.position.x - Mathf.Sin( targetYaw * Mathf.Deg2Rad ) * distanceRatio;
			Vector3 camPosX = MainCamera.transform.position;
			camPosX.x = x;
			MainCamera.transform.position = camPosX;
			
			float z = skaterval.Skater.transform.position.z - Mathf.Cos( targetYaw * Mathf.Deg2Rad ) * distanceRatio;
			Vector3 camPosZ = MainCamera.transform.position;
			camPosZ.z = z;
			MainCamera.transform.position = camPosZ;
			
			float h = skaterval.Skater.transform.position.y + addHeight;
			Vector3 camPosH = MainCamera.transform.position;
			camPosH.y = h;
			MainCamera.transform.position = camPosH;
		}else{
			//ポーズ時は近くてタメに
			float x = skaterval.Skater.transform.position.x - Mathf.Sin( targetYaw * Mathf.Deg2Rad ) * 1.2f;
			Vector3 camPosX = MainCamera.transform.position;
			camPosX.x = x;
			MainCamera.transform.position = camPosX;
			
			float z = skaterval.Skater.transform.position.z - Mathf.Cos( targetYaw * Mathf.Deg2Rad ) * 1.2f;
			Vector3 camPosZ = MainCamera.transform.position;
			camPosZ.z = z;
			MainCamera.transform.position = camPosZ;
			
			float h = skaterval.Skater.transform.position.y + 0.2f;
			Vector3 camPosH = MainCamera.transform.position;
			camPosH.y = h;
			MainCamera.transform.position = camPosH;
			
			//ポーズ時にオーリーの下向きを上向きに補正
			if(  uniswfval.flgPauseAnm == "sitting" || uniswfval.flgPauseAnm == "kick" || uniswfval.flgPauseAnm == "lie" || uniswfval.flgPauseAnm == "double" || uniswfval.flgPauseAnm == "monster" || uniswfval.flgPauseAnm == "longflip" || uniswfval.flgPauseAnm == "railrun" ){
				//カメラ上向き
				// These poses force a fixed 15 degree pitch, overriding the eased pitch from
				// earlier in this frame.
				Quaternion quat = MainCamera.transform.rotation;
				Vector3 euler = quat.eulerAngles;
				euler.x=15;
				quat.eulerAngles = euler;
				MainCamera.transform.rotation = quat;
			}
		}
				
	}
	
	//ボーナス開始時は最後のボードの後ろに
	public void setBonusOrientation(){
		//設定適用
		targetYaw = skaterval.Skater.transform.rotation.eulerAngles.y;
		// Uses the skater's own yaw without the extra 180, so the camera sits 1.2 units behind the
		// skater and looks along its heading. Pitch and height are not changed here.
		Quaternion quat = MainCamera.transform.rotation;
		Vector3 euler = quat.eulerAngles;
		euler.y=targetYaw;			
		quat.eulerAngles = euler;
		MainCamera.transform.rotation = quat;
					
		//カメラ座標
		float x = skaterval.Skater.transform.position.x - Mathf.Sin( targetYaw * Mathf.Deg2Rad ) * 1.2f;
		Vector3 camPosX = MainCamera.transform.position;
		camPosX.x = x;
		MainCamera.transform.position = camPosX;
		
		float z = skaterval.Skater.transform.position.z - Mathf.Cos( targetYaw * Mathf.Deg2Rad ) * 1.2f;
		Vector3 camPosZ = MainCamera.transform.position;
		camPosZ.z = z;
		MainCamera.transform.position = camPosZ;	
	}

}
