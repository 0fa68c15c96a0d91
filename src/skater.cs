/*
 * Drives the player's skateboarder in a Unity scene: it reads button triggers, moves a Rigidbody
 * with forces and direct velocity edits, and picks Animation clips and sounds. Input methods
 * (trg*) only record a pending action in flgTrg (ground) or flgTrgOllie (air), and Update runs the
 * matching move each frame until releaseTrg clears them. The skater's situation is held in flgPos
 * (ground, ollie, rail or none). Trigger callbacks and collision code elsewhere change it through
 * railEnter, railCommonStay, railExit and randing. On the first frame after loading, Update turns
 * the player's stored push, ollie and spin parameters into SPEED, OLLIE_HEIGHT, SPIN and the
 * limits derived from them, and places the skater at a spawn point for the chosen park. Score,
 * combo and trick flags are written into the score component as tricks happen.
 */
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// A MonoBehaviour that must sit on an object that also carries score, timer and loadAsset
/// components, and it expects scene objects named "Skater", "SkaterModel", "SE" and "MainCamera",
/// plus one tagged "Sparks".
/// </summary>
[System.Serializable]
public class skater : MonoBehaviour{
	
	public GameObject Skater;
	public GameObject SkaterModel;
	public GameObject Spark;
	public GameObject SoundObj;
	public oto_skate oto;
	public GameObject subcam;
	public Rigidbody Rigid;
	public Transform Trans;
	public Animation Anim;
	public uniswf uniswfval;
	public score scoreval;
	public timer timerval;
	public loadAsset loadAssetVal;
	
	
	/// <summary>
	/// Force magnitude applied by push; Awake sets it to 10, and Update uses that value to detect
	/// that the real value has not been computed yet.
	/// </summary>
	public float SPEED; //スケートボードの速さ
	public float SPEED_MIDDLE;
	public float SPEED_LOW;
	public float SPEED_MAX;
	public float OLLIE_HEIGHT; //オーリーの高さ
	public float SPIN; //スピンの度合い
	public float SPIN_MIN; //スピンの度合いの下
	public float spinOrigin;  //スピンの度合い（オリジナル）
	
	/// <summary>
	/// Starts at 1, the value of POS_GROUND; POS_NO is never assigned and so keeps the int default
	/// 0.
	/// </summary>
	public int flgPos = 1; // 装置とコントローラーの移動
	public int POS_NO;
	public int POS_GROUND = 1;
	public int POS_BANK = 2;
	public int POS_PIPE = 3;
	public int POS_RAIL = 4;
	public int POS_OLLIE = 5;
	
	/// <summary>
	/// flgPos value at the moment the last ollie began, passed to the score component.
	/// </summary>
	public int ollieFromPos;
	
	/// <summary>
	/// Cycles through trick clip numbers on each ollie; 0 means the last clip was "longflip".
	/// </summary>
	public int ollieNum; //ランダム用変数

	/// <summary>
	/// Horizontal and vertical speed magnitude, refreshed each Update after the clamp; the turn
	/// methods scale their sideways force by it.
	/// </summary>
	public float spd;
	public float sr;
	public float lowSR;
	/// <summary>
	/// Set once the airborne clip has been cross-faded after leaving a rail, so the fade is not
	/// restarted every frame.
	/// </summary>
	public bool flgAir;
	/// <summary>
	/// Braking offsets for the three spin axes during an ollie: S for yaw, F for flips, C for the
	/// model-only spin; reset to 0 at each ollie start.
	/// </summary>
	public float decelerateS;
	public float decelerateF;
	public float decelerateC;
	public int turnCnt;
	public float rotRat;
	public float addSpdR;
	public float addSpdL;
	public bool flgTurnL;
	public bool flgTurnR;
	public bool flgBrake;
	/// <summary>
	/// Rail pose chosen in railEnter: 1 rail, 2 tailpress, 3 nosepress, 4 sitting, 5 lie, 6
	/// railrun; railrun gets no sparks, no rail sound and no spin.
	/// </summary>
	public int railNum;
	/// <summary>
	/// Counts plain rails; with bonus 11 unlocked, every fifth one becomes the sitting pose.
	/// </summary>
	public int sitCount;
	/// <summary>
	/// Horizontal velocity captured on rail entry; the plus variants hold the same speed with
	/// anything beyond 8 compressed to a third.
	/// </summary>
	public float enterSpeedZ;
	public float enterSpeedX;
	public float enterSpeedZplus;
	public float enterSpeedXplus;
	/// <summary>
	/// Camera yaw captured at ollie start; air steering pushes sideways relative to it, not to the
	/// skater's current heading.
	/// </summary>
	public float enterPosY;
	public float enterSr;
	
	/// <summary>
	/// Pending ground action (TRIGGER_NO to TRIGGER_BACK); flgTrgOllie separately holds the pending
	/// air action, so one of each can be active together.
	/// </summary>
	public int flgTrg; //キーボードの移動を管理
	public int flgTrgOllie;
	public int preFlgTrg;
	public int preFlgTrgOllie;
	
	public Array logTimeAry = new Array();
  	public Array logPosAry = new Array();
  	public Array logRotAry = new Array();
  	public Array logSpdAry = new Array();
  	public Array logTrgTimeAry = new Array();
  	public Array logPushAry = new Array();
  	public Array logOllieAry = new Array();
	
	
	/// <summary>
	/// Ground triggers are numbered 0 to 6 and air triggers 101 to 109; the values are only
	/// assigned in Start.
	/// </summary>
	public int TRIGGER_NO;
	public int TRIGGER_PUSH;
	public int TRIGGER_PUSHLEFT;
	public int TRIGGER_PUSHRIGHT;
	public int TRIGGER_LEFT;
	public int TRIGGER_RIGHT;
	public int TRIGGER_BACK;
	public int TRIGGER_OLLIE;
	public int TRIGGER_OLLIELEFT;
	public int TRIGGER_OLLIERIGHT;
	public int TRIGGER_OLLIEFRONT;
	public int TRIGGER_OLLIEBACK;
	public int TRIGGER_OLLIEFRONTLEFT;
	public int TRIGGER_OLLIEFRONTRIGHT;
	public int TRIGGER_OLLIEBACKLEFT;
	public int TRIGGER_OLLIEBACKRIGHT;
	
	/// <summary>
	/// Scratch values for Update's alignment step: velocity heading, body yaw, and the rounded
	/// angle between them.
	/// </summary>
	public float velX;
	public float velZ;
	public float velOri;
	public float ori;
	public float sinOri;
	public float cosOri;
	public float gap;
	
	/// <summary>
	/// Short-spin landings counted for the long-push hint; randing sets it to -7 to delay the next
	/// hint.
	/// </summary>
	public int cntShortSpin;
	public int flgPushCnt;
	
	/// <summary>
	/// Number of rail triggers currently overlapping, capped at 2, so leaving one of two touching
	/// rails does not end the grind.
	/// </summary>
	public int railOverlapCnt;
	
	/// <summary>
	/// Progress of the ollie's upward boost in hundredths of a second; it gates the once-per-jump
	/// setup in ollie and is cleared on landing.
	/// </summary>
	public int ollieForceCnt;
	
	/// <summary>
	/// Force components from the last push; the Y part comes from the board's pitch and roll.
	/// </summary>
	public float addX;
	public float addZ;
	public float addY;
	public float addYx;
	public float addYz;
	
	
	/// <summary>
	/// Turn rate passed in by trgLeft or trgRight; ground turning rotates by this many degrees per
	/// 1/60 second.
	/// </summary>
	public float turnRatioByBtn;  //ボタンからの操作で左右に曲がる速さ（＞push()）
	
	/// <summary>
	/// Resolves component and scene-object references and sets the placeholder 10 values that
	/// Update waits to replace.
	/// </summary>
	public void Awake(){
		uniswfval = subcam.GetComponent<uniswf>();
		scoreval = GetComponent<score>();
		timerval = GetComponent<timer>();
		loadAssetVal = GetComponent<loadAsset>();
		Skater = GameObject.Find("Skater");
		SkaterModel = GameObject.Find("SkaterModel");
		Spark = GameObject.FindWithTag("Sparks");
		SoundObj = GameObject.Find("SE");
		oto = SoundObj.GetComponent( typeof(oto_skate) ) as oto_skate;
		
		Rigid = Skater.GetComponent<Rigidbody>();
		Trans = Skater.transform;
		Anim = SkaterModel.GetComponent<Animation>();
		
		// 10 is the marker Update's first-frame block checks for.
		SPEED = 10;
		OLLIE_HEIGHT = 10;
		SPIN = 10;
	}
	
