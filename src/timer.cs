/*
 * Drives the on-screen clock and the result sequence, using the mode and the display calls of the
 * subcam's uniswf. While a bundle is loading, the start time keeps being reset. After that, time
 * attack counts elapsed centiseconds up, and score attack counts down from allSec. Once the
 * countdown passes zero, each frame reads the result animation frame, writes results through the
 * score component once, and jumps or holds frames.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour {

	public float startSec;
	public float elapsedMinutes;
	/// <summary>
	/// Starts at 0, and within this code only score attack lowers it. Other modes therefore keep
	/// seeing it as not expired.
	/// </summary>
	public float remainingSeconds;
	public int attackCentiseconds;
	public int digitTenThousands;
	public int digitThousands;
	public int digitHundreds;
	public int digitTens;
	public int digitOnes;
	/// <summary>
	/// Length of a score attack round, in seconds.
	/// </summary>
	public int allSec = 180;
	
	public GameObject subcam;
	
	public uniswf uniswfval;
	public score scoreval;
	
	/// <summary>
	/// Stays 0 until results are written, then becomes 1, so frame 68 writes results once even if
	/// it lasts several Updates.
	/// </summary>
	public int flgSetDB;
	
	public void Awake()
	{
		uniswfval = subcam.GetComponent<uniswf>();
		scoreval = this.GetComponent<score>();
	}

	// Use this for initialization
	public void Start () {
		startSec = Time.time;
		remainingSeconds = 0;
	}
	
	
	// Update is called once per frame
	public void Update () {
	
		
		// Resetting here makes the clock start when loading ends.
		if( uniswfval.flgOnLoadBundle ){
			//開始時にセット
			startSec = Time.time;
		}else{
			
		
			//フリーライドは何もしないでリターン
			if( uniswfval.mode == "freeride" ){
				return;
			
			//0秒は何もしないでリターン
			}
			if( remainingSeconds >= 0 ){
				if( uniswfval.mode == "tutorial" || uniswfval.mode == "across" || uniswfval.mode == "downhill" ) 				return;
			}
		
		
			if( remainingSeconds >= 0 && uniswfval.mode == "timeattack" ){
				// Up to countdown frame 90 the start time keeps moving, so timing begins after the
				// countdown.
				if( uniswfval.countdown.currentFrame <= 90 ){
					startSec = Time.time;
				}else{
					attackCentiseconds = (int)Mathf.Round( (Time.time - startSec) * 100);
					
					// The cap keeps the value within the five display digits.
					if( attackCentiseconds > 99999 ) attackCentiseconds = 99999;
					
					
					// For 12.346 seconds the value is 1235, which gives the digits 0, 1, 2, 3, 5.
					digitTenThousands = (int)Mathf.Floor( attackCentiseconds / 10000 );
					digitThousands = (int)Mathf.Floor( attackCentiseconds % 10000 / 1000 );
					digitHundreds = (int)Mathf.Floor( attackCentiseconds % 10000 % 1000 / 100 );
					digitTens = (int)Mathf.Floor( attackCentiseconds % 10000 % 1000 % 100 / 10);
					digitOnes = (int)Mathf.Floor( attackCentiseconds % 10000 % 1000 % 100 % 10);
					
					uniswfval.setRecord(digitTenThousands , digitThousands , digitHundreds , digitTens , digitOnes);
				}
			}else{
				// With allSec 180 and 45.4 seconds elapsed, this gives 135, shown as 1, 3, 5. The
				// value goes negative once 180.5 seconds have passed.
				if( uniswfval.mode == "scoreattack" ) remainingSeconds = allSec- Mathf.Round( Time.time - startSec );
			
				//0秒になるまでは残り時間の表示
				if( remainingSeconds >= 0 ){
					digitHundreds = (int)Mathf.Floor( remainingSeconds /100);
					digitTens = (int)Mathf.Floor( remainingSeconds % 100 / 10);
					digitOnes = (int)Mathf.Floor( remainingSeconds % 100 % 10 );
					
					uniswfval.setTime(digitHundreds , digitTens , digitOnes);
					
				//時間切れ後はリザルト開始
				}else{
					switch( uniswfval.getResultFrame() ){
						//リザルト開始
						case 68:
							if( flgSetDB == 0){
								if( uniswfval.mode == "timeattack" || uniswfval.mode == "across" || uniswfval.mode == "downhill" ) {
									scoreval.setRecordResult(attackCentiseconds);
									//クラス判定
									scoreval.setClassEpCoinResult(attackCentiseconds);
									//score attack回数を増やす
									GameDataManager.incrementEventPlayCount();
								}else{
									scoreval.setScoreResult();
									scoreval.setCoinResult();
									scoreval.setDB();
								}
								flgSetDB = 1;
							}
							break;
						//花火終わる寸前
						case 78:
							uniswfval.setResultFrame(78 , 0);
							break;
						//コインがとんだ
						case 95:
							if( uniswfval.isBonus == -1 && uniswfval.isEventBonus == -1 ){		//ボーナスがなければ
								uniswfval.setResultFrame(66 , 0);
								uniswfval.res_class.x = 10000;
								uniswfval.adStart();
							}
							
							break;
						//アイテム獲得の表示終わり
						case 113:
							uniswfval.setResultFrame(103 , 0);
							uniswfval.items_view.gotoAndPlay( 10 );
							break;
						//統計終わり
						case 122:
							uniswfval.setResultFrame(121 , 0);
							uniswfval.adStart();
							break;
					}
					
					
					// Holds the item view at frame 18 at most. Frames strictly between 7 and 10
					// jump to 10.
					if( uniswfval.items_view.currentFrame > 18 ) uniswfval.items_view.gotoAndStop( 18 );
					
					if( uniswfval.items_view.currentFrame < 10 && uniswfval.items_view.currentFrame > 7 )  uniswfval.items_view.gotoAndStop( 10 );

				}
			}
		
		}
	}
}
