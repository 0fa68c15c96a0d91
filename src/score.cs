/*
 * Scores skateboard tricks one at a time and turns the results into on-screen digits, stored
 * bests, event points and coins. A trick starts with setScoreCount. While it runs, rail speed,
 * rail contact points, peak height and big-air status are gathered through addRailScore,
 * setRutRail, Update and setAir/endAir. The trick ends in addScore, which builds the pending value
 * addNum and starts the counter vcnt. Update shows that pending value once, then folds it into
 * totalScore through addScoreTotal when the add animation in uniswf passes frame 60; addScore
 * folds it in earlier if the next trick lands first. At the end of a run the result methods read
 * totalScore, the park chosen in ClothingShopMenu and the collected coin count cubeCnt to update
 * GameDataManager and the result screen.
 */
using UnityEngine;

[System.Serializable]
public class score : MonoBehaviour
{
	//低 高の順に入っている障害物の座標配列
	public UnityScript.Lang.Array RailTrail = new UnityScript.Lang.Array();
	/// <summary>
	/// Rail trails of the last four finished rail tricks, newest in PrevRailTrail1; addScore shifts
	/// them along and compares the current RailTrail with each of them to catch repeated rail runs.
	/// </summary>
	public UnityScript.Lang.Array PrevRailTrail1 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array PrevRailTrail2 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array PrevRailTrail3 = new UnityScript.Lang.Array();
	public UnityScript.Lang.Array PrevRailTrail4 = new UnityScript.Lang.Array();
	/// <summary>
	/// Camera object whose uniswf component Awake fetches, so it must be assigned before Awake
	/// runs.
	/// </summary>
	public GameObject subcam;
	//ゲームメイン内のSWFファイルを制御するテキスト
	public uniswf uniswfval;
	//軌道を取る変数の生成
	public skater skaterval;
	//一時保管用得点
	public float totalScore;
	//役に何点か加える場合
	public float addNum;
	//スコアボードに乗せる段階時の現在の値
	public Vector3 currentStPos;
	//スピン合計変数
	public float turn;
	/// <summary>
	/// Sum of the larger horizontal speed component taken at each addRailScore call. A nonzero
	/// value marks the trick as a rail trick: endAir then skips the big-air check, and addScore
	/// turns on repeat detection and shifts the trail history.
	/// </summary>
	public float railPoint;
	/// <summary>
	/// True from setScoreCount until addScore or resetCalc handling ends the trick.
	/// </summary>
	public bool calFlg;
	//軌道ラップが起きた時に用いるもの
	public bool flgMoreRail;
	/// <summary>
	/// Counts rail contact points that jumped more than 0.2 along the checked axis. Each one adds
	/// 0.3 to the multiplier in addScore, so a count of 2 gives ×1.6.
	/// </summary>
	public float cntMoreRail;
	//加算をさせるための変数
	public int vcnt;
	/// <summary>
	/// Highest y the skater's rigidbody reached while in the ollie state; only Update raises it. A
	/// value of 0 is read as "no ollie", and addScore and endAir then drop the height term.
	/// </summary>
	public float maxH;
	/// <summary>
	/// Skater position when setAir was called, which endAir uses as the take-off point.
	/// </summary>
	public float airStX;
	public float airStY;
	public float airStZ;
	//ビックエアーかどうかで使用する変数
	public int isBig;
	/// <summary>
	/// Set by setAir and cleared by endAir, so endAir does nothing for a jump that setAir did not
	/// start.
	/// </summary>
	public bool airFlg;
	//開始直後用
	public float velRatio;
	//加点用
	public bool flgSmooth;
	/// <summary>
	/// Trick bonus flags. In addScore each set flag multiplies by 1.05 and then adds 100, 200 or
	/// 300, applied in the order method, tail, nose, so later flags also scale earlier bonuses.
	/// </summary>
	public bool flgMethod;
	public bool flgTail;
	public bool flgNose;
	//得点に必要なコインの加算
	public int cubeCnt;
	/// <summary>
	/// Combo count set outside this class. Above 1 it multiplies the points by 1+comboNum/10, so 3
	/// gives ×1.3; combined with repeated rail trails it can cut the points to a third.
	/// </summary>
	public float comboNum;
	//ポイントの桁算定定義
	public int score10000;
	/// <summary>
	/// Five decimal digits of the displayed score, from ten-thousands down to ones. 99999 is the
	/// largest value they can hold, which is why totalScore is capped there.
	/// </summary>
	public int score1000;
	public int score100;
	public int score10;
	public int score1;
	//ポイント加算の桁算定定義
	public int add10000;
	/// <summary>
	/// Same five-digit split for the pending addNum shown by setAdd; a value above 99999 would put
	/// more than one digit into add10000.
	/// </summary>
	public int add1000;
	public int add100;
	public int add10;
	public int add1;
	/// <summary>
	/// Coin display digits. coin1 is always 0, so the display reads ten times the coin count,
	/// matching the ×10 credited in setDB.
	/// </summary>
	public int coin100;
	public int coin10;
	public int coin1;
	/// <summary>
	/// Bonus coins from getAllBonusCoinNum when all five coins were taken. setCoinResult adds them
	/// into cubeCnt, and setDB leaves them out of the park's coin deduction.
	/// </summary>
	public int bonusCoinNum;
	/// <summary>
	/// Fetches uniswf from subcam and skater from this object. Every other method dereferences
	/// these two, so both components must be present.
	/// </summary>
	public virtual void Awake()
	{
		uniswfval = (uniswf) subcam.GetComponent("uniswf");
		skaterval = (skater) GetComponent("skater");
	}
	/// <summary>
	/// Resets run totals and trail history. The trick flags and cntMoreRail are cleared by
	/// resetCalc instead.
	/// </summary>
	public virtual void Start()
	{
		totalScore = 0;
		addNum = 0;
		RailTrail = new UnityScript.Lang.Array();
		PrevRailTrail1 = new UnityScript.Lang.Array();
		PrevRailTrail2 = new UnityScript.Lang.Array();
		PrevRailTrail3 = new UnityScript.Lang.Array();
		PrevRailTrail4 = new UnityScript.Lang.Array();
		turn = 0;
		railPoint = 0;
		calFlg = false;
		vcnt = 0;
		maxH = 0;
		isBig = 0;
		airFlg = false;
		velRatio = 0;
		cubeCnt = 0;
		bonusCoinNum = 0;
		comboNum = 0;
	}
	public virtual void Update()
	{
		// While uniswf is loading a bundle, no score display, commit or height tracking happens.
		if (uniswfval.flgOnLoadBundle)
		{
			return;
		}
		// The first frame after addScore queued points shows them as digits, e.g. 1234 gives
		// 0,1,2,3,4. isBig is cleared once it has been shown so it cannot reach the next trick.
		if (vcnt == 1)
		{
			add10000 = (int) Mathf.Floor(addNum / 10000);
			add1000 = (int) Mathf.Floor((addNum % 10000) / 1000);
			add100 = (int) Mathf.Floor((addNum % 10000 % 1000) / 100);
			add10 = (int) Mathf.Floor((addNum % 10000 % 1000 % 100) / 10);
			add1 = (int) Mathf.Floor((addNum % 10000 % 1000 % 100 % 10) / 1);
			uniswfval.setAdd(add10000, add1000, add100, add10, add1, isBig);
			isBig = 0;
		}
		else
		{
			// On other frames the pending value is committed once the add animation passes frame
			// 60.
			if (uniswfval.getMcFrameAdd() > 60)
			{
				addScoreTotal();
			}
		}
		// Tracks peak height during the ollie state for the height terms in addScore and endAir.
		if (skaterval.flgPos == skaterval.POS_OLLIE)
		{
			if (!(maxH >= ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.y))
			{
				maxH = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.y;
			}
		}
		// Counts frames only while points are pending.
		if (vcnt != 0)
		{
			vcnt++;
		}
	}
	/// <summary>
	/// Commits addNum into totalScore, capped at 99999 so it fits five digits: 99500 plus 800 shows
	/// 99999. It then pushes the digits, stops the add animation and zeroes vcnt so nothing stays
	/// pending.
	/// </summary>
	public virtual void addScoreTotal()
	{
		totalScore += addNum;
		if (totalScore > 99999)
		{
			totalScore = 99999;
		}
		addNum = 0;
		score10000 = (int) Mathf.Floor(totalScore / 10000);
		score1000 = (int) Mathf.Floor((totalScore % 10000) / 1000);
		score100 = (int) Mathf.Floor((totalScore % 10000 % 1000) / 100);
		score10 = (int) Mathf.Floor((totalScore % 10000 % 1000 % 100) / 10);
		score1 = (int) Mathf.Floor((totalScore % 10000 % 1000 % 100 % 10) / 1);
		uniswfval.setScore(score10000, score1000, score100, score10, score1);
		uniswfval.stopAdd();
		vcnt = 0;
	}
	/// <summary>
	/// Folds in any pending points so totalScore is final, shows it on the result screen and sets
	/// its class. When the score beats the stored best of the chosen park, it shows the new-best
	/// marker (res_new frame 2). Nothing is saved here, since setDB writes the best, and setDB
	/// reads totalScore as it stands then.
	/// </summary>
	public virtual void setScoreResult()
	{
		if (addNum > 0)
		{
			totalScore += addNum;
			if (totalScore > 99999)
			{
				totalScore = 99999;
			}
			addNum = 0;
		}
		score10000 = (int) Mathf.Floor(totalScore / 10000);
		score1000 = (int) Mathf.Floor((totalScore % 10000) / 1000);
		score100 = (int) Mathf.Floor((totalScore % 10000 % 1000) / 100);
		score10 = (int) Mathf.Floor((totalScore % 10000 % 1000 % 100) / 10);
		score1 = (int) Mathf.Floor((totalScore % 10000 % 1000 % 100 % 10) / 1);
		uniswfval.setResultScore(score10000, score1000, score100, score10, score1);
		uniswfval.setResultClass((int) totalScore);
		// Parks outside this chain, such as the tutorial, get no new-best marker.
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
		{
			if (totalScore > GameDataManager.scoreSunny)
			{
				uniswfval.res_new.gotoAndStop(2);
			}
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
			{
				if (totalScore > GameDataManager.scoreNight)
				{
					uniswfval.res_new.gotoAndStop(2);
				}
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
				{
					if (totalScore > GameDataManager.scoreBig)
					{
						uniswfval.res_new.gotoAndStop(2);
					}
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
					{
						if (totalScore > GameDataManager.scoreSea)
						{
							uniswfval.res_new.gotoAndStop(2);
						}
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
						{
							if (totalScore > GameDataManager.scoreSteel)
							{
								uniswfval.res_new.gotoAndStop(2);
							}
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
							{
								if (totalScore > GameDataManager.scoreGarden)
								{
									uniswfval.res_new.gotoAndStop(2);
								}
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
								{
									if (totalScore > GameDataManager.scoreUpper)
									{
										uniswfval.res_new.gotoAndStop(2);
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Result screen for the record modes, with rec shown as five digits; the integer divisions
	/// already give whole digits before Floor. Time attack keeps the lower value, with a stored 0
	/// meaning no record yet. Across keeps the greater uniswf.distance and downhill the greater
	/// spinSum, in record slots 0, 1 and 2, and a new record shows res_new frame 3.
	/// </summary>
	public virtual void setRecordResult(int rec)
	{
		score10000 = (int) Mathf.Floor(rec / 10000);
		score1000 = (int) Mathf.Floor((rec % 10000) / 1000);
		score100 = (int) Mathf.Floor((rec % 10000 % 1000) / 100);
		score10 = (int) Mathf.Floor((rec % 10000 % 1000 % 100) / 10);
		score1 = (int) Mathf.Floor((rec % 10000 % 1000 % 100 % 10) / 1);
		uniswfval.setResultScore(score10000, score1000, score100, score10, score1);
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TIMEATTACK)
		{
			if (rec < GameDataManager.recordTimeattack || GameDataManager.recordTimeattack == 0)
			{
				GameDataManager.setRecordTable(0, rec);
				uniswfval.res_new.gotoAndStop(3);
			}
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
			{
				if (uniswfval.distance > GameDataManager.recordAcross)
				{
					GameDataManager.setRecordTable(1, (int) uniswfval.distance);
					uniswfval.res_new.gotoAndStop(3);
				}
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_DOWNHILL)
				{
					if (uniswfval.spinSum > GameDataManager.recordDownhill)
					{
						Debug.Log(uniswfval.spinSum + "/" + GameDataManager.recordDownhill);
						GameDataManager.setRecordTable(2, (int) uniswfval.spinSum);
						uniswfval.res_new.gotoAndStop(3);
					}
				}
			}
		}
	}
	/// <summary>
	/// Works out the result class for the record modes and from it the event points or coins of
	/// this play, showing them through setResultCoin.
	/// </summary>
	public virtual void setClassEpCoinResult(int rec)
	{
		// Stays 1 for parks outside the three record modes.
		int scoreClass = 1;
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TIMEATTACK)
		{
			scoreClass = uniswfval.setResultClass(rec);
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_ACROSS)
			{
				scoreClass = uniswfval.setResultClass((int) uniswfval.distance);
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_DOWNHILL)
				{
					scoreClass = uniswfval.setResultClass((int) uniswfval.spinSum);
				}
			}
		}
		// Event points are only given during the first three event plays and while the total is
		// below 1000.
		if (GameDataManager.eventPlayCount < 3)
		{
			if (GameDataManager.EventPoints < 1000)
			{
				// Class 3 gives 7 points, or 21 with the boost, and the boost is used up either
				// way.
				int epNum = scoreClass + 4;
				if (GameDataManager.flgBoost)
				{
					epNum *= 3;
					// The coin display takes three digits, so each known epNum is split into tens
					// and ones, e.g. 27 as 0,2,7. Boosted values outside 18 to 36 in steps of 3
					// get no display call.
					if (epNum == 36)
					{
						uniswfval.setResultCoin(0, 3, 6, "default");
					}
					else
					{
						if (epNum == 33)
						{
							uniswfval.setResultCoin(0, 3, 3, "default");
						}
						else
						{
							if (epNum == 30)
							{
								uniswfval.setResultCoin(0, 3, 0, "default");
							}
							else
							{
								if (epNum == 27)
								{
									uniswfval.setResultCoin(0, 2, 7, "default");
								}
								else
								{
									if (epNum == 24)
									{
										uniswfval.setResultCoin(0, 2, 4, "default");
									}
									else
									{
										if (epNum == 21)
										{
											uniswfval.setResultCoin(0, 2, 1, "default");
										}
										else
										{
											if (epNum == 18)
											{
												uniswfval.setResultCoin(0, 1, 8, "default");
											}
										}
									}
								}
							}
						}
					}
					GameDataManager.setFlgBoost(false);
				}
				else
				{
					// Unboosted values 10 to 12 are split the same way; any other value goes whole
					// into the last digit.
					if (epNum == 12)
					{
						uniswfval.setResultCoin(0, 1, 2, "default");
					}
					else
					{
						if (epNum == 11)
						{
							uniswfval.setResultCoin(0, 1, 1, "default");
						}
						else
						{
							if (epNum == 10)
							{
								uniswfval.setResultCoin(0, 1, 0, "default");
							}
							else
							{
								uniswfval.setResultCoin(0, 0, epNum, "default");
							}
						}
					}
				}
				// Only the first threshold in this chain that the new total crosses gives its
				// item. For example, 35 plus 36 gives 71, which crosses both 40 and 70 but fires
				// only the 40 branch.
				int nowEpPoint = epNum + GameDataManager.EventPoints;
				if (GameDataManager.EventPoints < 10 && nowEpPoint >= 10)
				{
					uniswfval.isEventBonus = 0;
					ClothingShopMenu.setDbGetBox(77);
				}
				else
				{
					if (GameDataManager.EventPoints < 40 && nowEpPoint >= 40)
					{
						uniswfval.isEventBonus = 1;
						ClothingShopMenu.setDbGetBox(97);
					}
					else
					{
						if (GameDataManager.EventPoints < 70 && nowEpPoint >= 70)
						{
							uniswfval.isEventBonus = 2;
							ClothingShopMenu.setDbGetBox(41);
						}
						else
						{
							if (GameDataManager.EventPoints < 200 && nowEpPoint >= 200)
							{
								uniswfval.isEventBonus = 3;
								ClothingShopMenu.setDbGetBox(161);
							}
							else
							{
								if (GameDataManager.EventPoints < 400 && nowEpPoint >= 400)
								{
									uniswfval.isEventBonus = 4;
									ClothingShopMenu.setDbGetBox(162);
								}
								else
								{
									if (GameDataManager.EventPoints < 600 && nowEpPoint >= 600)
									{
										uniswfval.isEventBonus = 5;
										ClothingShopMenu.setDbGetBox(163);
									}
									else
									{
										if (GameDataManager.EventPoints < 800 && nowEpPoint >= 800)
										{
											uniswfval.isEventBonus = 6;
											ClothingShopMenu.setDbGetBox(119);
										}
										else
										{
											if (GameDataManager.EventPoints < 1000 && nowEpPoint >= 1000)
											{
												uniswfval.isEventBonus = 7;
												ClothingShopMenu.setDbGetBox(164);
											}
										}
									}
								}
							}
						}
					}
				}
				GameDataManager.setEpFluct(epNum);
			}
			else
			{
				// Once 1000 points are reached, the first two plays still pay coins: class minus
				// 1, shown as the tens digit and credited ×10, so class 4 gives 30 coins.
				if (GameDataManager.eventPlayCount < 2)
				{
					int epCoinNum = scoreClass - 1;
					uniswfval.setResultCoin(0, epCoinNum, 0, "eventafter");
					GameDataManager.setCoinFluct(epCoinNum * 10);
					BillingBehaviour.fluctCoin(epCoinNum * 10);
				}
				else
				{
					uniswfval.setResultCoin(0, 0, 0, "eventafter");
				}
			}
		}
		else
		{
			// From the third play on, nothing is given; only the display mode differs.
			if (GameDataManager.EventPoints < 1000)
			{
				uniswfval.setResultCoin(0, 0, 0, "default");
			}
			else
			{
				uniswfval.setResultCoin(0, 0, 0, "eventafter");
			}
		}
	}
	/// <summary>
	/// Saves the run. It writes totalScore to the park's score-table slot when it beats the stored
	/// best, grants each once-only bonus for the result class, and credits coins. The class is read
	/// from the res_class clip's current frame 4, 5 or 6, each mapped to its own gotBonus index
	/// (three per park, 20 to 22 for the upper park), and frame 6 also gives an item through
	/// setDbGetBox.
	/// </summary>
	public virtual void setDB()
	{
		int setCubeCnt = 0;
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TUTOR)
		{
			if (totalScore > GameDataManager.scoreTutor)
			{
				GameDataManager.setScoreTable(0, (int) totalScore);
			}
			// The tutorial bonus is 2000 coins, granted once regardless of score.
			if (GameDataManager.gotBonus[0] == 0)
			{
				GameDataManager.setGotBonus(0);
				setCubeCnt = 2000;
				uniswfval.isBonus = 0;
			}
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
			{
				if (totalScore > GameDataManager.scoreSunny)
				{
					GameDataManager.setScoreTable(1, (int) totalScore);
				}
				if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
				{
					if (GameDataManager.gotBonus[1] == 0)
					{
						GameDataManager.setGotBonus(1);
						uniswfval.isBonus = 1;
					}
				}
				else
				{
					if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
					{
						if (GameDataManager.gotBonus[2] == 0)
						{
							GameDataManager.setGotBonus(2);
							uniswfval.isBonus = 2;
						}
					}
					else
					{
						if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
						{
							if (GameDataManager.gotBonus[3] == 0)
							{
								GameDataManager.setGotBonus(3);
								uniswfval.isBonus = 3;
								ClothingShopMenu.setDbGetBox(76);
							}
						}
					}
				}
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
				{
					if (totalScore > GameDataManager.scoreNight)
					{
						GameDataManager.setScoreTable(2, (int) totalScore);
					}
					if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
					{
						if (GameDataManager.gotBonus[4] == 0)
						{
							GameDataManager.setGotBonus(4);
							uniswfval.isBonus = 4;
						}
					}
					else
					{
						if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
						{
							if (GameDataManager.gotBonus[5] == 0)
							{
								GameDataManager.setGotBonus(5);
								uniswfval.isBonus = 5;
							}
						}
						else
						{
							if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
							{
								if (GameDataManager.gotBonus[6] == 0)
								{
									GameDataManager.setGotBonus(6);
									uniswfval.isBonus = 6;
									ClothingShopMenu.setDbGetBox(52);
								}
							}
						}
					}
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
					{
						if (totalScore > GameDataManager.scoreBig)
						{
							GameDataManager.setScoreTable(3, (int) totalScore);
						}
						if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
						{
							if (GameDataManager.gotBonus[7] == 0)
							{
								GameDataManager.setGotBonus(7);
								uniswfval.isBonus = 7;
							}
						}
						else
						{
							if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
							{
								if (GameDataManager.gotBonus[8] == 0)
								{
									GameDataManager.setGotBonus(8);
									uniswfval.isBonus = 8;
								}
							}
							else
							{
								if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
								{
									if (GameDataManager.gotBonus[9] == 0)
									{
										GameDataManager.setGotBonus(9);
										uniswfval.isBonus = 9;
										ClothingShopMenu.setDbGetBox(104);
									}
								}
							}
						}
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
						{
							if (totalScore > GameDataManager.scoreSea)
							{
								GameDataManager.setScoreTable(4, (int) totalScore);
							}
							if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
							{
								if (GameDataManager.gotBonus[10] == 0)
								{
									GameDataManager.setGotBonus(10);
									uniswfval.isBonus = 10;
								}
							}
							else
							{
								if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
								{
									if (GameDataManager.gotBonus[11] == 0)
									{
										GameDataManager.setGotBonus(11);
										uniswfval.isBonus = 11;
									}
								}
								else
								{
									if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
									{
										if (GameDataManager.gotBonus[12] == 0)
										{
											GameDataManager.setGotBonus(12);
											uniswfval.isBonus = 12;
											ClothingShopMenu.setDbGetBox(116);
										}
									}
								}
							}
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
							{
								if (totalScore > GameDataManager.scoreSteel)
								{
									GameDataManager.setScoreTable(5, (int) totalScore);
								}
								if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
								{
									if (GameDataManager.gotBonus[13] == 0)
									{
										GameDataManager.setGotBonus(13);
										uniswfval.isBonus = 13;
									}
								}
								else
								{
									if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
									{
										if (GameDataManager.gotBonus[14] == 0)
										{
											GameDataManager.setGotBonus(14);
											uniswfval.isBonus = 14;
										}
									}
									else
									{
										if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
										{
											if (GameDataManager.gotBonus[15] == 0)
											{
												GameDataManager.setGotBonus(15);
												uniswfval.isBonus = 15;
												ClothingShopMenu.setDbGetBox(117);
											}
										}
									}
								}
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
								{
									if (totalScore > GameDataManager.scoreGarden)
									{
										GameDataManager.setScoreTable(6, (int) totalScore);
									}
									if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
									{
										if (GameDataManager.gotBonus[16] == 0)
										{
											GameDataManager.setGotBonus(16);
											uniswfval.isBonus = 16;
										}
									}
									else
									{
										if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
										{
											if (GameDataManager.gotBonus[17] == 0)
											{
												GameDataManager.setGotBonus(17);
												uniswfval.isBonus = 17;
											}
										}
										else
										{
											if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
											{
												if (GameDataManager.gotBonus[18] == 0)
												{
													GameDataManager.setGotBonus(18);
													uniswfval.isBonus = 18;
													ClothingShopMenu.setDbGetBox(118);
												}
											}
										}
									}
								}
								else
								{
									if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
									{
										if (totalScore > GameDataManager.scoreUpper)
										{
											GameDataManager.setScoreTable(7, (int) totalScore);
										}
										if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 4)
										{
											if (GameDataManager.gotBonus[20] == 0)
											{
												GameDataManager.setGotBonus(20);
												uniswfval.isBonus = 20;
											}
										}
										else
										{
											if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 5)
											{
												if (GameDataManager.gotBonus[21] == 0)
												{
													GameDataManager.setGotBonus(21);
													uniswfval.isBonus = 21;
												}
											}
											else
											{
												if (((pumpkin.swf.MovieClipPlayer) uniswfval.res_class).currentFrame == 6)
												{
													if (GameDataManager.gotBonus[22] == 0)
													{
														GameDataManager.setGotBonus(22);
														uniswfval.isBonus = 22;
														ClothingShopMenu.setDbGetBox(154);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Collected coins are credited ×10 only while the park still has coins left. The park pool
		// shrinks by the count without bonusCoinNum, which setCoinResult added into cubeCnt: 5
		// coins plus 3 bonus credit 80 and take 50 from the pool.
		if (cubeCnt > 0 && GameDataManager.lastParkCoin > 0)
		{
			setCubeCnt += cubeCnt * 10;
			GameDataManager.decrementParkCoin((cubeCnt - bonusCoinNum) * 10);
		}
		// One credit call covers both the tutorial bonus and the coins.
		if (setCubeCnt > 0)
		{
			GameDataManager.setCoinFluct(setCubeCnt);
			BillingBehaviour.fluctCoin(setCubeCnt);
		}
	}
	/// <summary>
	/// Credits the coins gathered so far, ×10, and takes them from the park pool, with no bonus and
	/// no score saving.
	/// </summary>
	public virtual void getCoinByInterrupt()
	{
		int getCoinNum = cubeCnt * 10;
		GameDataManager.decrementParkCoin(getCoinNum);
		GameDataManager.setCoinFluct(getCoinNum);
		BillingBehaviour.fluctCoin(getCoinNum);
	}
	public virtual void setCoinResult()
	{
		// Taking all five coins earns park-plus-class bonus coins. They are shown first in
		// "allcoin" mode and then added into cubeCnt, so the "default" display below and the later
		// setDB include them.
		if (cubeCnt == 5)
		{
			bonusCoinNum = getAllBonusCoinNum();
			int setCoin100 = 0;
			int setCoin10 = 0;
			int setCoin1 = 0;
			if (bonusCoinNum < 10)
			{
				setCoin100 = 0;
				setCoin10 = (int) Mathf.Floor(bonusCoinNum);
			}
			else
			{
				setCoin100 = (int) Mathf.Floor(bonusCoinNum / 10);
				setCoin10 = (int) Mathf.Floor(bonusCoinNum % 10);
			}
			setCoin1 = (int) Mathf.Floor(0);
			uniswfval.setResultCoin(setCoin100, setCoin10, setCoin1, "allcoin");
			cubeCnt += bonusCoinNum;
		}
		// 13 coins show as 1,3,0, i.e. 130, the same amount setDB credits.
		if (cubeCnt < 10)
		{
			coin100 = 0;
			coin10 = (int) Mathf.Floor(cubeCnt);
		}
		else
		{
			coin100 = (int) Mathf.Floor(cubeCnt / 10);
			coin10 = (int) Mathf.Floor(cubeCnt % 10);
		}
		coin1 = (int) Mathf.Floor(0);
		uniswfval.setResultCoin(coin100, coin10, coin1, "default");
	}
	/// <summary>
	/// Adds a park value to a score class. Below 20000 is class 0, and the class rises by 1 per
	/// 10000 up to 3 from 40000, so the sunny park (1) at 25000 gives 2. Parks not listed add 0.
	/// </summary>
	public virtual int getAllBonusCoinNum()
	{
		int parkNum = 0;
		int classNum = 0;
		if (totalScore >= 10000 && totalScore < 20000)
		{
			classNum = 0;
		}
		else
		{
			if (totalScore >= 20000 && totalScore < 30000)
			{
				classNum = 1;
			}
			else
			{
				if (totalScore >= 30000 && totalScore < 40000)
				{
					classNum = 2;
				}
				else
				{
					if (totalScore >= 40000)
					{
						classNum = 3;
					}
				}
			}
		}
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
		{
			parkNum = 1;
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
			{
				parkNum = 2;
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
				{
					parkNum = 3;
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
					{
						parkNum = 4;
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
						{
							parkNum = 6;
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
							{
								parkNum = 5;
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
								{
									parkNum = 6;
								}
							}
						}
					}
				}
			}
		}
		return parkNum + classNum;
	}
	/// <summary>
	/// Starts a trick. It resets the combo displays, stores the start position used for distance
	/// and height in addScore, and stores the start speed.
	/// </summary>
	public virtual void setScoreCount()
	{
		calFlg = true;
		uniswfval.comboText.gotoAndStop(1);
		uniswfval.combination.gotoAndStop(1);
		currentStPos = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position;
		velRatio = Mathf.Abs(skaterval.Skater.GetComponent<Rigidbody>().velocity.x) + Mathf.Abs(skaterval.Skater.GetComponent<Rigidbody>().velocity.z);
		uniswfval.btn_push.gotoAndStop(2);
	}
	/// <summary>
	/// Records the take-off point for endAir.
	/// </summary>
	public virtual void setAir(int fromPos)
	{
		airFlg = true;
		airStX = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.x;
		airStY = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.y;
		airStZ = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.z;
	}
	/// <summary>
	/// Ends a jump and judges whether it was big, leaving the result in isBig for addScore.
	/// </summary>
	public virtual void endAir()
	{
		// Reset on every call, even when no jump was started.
		skaterval.ollieForceCnt = 0;
		if (!airFlg)
		{
			return;
		}
		airFlg = false;
		float endAirX = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.x;
		float endAirZ = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.z;
		float distX = Mathf.Abs(endAirX - airStX);
		float distZ = Mathf.Abs(endAirZ - airStZ);
		float airHeight = Mathf.Abs(maxH - airStY);
		// With no ollie peak recorded, the height counts as 0.
		if (maxH == 0)
		{
			airHeight = 0;
		}
		float distanceAir = Mathf.Sqrt(distX * distX + distZ * distZ);
		// Big air is judged only for tricks with no rail points. Each park has its own height
		// limit and height-plus-distance limit: in the sunny park, height 3 and distance 12 give
		// 15, above 14, so isBig becomes 1.
		if (railPoint == 0)
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TUTOR)
			{
				if (airHeight > 4 || (distanceAir + airHeight) > 10)
				{
					isBig = 1;
				}
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
				{
					if (airHeight > 5 || (distanceAir + airHeight) > 14)
					{
						isBig = 1;
					}
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
					{
						if (airHeight > 7 || (distanceAir + airHeight) > 15)
						{
							isBig = 1;
						}
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
						{
							if (airHeight > 9 || (distanceAir + airHeight) > 20)
							{
								isBig = 1;
							}
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
							{
								if (airHeight > 10 || (distanceAir + airHeight) > 22)
								{
									isBig = 1;
								}
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
								{
									if (airHeight > 14 || (distanceAir + airHeight) > 32)
									{
										isBig = 1;
									}
								}
								else
								{
									if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
									{
										if (airHeight > 16 || (distanceAir + airHeight) > 40)
										{
											isBig = 1;
										}
									}
									else
									{
										if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
										{
											if (airHeight > 18.5f || (distanceAir + airHeight) > 48)
											{
												isBig = 1;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			isBig = 0;
		}
	}
	/// <summary>
	/// Adds the larger horizontal speed component per call, so vx -3 and vz 2 add 3; addScore later
	/// counts railPoint/6.
	/// </summary>
	public virtual void addRailScore()
	{
		float speedX = Mathf.Abs(skaterval.Skater.GetComponent<Rigidbody>().velocity.x);
		float speedZ = Mathf.Abs(skaterval.Skater.GetComponent<Rigidbody>().velocity.z);
		if (speedX > speedZ)
		{
			railPoint += speedX;
		}
		else
		{
			railPoint += speedZ;
		}
	}
	/// <summary>
	/// Appends a rail contact point, skipping one equal to the last. When isXlong is 0 the X gap is
	/// checked, otherwise the Z gap, and a gap above 0.2 counts as an extra rail section.
	/// </summary>
	public virtual void setRutRail(object vec, object isXlong)
	{
		if (RailTrail.length != 0)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[RailTrail.length - 1], vec))
			{
				return;
			}
			Vector3 lastPoint = (Vector3) RailTrail[RailTrail.length - 1];
			Vector3 newPoint = (Vector3) vec;
			float gapX = Mathf.Abs(lastPoint.x - newPoint.x);
			float gapZ = Mathf.Abs(lastPoint.z - newPoint.z);
			if ((gapX > 0.2f && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(isXlong, 0)) || (gapZ > 0.2f && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(isXlong, 0)))
			{
				flgMoreRail = true;
				cntMoreRail += 1;
			}
			else
			{
				flgMoreRail = false;
			}
		}
		RailTrail.Push(vec);
	}
	/// <summary>
	/// Ends a trick and computes its points. Only landResult == 1 keeps the points, and other values
	/// only update the record and are discarded.
	/// </summary>
	public virtual void addScore(int landResult)
	{
		// Ends the trick. Distances and height are floored to whole units before use.
		calFlg = false;
		float endPosX = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.x;
		float endPosZ = ((Rigidbody) skaterval.Skater.GetComponent(typeof(Rigidbody))).transform.position.z;
		float lenX = Mathf.Floor(Mathf.Abs(endPosX - currentStPos.x));
		float lenZ = Mathf.Floor(Mathf.Abs(endPosZ - currentStPos.z));
		float lenH = Mathf.Floor(Mathf.Abs(maxH - currentStPos.y));
		if (maxH == 0)
		{
			lenH = 0;
		}
		// Start (0,0,0), end x 3.7 z 4.2, peak 2.5 give 3, 4 and 2, so airScore is 5+16=21. With
		// turn 360 and no rail, sum = round(210+90) = 300.
		float airScore = Mathf.Sqrt(lenX * lenX + lenZ * lenZ) + (lenH * 8);
		float sum = Mathf.Round((airScore * 10) + (turn / 4) + (railPoint / 6));
		// Reached before the checks below, so a failed or too-small trick still counts in downhill
		// mode.
		if (uniswfval.mode == "downhill")
		{
			uniswfval.setRecordTotal(landResult);
		}
		// If the previous trick's points are still pending, they are committed first when this
		// trick is worth at least 10. A smaller trick is dropped at once, and the pending points
		// keep animating with the trail history and isBig untouched.
		if (vcnt != 0)
		{
			if (sum >= 10)
			{
				addScoreTotal();
			}
			else
			{
				resetCalc();
				return;
			}
		}
		addNum = sum;
		if (flgMethod)
		{
			addNum = (addNum * 1.05f) + 100;
		}
		if (flgTail)
		{
			addNum = (addNum * 1.05f) + 200;
		}
		if (flgNose)
		{
			addNum = (addNum * 1.05f) + 300;
		}
		// Multipliers follow the flat bonuses. Continuing the example with comboNum 2: 300 ×1.2 =
		// 360, and ×1.1 in the sunny park gives 396.
		if (comboNum > 1)
		{
			addNum *= 1 + (comboNum / 10);
		}
		if (velRatio > 1)
		{
			addNum *= 1 + (velRatio / 20);
		}
		if (cntMoreRail > 0)
		{
			addNum *= 1 + (0.3f * cntMoreRail);
		}
		if (flgSmooth)
		{
			addNum *= 1.1f;
		}
		// Park factor; the tutorial and unlisted parks keep ×1.
		if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
		{
			addNum *= 1.1f;
		}
		else
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
			{
				addNum *= 1;
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
				{
					addNum *= 0.6f;
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
					{
						addNum *= 0.8f;
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
						{
							addNum *= 0.4f;
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
							{
								addNum *= 0.4f;
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
								{
									addNum *= 0.25f;
								}
							}
						}
					}
				}
			}
		}
		// The big-air bonus is added after every multiplier, so it is not scaled.
		if (isBig == 1)
		{
			if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TUTOR)
			{
				addNum += 400;
			}
			else
			{
				if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
				{
					addNum += 600;
				}
				else
				{
					if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
					{
						addNum += 800;
					}
					else
					{
						if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
						{
							addNum += 1000;
						}
						else
						{
							if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
							{
								addNum += 1200;
							}
							else
							{
								if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
								{
									addNum += 1400;
								}
								else
								{
									if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
									{
										addNum += 1500;
									}
									else
									{
										if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
										{
											addNum += 1500;
										}
									}
								}
							}
						}
					}
				}
			}
		}
		if (railPoint > 0)
		{
			int repeatCount = 0;
			int matchCount1 = 0;
			int matchCount2 = 0;
			int matchCount3 = 0;
			int matchCount4 = 0;
			int i = 0;
			// Trails match when they have equal length and every point is equal, in the same order
			// or reversed. Empty previous trails never count.
			if (RailTrail.length == PrevRailTrail1.length)
			{
				for (i = 0; i < PrevRailTrail1.length; i++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail1[i]))
					{
						matchCount1 += 1;
					}
				}
				if (PrevRailTrail1.length > 0 && PrevRailTrail1.length == matchCount1)
				{
					repeatCount += 1;
				}
				else
				{
					matchCount1 = 0;
					for (i = 0; i < PrevRailTrail1.length; i++)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail1[PrevRailTrail1.length - 1 - i]))
						{
							matchCount1 += 1;
						}
					}
					if (PrevRailTrail1.length > 0 && PrevRailTrail1.length == matchCount1)
					{
						repeatCount += 1;
					}
				}
			}
			if (RailTrail.length == PrevRailTrail2.length)
			{
				for (i = 0; i < PrevRailTrail2.length; i++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail2[i]))
					{
						matchCount2 += 1;
					}
				}
				if (PrevRailTrail2.length > 0 && PrevRailTrail2.length == matchCount2)
				{
					repeatCount += 1;
				}
				else
				{
					matchCount2 = 0;
					for (i = 0; i < PrevRailTrail2.length; i++)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail2[PrevRailTrail2.length - 1 - i]))
						{
							matchCount2 += 1;
						}
					}
					if (PrevRailTrail2.length > 0 && PrevRailTrail2.length == matchCount2)
					{
						repeatCount += 1;
					}
				}
			}
			if (RailTrail.length == PrevRailTrail3.length)
			{
				for (i = 0; i < PrevRailTrail3.length; i++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail3[i]))
					{
						matchCount3 += 1;
					}
				}
				if (PrevRailTrail3.length > 0 && PrevRailTrail3.length == matchCount3)
				{
					repeatCount += 1;
				}
				else
				{
					matchCount3 = 0;
					for (i = 0; i < PrevRailTrail3.length; i++)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail3[PrevRailTrail3.length - 1 - i]))
						{
							matchCount3 += 1;
						}
					}
					if (PrevRailTrail3.length > 0 && PrevRailTrail3.length == matchCount3)
					{
						repeatCount += 1;
					}
				}
			}
			if (RailTrail.length == PrevRailTrail4.length)
			{
				for (i = 0; i < PrevRailTrail4.length; i++)
				{
					if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail4[i]))
					{
						matchCount4 += 1;
					}
				}
				if (PrevRailTrail4.length > 0 && PrevRailTrail4.length == matchCount4)
				{
					repeatCount += 1;
				}
				else
				{
					matchCount4 = 0;
					for (i = 0; i < PrevRailTrail4.length; i++)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(RailTrail[i], PrevRailTrail4[PrevRailTrail4.length - 1 - i]))
						{
							matchCount4 += 1;
						}
					}
					if (PrevRailTrail4.length > 0 && PrevRailTrail4.length == matchCount4)
					{
						repeatCount += 1;
					}
				}
			}
			// A repeated rail run within a combo cuts the points to a third.
			if ((comboNum >= 3 && repeatCount >= 2) || (comboNum == 2 && repeatCount >= 3))
			{
				uniswfval.comboText.gotoAndStop(3);
				addNum /= 3;
			}
			// Only rail tricks shift the history: the oldest trail is dropped, the current one
			// becomes PrevRailTrail1, and a fresh array starts the next trick.
			PrevRailTrail4 = PrevRailTrail3;
			PrevRailTrail3 = PrevRailTrail2;
			PrevRailTrail2 = PrevRailTrail1;
			PrevRailTrail1 = RailTrail;
			RailTrail = new UnityScript.Lang.Array();
		}
		// Only landed tricks worth at least 10 keep their points; vcnt going from 0 to 1 makes
		// Update show them.
		addNum = Mathf.Round(addNum);
		if (addNum >= 10 && landResult == 1)
		{
			vcnt++;
		}
		else
		{
			addNum = 0;
		}
		// A failed landing clears the big-air flag so it cannot carry into the next trick.
		if (landResult != 1)
		{
			isBig = 0;
		}
		resetCalc();
	}
	/// <summary>
	/// Clears the per-trick inputs. addNum, vcnt, isBig and RailTrail are left alone so pending
	/// points keep running.
	/// </summary>
	public virtual void resetCalc()
	{
		// The button frame depends on the control type.
		if (GameDataManager.btnType == uniswfval.TYPE_PRO)
		{
			uniswfval.btn_push.gotoAndStop(1);
		}
		else
		{
			uniswfval.btn_push.gotoAndStop(3);
		}
		currentStPos = new Vector3(0, 0, 0);
		turn = 0;
		railPoint = 0;
		maxH = 0;
		comboNum = 0;
		cntMoreRail = 0;
		velRatio = 0;
		flgSmooth = false;
		flgMethod = false;
		flgTail = false;
		flgNose = false;
	}
}