	/// <summary>
	/// Assigns the trigger codes; sr is overwritten by Update every frame.
	/// </summary>
	public void Start(){
		Debug.Log("Skater.Start()");
		sr = 90;
		TRIGGER_NO = 0;
		TRIGGER_PUSH = 1;
		TRIGGER_PUSHLEFT = 2;
		TRIGGER_PUSHRIGHT = 3;
		TRIGGER_LEFT = 4;
		TRIGGER_RIGHT = 5;
		TRIGGER_BACK = 6;
		TRIGGER_OLLIE = 101;
		TRIGGER_OLLIELEFT = 102;
		TRIGGER_OLLIERIGHT = 103;
		TRIGGER_OLLIEFRONT = 104;
		TRIGGER_OLLIEBACK = 105;
		TRIGGER_OLLIEFRONTLEFT = 106;
		TRIGGER_OLLIEFRONTRIGHT = 107;
		TRIGGER_OLLIEBACKLEFT = 108;
		TRIGGER_OLLIEBACKRIGHT = 109;
		ollieForceCnt = 0;
	}
	
	/// <summary>
	/// Per-frame driver: either holds the skater in the air while a large park loads, or runs
	/// one-time setup, the speed clamp, pending ground and air actions, heading alignment and
	/// animation and sound upkeep, in that order.
	/// </summary>
	public void Update () {
		// For parks numbered at or above DESIDE_BIG, other than time attack, the skater is held at
		// height 10 until loadAssetVal reports the assets are loaded.
		if(ClothingShopMenu.desidePark>=ClothingShopMenu.DESIDE_BIG&&ClothingShopMenu.desidePark!=ClothingShopMenu.DESIDE_TIMEATTACK&&!loadAssetVal.IsLoaded){
			Vector3 waitPos = Trans.position;
			waitPos.y = 10;
			Trans.position = waitPos;
		}else{
			// Runs once: after 0.1 s, and only while SPEED still holds Awake's value.
			if(Time.time>0.1f && SPEED==10){		//初回のみ
				// Worked example with push, ollie and spin all 100: SPEED 500, OLLIE_HEIGHT 510,
				// SPIN 100/50+5 = 7, SPEED_MIDDLE 350, SPEED_MAX (450+120)/100 = 5.7, SPIN_MIN
				// 5.25.
				SPEED = GameDataManager.getCurrentParam("push") * 1.2f + 380;
				OLLIE_HEIGHT = GameDataManager.getCurrentParam("ollie") * 3.2f + 190;
				SPIN = GameDataManager.getCurrentParam("spin")/50 + 5;
				spinOrigin = GameDataManager.getCurrentParam("spin");
				
				SPEED_MIDDLE = SPEED * 0.7f;
				// SPEED_MAX is a velocity limit in units per second, so it is scaled down by 100
				// from the force-sized SPEED.
				SPEED_MAX = (SPEED * 0.9f + 120) / 100;
				SPIN_MIN = SPIN * 3 / 4;
		
		
				// スケーター位置初期化
				Vector3 pos = new Vector3(0, 0, 0);
				Vector3 ang = new Vector3(0, 0, 0);
				// Random.value spans 0 to 1 inclusive, so rounding gives 0 to 4 with 0 and 4 each
				// half as likely; mapping both to the first spawn gives all four spawns an equal
				// quarter.
				float newPos = Mathf.Round( Random.value * 4 );
				if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_TUTOR){
					pos = new Vector3(95.52f, 10.9f, 13.76f);
					ang = new Vector3(0, 100, 0);
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_SUNNY){
					if(newPos==0 || newPos==4){
						pos = new Vector3(64.8f, 4.4f, 17.4f);
						ang = new Vector3(0, 135, 0);
					}else if(newPos==1){
						pos = new Vector3(10.68f, 4.4f, 17.8f);
						ang = new Vector3(0, 225, 0);
					}else if(newPos==2){
						pos = new Vector3(10.68f, 4.4f, 74.11f);
						ang = new Vector3(0, 315, 0);
					}else if(newPos==3){
						pos = new Vector3(65.4f, 4.4f, 74.11f);
						ang = new Vector3(0, 45, 0);
					}	
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_NIGHT){
					if(newPos==0 || newPos==4){
						pos = new Vector3(49.46f, 4.16f, 4.54f);
						ang = new Vector3(0, 180, 0);
					}else if(newPos==1){
						pos = new Vector3(49.46f, 4.16f, 34.24f);
						ang = new Vector3(0, 0, 0);
					}else if(newPos==2){
						pos = new Vector3(7.85f, 4.16f, 55.55f);
						ang = new Vector3(0, 315, 0);
					}else if(newPos==3){
						pos = new Vector3(92.14f, 4.16f, 55.55f);
						ang = new Vector3(0, 45, 0);
					}	
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_BIG){
					if(newPos==0 || newPos==4){
						pos = new Vector3(77.44f, 0.6f, 19);
						ang = new Vector3(0, 180, 0);
					}else if(newPos==1){
						pos = new Vector3(27, 0.6f, 18);
						ang = new Vector3(0, 228, 0);
					}else if(newPos==2){
						pos = new Vector3(36, 0.6f, 99);
						ang = new Vector3(0, 0, 0);
					}else if(newPos==3){
						pos = new Vector3(108.6f, 0.6f, 110);
						ang = new Vector3(0, 22, 0);
					}
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_SEA){
					if(newPos==0 || newPos==4){
						pos = new Vector3(134, 1.5f, 142);
						ang = new Vector3(0, 90, 0);
					}else if(newPos==1){
						pos = new Vector3(108, 1.5f, 200);
						ang = new Vector3(0, 0, 0);
					}else if(newPos==2){
						pos = new Vector3(13, 1.5f, 108);
						ang = new Vector3(0, 180, 0);
					}else if(newPos==3){
						pos = new Vector3(13, 5.6f, 165);
						ang = new Vector3(0, 270, 0);
					}
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_STEEL){
					if(newPos==0 || newPos==4){
						pos = new Vector3(150, 1.3f, 70);
						ang = new Vector3(0, 135, 0);
					}else if(newPos==1){
						pos = new Vector3(140, 1.3f, 150);
						ang = new Vector3(0, 45, 0);
					}else if(newPos==2){
						pos = new Vector3(60, 1.3f, 150);
						ang = new Vector3(0, 315, 0);
					}else if(newPos==3){
						pos = new Vector3(60, 1.3f, 60);
						ang = new Vector3(0, 225, 0);
					}
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_GARDEN){
					// The garden park has two spawn points; values 2 and 3 reuse them, so each is
					// picked half the time.
					if(newPos==0 || newPos==4){
						pos = new Vector3(147, 26, 100);
						ang = new Vector3(0, 225, 0);
					}else if(newPos==1){
						pos = new Vector3(147, 26, 159);
						ang = new Vector3(0, 315, 0);
					}else if(newPos==2){
						pos = new Vector3(147, 26, 100);
						ang = new Vector3(0, 225, 0);
					}else if(newPos==3){
						pos = new Vector3(147, 26, 159);
						ang = new Vector3(0, 315, 0);
					}
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_UPPER){
					if(newPos==0 || newPos==4){
						pos = new Vector3(196.8f, 5.5f, 225);
						ang = new Vector3(0, 0, 0);
					}else if(newPos==1){
						pos = new Vector3(196.8f, 5.5f, 171);
						ang = new Vector3(0, 180, 0);
					}else if(newPos==2){
						pos = new Vector3(172, 5.5f, 198);
						ang = new Vector3(0, 270, 0);
					}else if(newPos==3){
						pos = new Vector3(222, 5.5f, 198);
						ang = new Vector3(0, 90, 0);
					}
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_TIMEATTACK){
					pos = new Vector3(87.201f, 31.563f, 69.1f);
					ang = new Vector3(0, 270, 0);
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_ACROSS){
					pos = new Vector3(66.88f, 0.55f, 141.991f);
					ang = new Vector3(0, 270, 0);
				}else if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_DOWNHILL){
					pos = new Vector3(214.1f, 1.3f, 93.8f);
					ang = new Vector3(0, 180, 0);
				}
				
				
				
				// Clears any input held before spawning, so no action carries over into the first
				// frame.
				flgTrgOllie = TRIGGER_NO;
				flgTrg = TRIGGER_NO;	// スケーター移動管理初期化
				flgPos = POS_GROUND;	// スケーター装置管理初期化
				// Stops any clip already playing, then zeroes motion so the teleport below starts
				// from rest.
				Anim.Stop(); //自動アニメ解除
				
				Rigid.angularVelocity = Vector3.zero;
				Rigid.velocity = Vector3.zero;
				
				if(ClothingShopMenu.desidePark!=null){
					Trans.position = pos;
					Trans.eulerAngles = ang;
				}
				turnRatioByBtn = 1f;
				if(ClothingShopMenu.desidePark != ClothingShopMenu.DESIDE_TIMEATTACK)	Anim.Play("start");//最初のアニメ
				else Anim.Play("idle");
			}
			
			// Angular velocity is cleared every frame, so the physics engine never tips or spins
			// the body; rotation changes only through code.
			Rigid.angularVelocity = Vector3.zero;
	        
	        // sr is the travel direction used for pushes and turn forces: 180 degrees from the
	        // root's yaw, so the board rolls toward the transform's back.
	        sr = Trans.rotation.eulerAngles.y + 180;
	        
	      	// Ollie and rail speeds are not clamped, so jumps and grinds can exceed SPEED_MAX.
	      	if(flgPos!=POS_OLLIE && flgPos!=POS_RAIL){	// 速度を制御することでスピードアップをキープ
				Rigid.velocity = Vector3.ClampMagnitude(Rigid.velocity, SPEED_MAX);
			}
			
			spd = Rigid.velocity.magnitude;
			
			/* 地上での移動管理 */
	    	if(flgTrg==TRIGGER_PUSH){
	    		// A push is applied only when the push clip is not playing, so a held button gives
	    		// one force per clip length.
	    		if(!Anim["push"].enabled && flgPos!=POS_NO) push(); //キックする
	    	}else if(flgTrg==TRIGGER_PUSHLEFT){
	            pushLeft();
	    	}else if(flgTrg==TRIGGER_PUSHRIGHT){
	            pushRight();
	    	}else if(flgTrg==TRIGGER_LEFT){
	            left();
	    	}else if(flgTrg==TRIGGER_RIGHT){
	            right();
	    	}else if(flgTrg==TRIGGER_BACK){
	            brake();
	    	}
	    	
	    	// Each air action calls ollie every frame while it is held; ollie does its one-time
	    	// setup only on the first call and then keeps adding lift.
	    	if(flgTrgOllie==TRIGGER_OLLIE){	//オーリー
	    		if(isCanOllie()==true)ollie();
	    	}else if(flgTrgOllie==TRIGGER_OLLIELEFT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinLeft();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIERIGHT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinRight();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEBACK){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinBack();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEFRONT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinFront();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEBACKRIGHT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinCokeRight();
	    			spinBack();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEBACKLEFT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinCokeLeft();
	    			spinBack();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEFRONTRIGHT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinCokeRight();
	    			spinFront();
	    		}
	    	}else if(flgTrgOllie==TRIGGER_OLLIEFRONTLEFT){
	    		if(isCanOllie()==true){
	    			ollie();
	    			spinCokeLeft();
	    			spinFront();
	    		}
	    	}
	    	
		
			// Heading upkeep runs only on the ground or on banks and pipes, not in the air or on a
			// rail.
			if(flgPos!=POS_OLLIE && flgPos!=POS_RAIL && flgPos!=POS_NO){	//ケーターの向きを進行方向に傾ける
				velX = Rigid.velocity.x;
	            velZ = Rigid.velocity.z;
	            // Atan2 gives -180 to 180; adding 180 moves it to 0 to 360 to match eulerAngles.y,
	            // except that an exact 0 (no horizontal motion) is left at 0.
	            velOri = Mathf.Atan2(velX, velZ)*180/Mathf.PI;// スケーターのベクトル方向
				if(velOri!=0)velOri+=180;
				ori = Trans.rotation.eulerAngles.y;// スケーターの回転方向
	            sinOri = Mathf.Sin(ori*Mathf.Deg2Rad);
	            cosOri = Mathf.Cos(ori*Mathf.Deg2Rad);
	            // A gap near 90 or 270 means the board is sliding sideways.
	            gap = Mathf.Abs(Mathf.Round(velOri - ori));// ベクトルと回転方向の誤差角度
	            // Skid damping: below 2 units per second on both axes nothing happens; otherwise
	            // horizontal velocity is divided by 1.2, 1.05, 1.015 or 1.005 per frame as the gap
	            // moves away from sideways, e.g. gap 95 gives /1.2 and gap 30 gives /1.005.
	            if(Mathf.Abs(velX)>2 || Mathf.Abs(velZ)>2){
		            if((gap>80 && gap<100) || (gap>260 && gap<280)){
		            	Rigid.velocity = new Vector3(velX/1.2f, Rigid.velocity.y, velZ/1.2f);
		            }else if((gap>60 && gap<120) || (gap>240 && gap<300)){
		            	Rigid.velocity = new Vector3(velX/1.05f, Rigid.velocity.y, velZ/1.05f);
		            }else if((gap>40 && gap<140) || (gap>220 && gap<320)){
		            	Rigid.velocity = new Vector3(velX/1.015f, Rigid.velocity.y, velZ/1.015f);
		            }else if((gap>20 && gap<160) || (gap>200 && gap<340)){
		            	Rigid.velocity = new Vector3(velX/1.005f, Rigid.velocity.y, velZ/1.005f);
		            }
	            }
	            
	            // Along the dominant axis, if the velocity points the same way as the root's
	            // forward, the board is rolling backward relative to sr. The root is turned 180 so
	            // sr again matches travel, and the model's x scale toggles between 1 and -1; later
	            // turn clips read that sign to swap left and right names.
	            if(Mathf.Abs(velX)>Mathf.Abs(velZ)){
	            	// The 0.5 and 3 thresholds stop the flip from triggering near perpendicular
	            	// headings or at low speed.
	            	if(sinOri>0.5f && velX>3 || sinOri<-0.5f && velX<-3){
			            Vector3 flipScale = SkaterModel.transform.localScale;
			            if(flipScale.x==1){
			            	flipScale.x = -1;
			            }else{
			            	flipScale.x = 1;
			            }
			            SkaterModel.transform.localScale = flipScale;
			            Trans.Rotate(0, 180, 0);
	                }
	            }else if(Mathf.Abs(velX)<Mathf.Abs(velZ)){
	            	if(cosOri>0.5f && velZ>3 || cosOri<-0.5f && velZ<-3){
			            Vector3 flipScale = SkaterModel.transform.localScale;
			            if(flipScale.x==1){
			            	flipScale.x = -1;
			            }else{
			            	flipScale.x = 1;
			            }
			            SkaterModel.transform.localScale = flipScale;
			            Trans.Rotate(0, 180, 0);
	                }
	            }
	            
	        }
	        
	       // After leaving a rail (POS_NO), one cross-fade to "air" (if a push was playing) or
	       // "railair" is started, guarded by flgAir.
	       if(flgPos==POS_NO && !flgAir){		//アニメの更新
		        if(Anim.IsPlaying("push")) Anim.CrossFade("air", 0.5f);
		        else Anim.CrossFade("railair", 0.5f);
				flgAir = true;
	       }else{
		        if(flgPos!=POS_NO)flgAir = false;
		        // Idle is only faded in when nothing plays and no turn, brake, start clip or air
		        // state is active.
		        if(!Anim.isPlaying && !flgAir && flgPos!=POS_OLLIE && flgPos!=POS_RAIL && !flgTurnL && !flgTurnR && !flgBrake && !Anim["start"].enabled)Anim.CrossFade("idle", 0.1f);
	
		        // A rail pose clip still active once the skater is back on the ground is cut off
		        // and replaced by idle.
		        if(Anim["rail"].enabled || Anim["tailpress"].enabled ||  Anim["nosepress"].enabled || Anim["sitting"].enabled || Anim["lie"].enabled){
		        	if(flgPos==POS_GROUND){
		        		Anim.Stop();
		        		Anim.Play("idle");
		        	}
		        }
		        
		        // Turn and brake "out" clips play only after the current clip ends and the button
		        // is no longer held; the mirrored model uses the opposite-side clip.
		        if(!Anim.isPlaying){
		        	if(flgTrg != TRIGGER_LEFT && flgTurnL){
		        		flgTurnL = false;
	                	if(flgPos!=POS_OLLIE && flgPos!=POS_NO){
		                	if(SkaterModel.transform.localScale.x==1)Anim.Play("turnleftout");
		                	else Anim.Play("turnrightout");
		                }
		        	}
		        	if(flgTrg != TRIGGER_RIGHT && flgTurnR){
		        		flgTurnR = false;
		        		if(flgPos!=POS_OLLIE && flgPos!=POS_NO){
		                	if(SkaterModel.transform.localScale.x==1)Anim.Play("turnrightout");
		                	else Anim.Play("turnleftout");
		                }
		        	}
		        	if(flgTrg != TRIGGER_BACK && flgBrake && flgPos!=POS_NO){
		        		flgBrake = false;
		        		if(flgPos!=POS_OLLIE)Anim.Play("stopout");
		        	}
		        }
		        
		        // Air steering budgets are reset whenever not in an ollie, so each jump starts
		        // with the full budget in left and right.
		        if(flgPos!=POS_OLLIE) if(addSpdR!=0 || addSpdL!=0){
		        	addSpdR = 0;
		        	addSpdL = 0;
		        }
		        
				// Sparks and the rail scrape sound are switched off whenever the skater is not on
				// a rail; the scrape is started here only for the railrun pose when sound is not
				// muted.
				if(flgPos!=POS_RAIL) if(Spark.GetComponent<ParticleEmitter>().emit==true)Spark.GetComponent<ParticleEmitter>().emit = false;	//スパークエフェクト
				
				if(flgPos!=POS_RAIL && oto.flgRailPlay==true){	//擦られる音
		        	oto.stopSound();
		        }else if(flgPos==POS_RAIL && !oto.flgRailPlay && !uniswfval.flgSeMute && Anim["railrun"].enabled){
		        	oto.playRail();
		        }
	       }
		}
	}
	
	// 操作ボタン別メソッドたち
	
	public void trgPush(){
		// Ground triggers are latched only when flgTrg is TRIGGER_NO, so a new action waits until
		// releaseTrg or a toggle clears the current one; all are refused during the tumble clip.
		if(flgTrg != TRIGGER_PUSH){	// キック
			if(flgPos==POS_OLLIE || flgPos==POS_NO || flgPos==POS_RAIL) return;
			if(Anim["tumble"].enabled) return;
			
			if(flgTrg==TRIGGER_NO) flgTrg = TRIGGER_PUSH;
	    }
	}
	/// <summary>
	/// Unlike a plain push, a side push may start in the air or on a rail, where Update's pushLeft
	/// still skips the kick.
	/// </summary>
	public void trgPushLeft(float turnRatio){
		if(flgTrg != TRIGGER_PUSHLEFT){	// 左キック
			if(flgPos==POS_NO) return;
			if(Anim["tumble"].enabled) return;
			
			if(flgTrg==TRIGGER_NO){
				flgTrg = TRIGGER_PUSHLEFT;
	            if(flgTurnL)flgTurnL = false;
	            if(flgTurnR)flgTurnR = false;
	            // Pushing while turning uses a third of the requested turn rate, and any turn
	            // animation state is cleared.
	            rotRat = turnRatio/3;	//回転割合
	        }
	    } 
	}
	public void trgPushRight(float turnRatio){
	    if(flgTrg != TRIGGER_PUSHRIGHT){	// 右キック
	    	if(flgPos==POS_NO) return;
			if(Anim["tumble"].enabled) return;
			
			if(flgTrg==TRIGGER_NO){
				flgTrg = TRIGGER_PUSHRIGHT;
				if(flgTurnL)flgTurnL = false;
				if(flgTurnR)flgTurnR = false;
				rotRat = turnRatio/3;
			}
	    }
	}
	
	/// <summary>
	/// Pressing left while left is already pending clears it, acting as a toggle; trgRight, by
	/// contrast, leaves flgTrg unchanged when it already holds TRIGGER_RIGHT.
	/// </summary>
	public void trgLeft(float turnRatio){
		if(Anim["tumble"].enabled) return;
		if(flgTrg != TRIGGER_LEFT){	// 左
			if(flgPos==POS_NO) return;
			
			if(flgTrg==TRIGGER_NO){
				flgTrg = TRIGGER_LEFT;
				turnRatioByBtn = turnRatio;
			}
	    }else{
	    	flgTrg = TRIGGER_NO;
	    }
	}
	
	public void trgRight(float turnRatio){
		if(Anim["tumble"].enabled) return;
		if(flgTrg != TRIGGER_RIGHT){	// 右
			if(flgPos==POS_NO) return;
	        if(flgTrg==TRIGGER_NO){
	        	flgTrg = TRIGGER_RIGHT;
	       		turnRatioByBtn = turnRatio;
	        }
	    }
	}
	
	public void trgBack(){
	    if(flgTrg != TRIGGER_BACK){	// ブレーキ
	    	if(flgPos==POS_OLLIE || flgPos==POS_NO || flgPos==POS_RAIL) return;
	    	if(Anim["tumble"].enabled) return;
	    	
	    	if(flgTrg==TRIGGER_NO) flgTrg = TRIGGER_BACK;
	    }
	}
	
	/// <summary>
	/// Clears both pending actions; randing calls it on each landing.
	/// </summary>
	public void releaseTrg(){
		flgTrg = TRIGGER_NO;
		flgTrgOllie = TRIGGER_NO;
	}
	
	/// <summary>
	/// An ollie is allowed from any state except POS_NO, and not while the landing clip "rand" is
	/// playing.
	/// </summary>
	public bool isCanOllie(){
		return flgPos!=POS_NO && !Anim["rand"].enabled;
	}
	
	/// <summary>
	/// Air triggers toggle: calling the same one twice clears it. This plain ollie does not check
	/// flgPos, but the directional ones below are ignored in POS_NO.
	/// </summary>
	public void trgOllie(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIE){	//通常オーリー
	    	flgTrgOllie = TRIGGER_OLLIE;
	    }else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieLeft(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIELEFT){	//左回転
	    	if(flgPos!=POS_NO) flgTrgOllie = TRIGGER_OLLIELEFT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieRight(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIERIGHT){	//右回転
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIERIGHT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieFront(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEFRONT){	//前回し
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEFRONT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieBack(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEBACK){	//後回し
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEBACK;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieFrontLeft(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEFRONTLEFT){	//前回転左回転
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEFRONTLEFT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieBackLeft(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEBACKLEFT){	//後回転左回転
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEBACKLEFT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieFrontRight(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEFRONTRIGHT){	//前回転右回転
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEFRONTRIGHT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	public void trgOllieBackRight(){
	    if(Anim["tumble"].enabled) return;
	    if(flgTrgOllie != TRIGGER_OLLIEBACKRIGHT){	//後回転右回転
	    	if(flgPos!=POS_NO)flgTrgOllie = TRIGGER_OLLIEBACKRIGHT;
	    } else flgTrgOllie = TRIGGER_NO;
	}
	
	


	
	// メソッドたち
	
	public void push(){		//キックする
		// Kick force points along sr. The board's pitch and roll send part of SPEED upward (addY),
		// and the same amounts are taken from the X and Z parts. When flat, the force is SPEED
		// along sr with no vertical part.
		if(flgPos==POS_NO) return;
		Anim.Play("push");
		
		//速度を超えない範囲で進む方向にパワーを加える
		
		if(spd<SPEED_MAX){
	        //法線ベクトル方向も加算
			addYx = Mathf.Sin(Trans.rotation.eulerAngles.x*Mathf.Deg2Rad) * SPEED;
			// Force is added only below SPEED_MAX, and Update's clamp caps the result anyway.
			addYz = Mathf.Sin(Trans.rotation.eulerAngles.z*Mathf.Deg2Rad) * SPEED;
			addY = addYx + addYz;
			addX = Mathf.Sin(sr*Mathf.Deg2Rad) * SPEED - addYx;
			addZ = Mathf.Cos(sr*Mathf.Deg2Rad) * SPEED - addYz;
			Rigid.AddForce(addX,addY,addZ);
	    }
	}
	
	/// <summary>
	/// Weaker kick for side pushes: SPEED_MIDDLE along sr bent by rotRat*10 degrees toward the push
	/// side, e.g. rotRat 1 bends it by 10 degrees.
	/// </summary>
	public void pushLow(){	//キックする
		if(flgPos==POS_NO) return;
		Anim.Play("push");
		if(spd<SPEED_MAX){
	        //法線ベクトル方向も加算
			addY = Mathf.Sin(Trans.rotation.eulerAngles.x*Mathf.Deg2Rad) * SPEED_MIDDLE + Mathf.Sin(Trans.rotation.eulerAngles.z*Mathf.Deg2Rad) * SPEED_MIDDLE;
			lowSR = sr;
			if(flgTrg==TRIGGER_PUSHRIGHT)lowSR = sr + rotRat*10;
			else if(flgTrg==TRIGGER_PUSHLEFT)lowSR = sr - rotRat*10;
			var dirSin = Mathf.Sin(lowSR*Mathf.Deg2Rad);	//計算時間削減
			var dirCos = Mathf.Cos(lowSR*Mathf.Deg2Rad);
			Rigid.AddForce(dirSin*SPEED_MIDDLE,addY,dirCos*SPEED_MIDDLE);
	    }
	}
	
	/// <summary>
	/// In the TYPE_PRO button layout the side push also turns the skater each frame; the kick
	/// itself is skipped in the air, on a rail, or while the push clip plays.
	/// </summary>
	public void pushRight(){	//右方向にキックする
		if(GameDataManager.btnType==uniswfval.TYPE_PRO) right();	//プロ仕様は回転させる
		if(!Anim["push"].enabled)if(flgPos!=POS_OLLIE && flgPos!=POS_RAIL)pushLow();
	}
	
	public void pushLeft(){	//左方向にキックする
		if(GameDataManager.btnType==uniswfval.TYPE_PRO) left();	//プロ仕様は回転させる
		if(!Anim["push"].enabled)if(flgPos!=POS_OLLIE && flgPos!=POS_RAIL)pushLow();
	}
	
	/// <summary>
	/// Right turn with three behaviours chosen by flgPos: a limited sideways shove in the air, a
	/// yaw spin on a rail, and a yaw turn plus sideways force on the ground.
	/// </summary>
	public void right(){		//右回転旋回
		if(flgPos==POS_NO) return;
		if(flgPos==POS_OLLIE){		//回転制限
			int max = 500;
			// Air steering pushes 40 units to the right of the camera yaw captured at takeoff,
			// halved to 20 while side-pushing.
			float sideX = Mathf.Sin((enterSr + 90)*Mathf.Deg2Rad)*40;
			float sideZ = Mathf.Cos((enterSr + 90)*Mathf.Deg2Rad)*40;
			if(flgTrg==TRIGGER_PUSHRIGHT){
				sideX *= 0.5f;
				sideZ *= 0.5f;
				max = 250;
			}
			// The budget is checked before adding, so with max 500 the shove is applied 13 times
			// (0, 40 … 480) and stops at 520; with the halved values it also stops after 13 calls,
			// at 260.
			if(addSpdR<max){
				addSpdR += Mathf.Sqrt(Mathf.Pow(sideX,2) + Mathf.Pow(sideZ,2));
				// Steering right eats into any left budget already used.
				if(addSpdL > 0) addSpdL -= addSpdR;
				else addSpdL = 0;
				Rigid.AddForce(sideX,0,sideZ);
			}
		}else if(flgPos==POS_RAIL){
			// On a rail the skater spins by the raw spin parameter in degrees per second and earns
			// SPIN rail points per frame; the railrun pose cannot spin.
			if(railNum!=6){
				Trans.Rotate(0, Time.deltaTime*spinOrigin, 0); //回転
				scoreval.railPoint = scoreval.railPoint + SPIN;
			}
		}else{
			// Turn clips and turnRatioByBtn apply only to a plain turn; during a side push rotRat
			// keeps the third set by trgPushRight.
			if(flgTrg != TRIGGER_PUSHRIGHT){
				rotRat = turnRatioByBtn;
				if(!flgTurnR && !Anim["start"].enabled){
					if(SkaterModel.transform.localScale.x==1)Anim.Play("turnrightin");
					else Anim.Play("turnleftin");
				}
				flgTurnR = true;
			}
			
			//回転、スケーター移動
			Trans.Rotate(0, rotRat*Time.deltaTime*60, 0);
			// Sideways force is proportional to current speed (3×spd, or 2×spd while pushing), so
			// a stopped skater only rotates in place.
			if(flgTrg != TRIGGER_PUSHRIGHT)Rigid.AddForce(Mathf.Sin((sr+90)*Mathf.Deg2Rad)*spd*3,0,Mathf.Cos((sr+90)*Mathf.Deg2Rad)*spd*3);
			else Rigid.AddForce(Mathf.Sin((sr+90)*Mathf.Deg2Rad)*spd*2,0,Mathf.Cos((sr+90)*Mathf.Deg2Rad)*spd*2);
		}
	}
	
	/// <summary>
	/// Mirror of right with negative angles and offsets; see right for the budget numbers.
	/// </summary>
	public void left(){		//左回転旋回
		if(flgPos==POS_NO) return;
		if(flgPos==POS_OLLIE){		//回転制限
			int max = 500;
			float sideX = Mathf.Sin((enterSr - 90)*Mathf.Deg2Rad)*40;
			float sideZ = Mathf.Cos((enterSr - 90)*Mathf.Deg2Rad)*40;
			if(flgTrg==TRIGGER_PUSHLEFT){
				sideX *= 0.5f;
				sideZ *= 0.5f;
				max = 250;
			}
			if(addSpdL<max){
				addSpdL += Mathf.Sqrt(Mathf.Pow(sideX,2) + Mathf.Pow(sideZ,2));
				if(addSpdR > 0) addSpdR -= addSpdL;
				else addSpdR = 0;
				Rigid.AddForce(sideX,0,sideZ);
			}
		}else if(flgPos==POS_RAIL){
			if(railNum!=6){
				Trans.Rotate(0, -Time.deltaTime*spinOrigin, 0); //回転
				scoreval.railPoint = scoreval.railPoint + SPIN;
			}
		}else{
			if(flgTrg != TRIGGER_PUSHLEFT){
				rotRat = turnRatioByBtn;
				if(!flgTurnL && !Anim["start"].enabled){
					if(SkaterModel.transform.localScale.x==1)Anim.Play("turnleftin");
					else Anim.Play("turnrightin");
				}
				flgTurnL = true;
			}
			
			//回転、スケーター移動
			Trans.Rotate(0, -rotRat*Time.deltaTime*60, 0);
			if(flgTrg != TRIGGER_PUSHLEFT)Rigid.AddForce(Mathf.Sin((sr-90)*Mathf.Deg2Rad)*spd*3,0,Mathf.Cos((sr-90)*Mathf.Deg2Rad)*spd*3);
			else Rigid.AddForce(Mathf.Sin((sr-90)*Mathf.Deg2Rad)*spd*2,0,Mathf.Cos((sr-90)*Mathf.Deg2Rad)*spd*2);
		}
	}
	
	
	/// <summary>
	/// Divides horizontal velocity by 1.1 on every call while held, e.g. ten calls leave about 39%
	/// of the speed; vertical speed is kept.
	/// </summary>
	public void brake(){		// ブレーキ
		if(flgPos==POS_NO) return;
		if(!flgBrake)Anim.Play("stopin");
		// Kept true until Update sees the button released and plays "stopout".
		flgBrake = true;
		
		//スケーター移動
		Rigid.velocity = new Vector3(Rigid.velocity.x/1.1f, Rigid.velocity.y, Rigid.velocity.z/1.1f);
	}
	
	/// <summary>
	/// Called every frame while an air trigger is held. The first call (ollieForceCnt 0) switches
	/// to POS_OLLIE, picks and plays a trick clip, informs the score component and adds an upward
	/// kick. Later calls add lift while rising fast.
	/// </summary>
	public void ollie(){		//オーリージャンプ
		// ollieForceCnt stays 0 until lift is counted, so the setup block runs only once per jump
		// until randing resets it.
		if(ollieForceCnt==0){
			ollieFromPos = flgPos;
			if(flgTurnL){
				flgTurnL = false;
				turnCnt = 0;
			}else if(flgTurnR){
				flgTurnR = false;
				turnCnt = 0;
			}
			if(flgPos==POS_RAIL){
				oto.stopSound();
				oto.playRailTo();
			}
			flgPos = POS_OLLIE;
			// Camera yaw saved for the air steering in left and right.
			enterSr = GameObject.Find("MainCamera").transform.rotation.eulerAngles.y;		//ミニマップ用の変数
			// Trick rotation: without flgPauseAnm, ollieNum advances and skips each bonus trick
			// whose gotBonus flag is not 1. With no bonuses: 0→1 (indie), 1→2 (fish), then 3 skips
			// all the way to 10 and wraps to 1, so indie and fish alternate.
			ollieNum++; //アニメ変数
			
			//一度見たボーナスコースは出ないように
			if(uniswfval.flgPauseAnm==string.Empty){
				if(ollieNum==3 && GameDataManager.gotBonus[1]!=1) ollieNum++;
				if(ollieNum==4 && GameDataManager.gotBonus[4]!=1) ollieNum++;
				if(ollieNum==5 && GameDataManager.gotBonus[7]!=1) ollieNum++;
				if(ollieNum==6 && GameDataManager.gotBonus[10]!=1) ollieNum++;
				if(ollieNum==7 && GameDataManager.gotBonus[13]!=1) ollieNum++;
				if(ollieNum==8 && GameDataManager.gotBonus[16]!=1) ollieNum++;
				if(ollieNum==9 && GameDataManager.gotBonus[17]!=1) ollieNum++;
				// Reaching 10 with bonus 20 unlocked plays longflip below, which then resets
				// ollieNum to 0.
				if(ollieNum==10 && GameDataManager.gotBonus[20]!=1) ollieNum = 1;
			}else if(uniswfval.flgPauseAnm=="nose"){
				ollieNum = 3;
			}else if(uniswfval.flgPauseAnm=="tail"){
				ollieNum = 4;
			}else if(uniswfval.flgPauseAnm=="method"){
				ollieNum = 5;
			}else if(uniswfval.flgPauseAnm=="christair"){
				ollieNum = 6;
			}else if(uniswfval.flgPauseAnm=="kick"){
				ollieNum = 7;
			}else if(uniswfval.flgPauseAnm=="double"){
				ollieNum = 8;
			}else if(uniswfval.flgPauseAnm=="monster"){
				ollieNum = 9;
			}else if(uniswfval.flgPauseAnm=="longflip"){
				ollieNum = 10;
			}else ollieNum = 2;
			
			Anim.Stop();
			if(ollieNum==1)Anim.Play("indie");
			if(ollieNum==2)Anim.Play("fish");
			if(ollieNum==3)Anim.Play("nose");
			if(ollieNum==4)Anim.Play("tail");
			if(ollieNum==5)Anim.Play("method");
			if(ollieNum==6)Anim.Play("christair");
			if(ollieNum==7)Anim.Play("kick");
			if(ollieNum==8)Anim.Play("double");
			if(ollieNum==9)Anim.Play("monster");
			if(ollieNum==10){
				Anim.Play("longflip");
				// 0 marks that longflip was played; the score component's flgMethod is set from it
				// below.
				ollieNum = 0;
			}
			
			// Clearing the spin brakes restores full spin speed for the new jump.
			decelerateS = 0;		//回転が元に戻るように
			decelerateF = 0;
			decelerateC = 0;
			
			// The score count is started once if not already running, then the air is recorded
			// with the takeoff state.
			if(scoreval.calFlg==false) scoreval.setScoreCount();
			scoreval.setAir(ollieFromPos);
			if(ollieNum==0) scoreval.flgMethod = true;
			
			Vector3 ollieVel = Rigid.velocity;
			// Vertical kick of 4.1. From a rail, a rising speed is halved first and a falling
			// speed is dropped, e.g. y 2 gives 5.1 and y -3 gives exactly 4.1; elsewhere 4.1 is
			// simply added.
			if(ollieFromPos==POS_RAIL){			//オーリー時の速度
				if(ollieVel.y>0.5f){
					ollieVel.y = ollieVel.y/2 + 4.1f;
				}else if(ollieVel.y<-0.5f){
					ollieVel.y = ollieVel.y + (4.1f - ollieVel.y);
				}else{
					ollieVel.y = ollieVel.y + 4.1f;
				}
			}else{
				ollieVel.y = ollieVel.y + 4.1f;
			}
			Rigid.velocity = ollieVel;
			
			railOverlapCnt = 0;
		}
		
		// Lift lasts about 22 hundredths of a second and only while rising faster than 2. Because
		// of the int cast the count advances by whole steps: at 60 fps (0.0167 s) each frame adds
		// 1, giving 22 frames; at 30 fps each adds 3, giving 8 frames.
		if(ollieForceCnt<22){
			if(Rigid.velocity.y>2){
				float frameTime = Time.deltaTime;	//計算時間削減
				// Caps one frame's lift so a long frame cannot launch the skater.
				if(frameTime>0.22f) frameTime = 0.22f;
				Rigid.AddForce(0,OLLIE_HEIGHT*frameTime,0);
				ollieForceCnt = (int)(ollieForceCnt + frameTime*100);		//時間を見て加算し強制の期間を調整
			}
		}
	}
	
	/// <summary>
	/// Yaw spin at SPIN-decelerateS degrees per 1/60 second, slowing as decelerateS grows 7 per
	/// second until it reaches SPIN_MIN, while the other two brakes grow 3 per second. With SPIN 7
	/// it starts at 420 degrees per second and slows to about 105.
	/// </summary>
	public void spinRight(){	//右回転
		if(decelerateS<SPIN_MIN){
			decelerateS += Time.deltaTime*7;	//これは回転度割合をブレさせて回転終了後にズレを修正するため
			decelerateF += Time.deltaTime*3;
			decelerateC += Time.deltaTime*3;
		}
		Trans.Rotate(0, (SPIN-decelerateS) * (Time.deltaTime*60), 0); //回転
		// turn accumulates spun degrees as a positive total; the left spin subtracts a negative
		// amount, which also adds.
		scoreval.turn = scoreval.turn + (SPIN-decelerateS) * (Time.deltaTime*60);
	}
	
	
	public void spinLeft(){	//左回転
		if(decelerateS<SPIN_MIN){
			decelerateS += Time.deltaTime*7;	//これは回転度割合をブレさせて回転終了後にズレを修正するため
			decelerateF += Time.deltaTime*3;
			decelerateC += Time.deltaTime*3;
		}
		Trans.Rotate(0, (decelerateS-SPIN) * (Time.deltaTime*60), 0); //回転
		scoreval.turn = scoreval.turn - (decelerateS-SPIN) * (Time.deltaTime*60);
	}
	
	/// <summary>
	/// Flip around the local x axis; flip degrees count 1.5 times toward the score's turn total.
	/// </summary>
	public void spinBack(){	//後回し
		if(decelerateF<SPIN_MIN){
			decelerateF += Time.deltaTime*7;	//これは回転度割合をブレさせて回転終了後にズレを修正するため
			decelerateS += Time.deltaTime*3;
			decelerateC += Time.deltaTime*3;
		}
		Trans.Rotate((SPIN-decelerateF) * (Time.deltaTime*60), 0, 0); //回転
		scoreval.turn = scoreval.turn + (SPIN-decelerateF) * (Time.deltaTime*60)*1.5f;
	}
	
	public void spinFront(){	//前回し
		if(decelerateF<SPIN_MIN){
			decelerateF += Time.deltaTime*7;	//これは回転度割合をブレさせて回転終了後にズレを修正するため
			decelerateS += Time.deltaTime*3;
			decelerateC += Time.deltaTime*3;
		}
		Trans.Rotate((decelerateF-SPIN) * (Time.deltaTime*60), 0, 0); //回転
		scoreval.turn = scoreval.turn - (decelerateF-SPIN) * (Time.deltaTime*60)*1.5f;
	}
	
	/// <summary>
	/// Spins only the model, at half the rate, but scores the full amount; randing later copies the
	/// model's rotation onto the root.
	/// </summary>
	public void spinCokeRight(){	//右回転
		if(decelerateC<SPIN_MIN){
			decelerateC += Time.deltaTime*7;	//これは回転度割合をブレさせて回転終了後にズレを修正するため
			decelerateS += Time.deltaTime*3;
			decelerateF += Time.deltaTime*3;
		}
		SkaterModel.transform.Rotate(0, (SPIN-decelerateC) * (Time.deltaTime*60)/2, 0); //回転（半分）
		scoreval.turn = scoreval.turn + (SPIN-decelerateC) * (Time.deltaTime*60);
	}
	
	public void spinCokeLeft(){	//左回転
		if(decelerateC<SPIN_MIN){
			decelerateC += Time.deltaTime*7;
			decelerateS += Time.deltaTime*3;
			decelerateF += Time.deltaTime*3;
		}
		SkaterModel.transform.Rotate(0, (decelerateC-SPIN) * (Time.deltaTime*60)/2, 0); //回転（半分）
		scoreval.turn = scoreval.turn - (decelerateC-SPIN) * (Time.deltaTime*60);
	}
	
	/// <summary>
	/// Called when a rail trigger is touched. On first contact it picks the rail pose and starts
	/// sparks and sound; each call refreshes the entry speed and levels the body.
	/// </summary>
	public void railEnter(){		//レールに乗る時呼ばれる
		//レールの向きや傾きを求める
		
		if(flgTrg == TRIGGER_PUSH || flgTrg == TRIGGER_PUSHRIGHT || flgTrg == TRIGGER_PUSHLEFT) flgTrg = TRIGGER_NO;
		
		// Landing on a rail from an ollie extends the combo.
		if(flgPos==POS_OLLIE){
			scoreval.comboNum = scoreval.comboNum + 1;
			uniswfval.setCombination((int)scoreval.comboNum);
		}
		// Counts overlapping rail triggers, at most 2, so railExit can tell when the last one is
		// left.
		if(railOverlapCnt<2) railOverlapCnt++;
		
		float pitch;
		// The pose is picked only when not already grinding; a second overlapping trigger keeps
		// the current pose.
		if(flgPos!=POS_RAIL){
			railNum = 1;
			pitch = Trans.rotation.eulerAngles.x;
			// eulerAngles.x is 0 to 360, so 10 to 180 is one tilt direction and 180 to 350 the
			// other; unlocked bonuses choose the pose, e.g. pitch 70 with bonuses 2 and 14 gives
			// lie (5), and with only 2 gives tailpress (2).
			if(pitch>10 && pitch<=180){
				if(GameDataManager.gotBonus[2]==1 && GameDataManager.gotBonus[14]!=1){
					railNum = 2;
				}else if(GameDataManager.gotBonus[2]==1 && GameDataManager.gotBonus[14]==1){
					if(pitch>10 && pitch<=60)
						railNum = 2;
					else if(pitch>60 && pitch<=180)
						railNum = 5;
				}else if(GameDataManager.gotBonus[2]!=1 && GameDataManager.gotBonus[14]==1){
					if(pitch>60 && pitch<=180)railNum = 5;
				}
			}else if(pitch<350 && pitch>180){
				if(GameDataManager.gotBonus[5]==1 && GameDataManager.gotBonus[21]!=1){
					railNum = 3;
				}else if(GameDataManager.gotBonus[5]==1 && GameDataManager.gotBonus[21]==1){
					if(pitch<350 && pitch>=300)
						railNum = 3;
					else if(pitch<300 && pitch>180)
						railNum = 6;
				}else if(GameDataManager.gotBonus[5]!=1 && GameDataManager.gotBonus[21]==1){
					if(pitch<300 && pitch>180)railNum = 6;
				}
			}
			// Only a plain rail advances sitCount, and it resets after the fifth.
			if(railNum==1 && GameDataManager.gotBonus[11]==1){
				sitCount++;
				if(sitCount==5){
					railNum = 4;
					sitCount = 0;
				}
			}
			// A non-empty flgPauseAnm forces a specific pose over the pitch choice.
			if(uniswfval.flgPauseAnm=="tailpress")
				railNum = 2;
			else if(uniswfval.flgPauseAnm=="nosepress")
				railNum = 3;
			else if(uniswfval.flgPauseAnm=="sitting")
				railNum = 4;
			else if(uniswfval.flgPauseAnm=="lie")
				railNum = 5;
			else if(uniswfval.flgPauseAnm=="railrun")
				railNum = 6;
			if(railNum==1)Anim.Play("rail");
			else if(railNum==2){
				Anim.Play("tailpress");
				scoreval.flgTail = true;
			}else if(railNum==3){
				Anim.Play("nosepress");
				scoreval.flgNose = true;
			}else if(railNum==4)Anim.Play("sitting");
			else if(railNum==5)Anim.Play("lie");
			else if(railNum==6)Anim.Play("railrun");
			if(railNum!=6)oto.playRail();
			
			flgPos = POS_RAIL;
		}
		// Sparks restart on every call except for railrun, even on a second overlapping rail.
		if(railNum!=6)Spark.GetComponent<ParticleEmitter>().emit = true;
		
		enterSpeedZ = Rigid.velocity.z;
		enterSpeedX = Rigid.velocity.x;
		// Entry speed beyond ±8 is compressed to a third, e.g. 14 becomes 8+6/3 = 10 and -11
		// becomes -9. Between -8 and 8 the plus values keep their old contents, but railCommonStay
		// only reads them at 8 or more.
		if(enterSpeedZ>=8) enterSpeedZplus = 8 + (enterSpeedZ-8) / 3;
		else if(enterSpeedZ<=-8) enterSpeedZplus = -8 + (enterSpeedZ+8) / 3;
		if(enterSpeedX>=8) enterSpeedXplus = 8 + (enterSpeedX-8) / 3;
		else if(enterSpeedX<=-8) enterSpeedXplus = -8 + (enterSpeedX+8) / 3;
		enterPosY = Trans.position.y;

		// Pitch and roll are zeroed in two writes, re-reading the angles between them, so the
		// skater sits level on the rail.
		Vector3 enterEuler = Trans.rotation.eulerAngles;
		enterEuler.x = 0;
		Trans.rotation = Quaternion.Euler(enterEuler);
		enterEuler = Trans.rotation.eulerAngles;
		enterEuler.z = 0;
		Trans.rotation = Quaternion.Euler(enterEuler);
		
		// Any queued air action is dropped so the grind does not immediately turn into an ollie.
		flgTrgOllie = TRIGGER_NO;
	}
	
	public void railStay(float x, float z, float spRatio){
		railCommonStay(x,z,spRatio);
	}
	
	/// <summary>
	/// Called each frame on a rail with the rail's fixed x or z coordinate (0 when that axis is
	/// free) and a speed ratio. The body is snapped onto the rail and its speed along it is set
	/// from the entry speed.
	/// </summary>
	public void railCommonStay(float x, float z, float spRatio){	//レールに乗っている間呼ばれる
		// While uniswfval.result is at x_result and at frames 56 to 87, the skater is instead
		// nudged 0.5 on x and z each call and slowed to a third.
		if(uniswfval.result.x == uniswfval.x_result && uniswfval.result.currentFrame >= 56 && uniswfval.result.currentFrame < 88){
			Vector3 shiftPos = Trans.position;
			shiftPos.x = shiftPos.x+0.5f;
			Trans.position = shiftPos;
			shiftPos = Trans.position;
			shiftPos.z = shiftPos.z+0.5f;
			Trans.position = shiftPos;
			Rigid.velocity = new Vector3(Rigid.velocity.x/3, Rigid.velocity.y, Rigid.velocity.z/3);
		}else{
			// A skater who left the rail state but is still reported on a rail is put back into
			// POS_RAIL.
			if(flgPos == POS_NO) flgPos = POS_RAIL;
			if(!Spark.GetComponent<ParticleEmitter>().emit && railNum!=6) Spark.GetComponent<ParticleEmitter>().emit = true;
			if(flgPos!=POS_OLLIE){
				// Sign threshold for the entry x speed; on the sea park it is +0.01, so an entry
				// speed of exactly 0 runs toward -x there and toward +x elsewhere.
				float xSignThreshold = -0.01f;
				if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_SEA) xSignThreshold = 0.01f;	//海だけ
				// A nonzero x means a rail running along z: x is pinned, and sideways x speed is
				// zeroed only when z is 0 (a rail not also fixed on z).
				if(x!=0){ //ガーデン用
					if(z==0 && flgPos!=POS_OLLIE){
						Vector3 stopVel = Rigid.velocity;
						stopVel.x = 0;
						Rigid.velocity = stopVel;
					}
					Vector3 railPos = Rigid.transform.position;
					railPos.x = x;
					Rigid.transform.position = railPos;
					Vector3 railVel = Rigid.velocity;
					// Speed along the rail: below 4 it is raised to 4, from 4 to 8 it is kept, and
					// from 8 up the compressed value is used, all times spRatio; e.g. entry 2 with
					// ratio 1 gives 4, and entry 12 gives 9.33.
					if(enterSpeedZ>=-0.01f){
						if(enterSpeedZ<4)
							railVel.z = 4*spRatio;
						else if(enterSpeedZ>=4 && enterSpeedZ<8)
							railVel.z = enterSpeedZ*spRatio;
						else if(enterSpeedZ>=8)
							railVel.z = enterSpeedZplus*spRatio;
						Rigid.velocity = railVel;
	
						// Railrun faces a fixed yaw for each travel direction: 180 or 0 on z
						// rails, 270 or 90 on x rails.
						if(railNum==6){
							Vector3 railEuler = Trans.rotation.eulerAngles;
							railEuler.y = 180;
							Trans.rotation = Quaternion.Euler(railEuler);
						}
					}else{
						if(enterSpeedZ>-4)
							railVel.z = -4*spRatio;
						else if(enterSpeedZ<=-4 && enterSpeedZ>-8)
							railVel.z = enterSpeedZ*spRatio;
						else if(enterSpeedZ<=-8)
							railVel.z = enterSpeedZplus*spRatio;
						Rigid.velocity = railVel;
	
						if(railNum==6){
							Vector3 railEuler = Trans.rotation.eulerAngles;
							railEuler.y = 0;
							Trans.rotation = Quaternion.Euler(railEuler);
						}
					}
				}
				// Same logic for a rail running along x, with z pinned.
				if(z!=0){ //ガーデン用
					if(x==0 && flgPos!=POS_OLLIE){
						Vector3 stopVel = Rigid.velocity;
						stopVel.z = 0;
						Rigid.velocity = stopVel;
					}
					Vector3 railPos = Rigid.transform.position;
					railPos.z = z;
					Rigid.transform.position = railPos;
					Vector3 railVel = Rigid.velocity;
					if(enterSpeedX>=xSignThreshold){
						if(enterSpeedX<4)
							railVel.x = 4*spRatio;
						else if(enterSpeedX>=4 && enterSpeedX<8)
							railVel.x = enterSpeedX*spRatio;
						else if(enterSpeedX>=8)
							railVel.x = enterSpeedXplus*spRatio;
						Rigid.velocity = railVel;
	
						if(railNum==6){
							Vector3 railEuler = Trans.rotation.eulerAngles;
							railEuler.y = 270;
							Trans.rotation = Quaternion.Euler(railEuler);
						}
					}else{
						if(enterSpeedX>-4)
							railVel.x = -4*spRatio;
						else if(enterSpeedX<=-4 && enterSpeedX>-8)
							railVel.x = enterSpeedX*spRatio;
						else if(enterSpeedX<=-8)
							railVel.x = enterSpeedXplus*spRatio;
						Rigid.velocity = railVel;
	
						if(railNum==6){
							Vector3 railEuler = Trans.rotation.eulerAngles;
							railEuler.y = 90;
							Trans.rotation = Quaternion.Euler(railEuler);
						}
					}
				}
				
				//レールのアニメを取得し同じやつをストップしてないなら再生する
				if(railNum==1 && !Anim["rail"].enabled) Anim.Play("rail");
				// Restarts the pose clip if something else replaced it, e.g. after an ollie
				// attempt was refused.
				if(railNum==4 && !Anim["sitting"].enabled) Anim.Play("sitting");
				if(railNum==2 && !Anim["tailpress"].enabled) Anim.Play("tailpress");
				if(railNum==3 && !Anim["nosepress"].enabled) Anim.Play("nosepress");
				if(railNum==5 && !Anim["lie"].enabled) Anim.Play("lie");
				if(railNum==6 && !Anim["railrun"].enabled) Anim.Play("railrun");
			}
		}
	}
	
	/// <summary>
	/// Called when a rail trigger is left. The grind ends, with the skater put into POS_NO so
	/// Update fades in an air clip, only if this was the last overlapping trigger.
	/// </summary>
	public void railExit(){ //レールから降りるときに呼ばれる
		if(flgPos==POS_RAIL && railOverlapCnt<=1){
	       	Anim.Stop();
	        flgPos = POS_NO;
	    }
	    // The count can go below zero if exits outnumber entries; railEnter and randing only raise
	    // it or reset it to 0.
	    railOverlapCnt--;
	    Spark.GetComponent<ParticleEmitter>().emit = false;
	    // The scrape sound stops only once no rail trigger remains and the skater is neither
	    // jumping nor on the ground.
	    if(flgPos!=POS_OLLIE && flgPos!=POS_GROUND && railOverlapCnt==0)oto.stopSound();
	}
	
	/// <summary>
	/// Sets pitch then roll from controller angles, re-reading the Euler angles between the two
	/// writes; yaw is kept.
	/// </summary>
	public void tilt(float rx, float rz){	//コントローラーを動かしたときに傾ける
		Vector3 tiltEuler = Trans.rotation.eulerAngles;
		tiltEuler.x = rx;
		Trans.rotation = Quaternion.Euler(tiltEuler);
		tiltEuler = Trans.rotation.eulerAngles;
		tiltEuler.z = rz;
		Trans.rotation = Quaternion.Euler(tiltEuler);
	}
	
	/// <summary>
	/// Levels the body and clears angular velocity when the controller is not being tilted.
	/// </summary>
	public void returnTilt(){	//コントローラーを動かしていないときに立たせる
		Vector3 tiltEuler = Trans.rotation.eulerAngles;
		tiltEuler.x = 0;
		Trans.rotation = Quaternion.Euler(tiltEuler);
		tiltEuler = Trans.rotation.eulerAngles;
		tiltEuler.z = 0;
		Trans.rotation = Quaternion.Euler(tiltEuler);
		// Without this any spin left from physics would tilt the body again.
		Rigid.angularVelocity = Vector3.zero;
	}
	
	/// <summary>
	/// Landing handler. It returns 0 without doing anything in ground states, -1 for a tumble, and
	/// 1 otherwise, after choosing the landing clip, scoring a smooth landing and resetting
	/// rotation and jump counters.
	/// </summary>
	public int randing(string type){		//ボードの着地（ランダム用）
		// Landing contacts during idle, push, brake or turning are ignored, so rolling over ground
		// does not retrigger landings.
		if(Anim["idle"].enabled || Anim["push"].enabled || flgBrake || flgTurnL || flgTurnR)return 0;
		// Long-push hint: while long push is active, a landing after a small spin (more than 3 and
		// less than 120 degrees) counts, and the third shows the hint.
		if(uniswfval.isLongPush()){
			if(scoreval.turn>3 && scoreval.turn<120){
				cntShortSpin++;
				if(cntShortSpin==3) uniswfval.putLongPush();
			}
		}
		// A later landing of 120 degrees or more hides it, and -7 means ten more short spins are
		// needed before it appears again.
		if(cntShortSpin>=3 && scoreval.turn>=120){
			uniswfval.hideLongPush();
			cntShortSpin = -7;
		}
		// cos(pitch+roll) below -0.1 means the combined tilt is between about 96 and 264 degrees,
		// i.e. nearly upside down.
		var tiltCos = Mathf.Cos((Trans.rotation.eulerAngles.x + Trans.rotation.eulerAngles.z)*Mathf.Deg2Rad);	//計算時間削減
		// Tumble: horizontal speed is cut to a third, and the tumble clip blocks most triggers
		// until it ends.
		if(tiltCos<-0.1f){  //地面につまずいて転ぶ
			Anim.Stop();
			Anim.Play("tumble");
			Rigid.velocity = new Vector3(Rigid.velocity.x/3, Rigid.velocity.y, Rigid.velocity.z/3);//転ぶとき減速
			oto.playTumble();
		}else if(!Anim["tumble"].enabled && !Anim["idle"].enabled && !Anim["rand"].enabled){  //それ以外
			bool miss = false;	//ミス発生のフラグ
			Anim.Stop();
			Anim.Play("rand");  //ボードの着地モーション再生
			
			oto.stopSound();
			// On the sunny park, landing inside this box plays the container sound and counts as a
			// miss, which suppresses the landing sound.
			if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_SUNNY)
				if(Trans.position.x>49.8f && Trans.position.x<54 && Trans.position.z>57.9f && Trans.position.z<62){
					oto.playContainer();
					miss = true;	//遠くに着地するとミス扱いにしてみる
				}
			// A smooth landing is only judged for air landings on named surfaces, not on "ground".
			if(flgPos==POS_OLLIE && type!="ground")
			{
				//着地方向
				string velDis = string.Empty;	//A or B or C or D
				// Dominant travel direction as a letter: B is +x, D is -x, C is +z and A is -z;
				// ties go to the z letters.
				float velX = Rigid.velocity.x;
				float velZ = Rigid.velocity.z;
				float absX = Mathf.Abs(velX);
				float absZ = Mathf.Abs(velZ);
				if(absX-absZ>0){
					if(velX>0)velDis = "B";
					else if(velX<=0)velDis = "D";
				}else if(absX-absZ<=0){
					if(velZ>0)velDis = "C";
					else if(velZ<=0)velDis = "A";
				}
				
				//スケーター方向（angleによって軸がAC軸かBD軸か）
				string angDis = string.Empty;	//AC or BD
				// Facing axis: AC within 30 degrees of 0 or 180, BD within 30 of 90 or 270; yaw in
				// between leaves it empty, so no smooth landing is possible.
				float angY = Trans.rotation.eulerAngles.y;
				// angY of exactly 360 is included, though eulerAngles normally stays below 360.
				if((angY>=0 && angY<30) || (angY>150 && angY<210) || (angY>330 && angY<=360))
					angDis = "AC";
				else if((angY>60 && angY<120) || (angY>240 && angY<300))
					angDis = "BD";
				
				//defaultのスケーターの中心位置はパイプの中心より少し下に位置しているため微調整
				float posY = PipeTrigger.posY;
				// The tutorial park lowers the height test by 2.5.
				if(ClothingShopMenu.desidePark==ClothingShopMenu.DESIDE_TUTOR)posY -= 2.5f;
				// Banks count as smooth when both the travel letter and the facing axis match the
				// bank. Pipes need the skater above posY and facing the pipe's axis; when moving
				// faster than 2 the travel letter must differ from the one listed, and when nearly
				// still any direction counts.
				switch(type){
					case "bankA":
						if(velDis=="C" && angDis=="AC")showSmooth();
						break;
					case "bankA_light":
						if(velDis=="C" && angDis=="AC")showSmooth();
						break;
					case "bankB":
						if(velDis=="D" && angDis=="BD")showSmooth();
						break;
					case "bankC":
						if(velDis=="A" && angDis=="AC")showSmooth();
						break;
					case "bankD":
						if(velDis=="B" && angDis=="BD")showSmooth();
						break;
					case "pipeA":
						if(Trans.position.y>posY){
							if(absX<2 && absZ<2){
								if(angDis=="AC")showSmooth();
							}else{
								if(angDis=="AC" && velDis!="C")showSmooth();
							}
						}
						break;
					case "pipeB":
						if(Trans.position.y>posY){
							if(absX<2 && absZ<2){
								if(angDis=="BD")showSmooth();
							}else{
								if(angDis=="BD" && velDis!="B")showSmooth();
							}
						}
						break;
					case "pipeC":
						if(Trans.position.y>posY){
							if(absX<2 && absZ<2){
								if(angDis=="AC")showSmooth();
							}else{
								if(angDis=="AC" && velDis!="A")showSmooth();
							}
						}
						break;
					case "pipeD":
						if(Trans.position.y>posY){
							if(absX<2 && absZ<2){
								if(angDis=="BD")showSmooth();
							}else{
								if(angDis=="BD" && velDis!="D")showSmooth();
							}
						}
						break;
				}
			}
			// The ordinary landing sound plays only when the landing was neither smooth nor a
			// miss.
			if(!scoreval.flgSmooth && !miss){
				oto.playRanding();
			}
		}
		
		// Pitch and roll are cleared in two writes with a re-read between them, then angular
		// velocity is zeroed, so the skater lands upright.
		Vector3 randEuler = Trans.rotation.eulerAngles;	//あやしい処理
		randEuler.x = 0;
		Trans.rotation = Quaternion.Euler(randEuler);
		randEuler = Trans.rotation.eulerAngles;
		randEuler.z = 0;
		Trans.rotation = Quaternion.Euler(randEuler);
		Rigid.angularVelocity = Vector3.zero;
		
		// The root takes the model's world rotation, which includes any coke spin done only on the
		// model, and the model is then set to that same world rotation.
		Trans.rotation = SkaterModel.transform.rotation;
		SkaterModel.transform.rotation = Trans.rotation;
		releaseTrg();
		
		// In tutorial mode, once cubeCnt is above 0, each landing sets the timer's remaining
		// seconds to -1.
		if(uniswfval.mode=="tutorial" && scoreval.cubeCnt>0) timerval.remainingSeconds = -1;
		railOverlapCnt = 0;
		ollieForceCnt = 0;
		
		// tiltCos was computed before the rotation reset, so the return value still reflects the
		// tumble test.
		if(tiltCos<-0.1f)	return -1;
		return 1;
	}
	
	
	/// <summary>
	/// Marks the landing as smooth for the score; with a combo of 0 or 1 it still shows a
	/// combination of 1.
	/// </summary>
	public void showSmooth(){
		scoreval.flgSmooth = true;
		if(scoreval.comboNum<=1) uniswfval.setCombination(1);
	}
	
	/// <summary>
	/// Thin wrappers so other components can trigger coin and water sounds through the skater.
	/// </summary>
	public void coinSound(){
		oto.playCoin();
	}
	
	public void playSoundWater(){
		oto.playWater();
	}
}
