/*
 * Drives the clothing shop menu one frame at a time. The first frame after the database and UI
 * flags are both set builds every panel, the header and the sound state; later frames each act on
 * one SEQUENCE state. Most states wait for a clip's currentFrame to pass a mark, then pin the clip
 * on a rest frame, park hidden panels at x = 10000, start the next clip and store the next state,
 * so a screen change runs as an out-state, an in-state and a resting state. flgMotion is true
 * while such a change runs, and it gates the touch toggle and the Escape hook at the end. Ranking
 * and payment states poll flags held in GameDataManager and BillingBehaviour, and reset them to
 * mark a reply as handled.
 */
using UnityEngine;



public partial class ClothingShopMenu : MonoBehaviour {




	//update()
	public virtual void Update () {

		// Builds the whole menu once, because flgInitUiAll is set below and keeps this block from
		// running again. The shop, event and profile panels are each built and then taken down
		// again straight away, while the skate panel is built and kept. The header, covers and tab
		// are added to the stage only after all panels exist.
		if( GameDataManager.flgSetDB == true && this.flgSetUI == true && flgInitUiAll == false ) {



			initProfileUI();
			initShopUI();
			deleteShopUI();
			initEventUI();
			deleteEventUI();
			initSkateUI();
			deleteProfileUI();

			//表示系
			stage.addChild( this.header_bg );
			stage.addChild( this.header_status );
			stage.addChild( this.header_coin );
			stage.addChild( this.header_sound );
			stage.addChild( this.covertop );
			stage.addChild( this.coverbottom );
			stage.addChild( this.tab );

			setHeadParam("init");
			setScore();
			setCoin();

			FLG_YET_RESET = true;
			flgInitUiAll = true;

			//サウンド初期化
			header_sound.gotoAndStop(GameDataManager.muteLevel + 1 );
			if( GameDataManager.muteLevel != 0 ){
				bgmAudioSource.Stop();
			} else {
				bgmAudioSource.Play();
			}
		} else {
			// Until the menu is built, a frame with either ready flag still false ends here. Once
			// flgInitUiAll is true these checks no longer stop the frame, even if a flag drops
			// back to false.
			if( GameDataManager.flgSetDB == false || this.flgSetUI == false )
			if( flgInitUiAll == false )
			return;
		}




		// SEQUENCE is read once, so at most one branch below runs per frame and a state set inside
		// it is acted on from the next frame. The touch check after the chain reads SEQUENCE
		// again, so it sees a new value at once.
		int _seq = SEQUENCE;

		//スケートパーク吐き出し
		if( _seq == SEQ_SKATE_PARK_OUT ) {
			// Waits for the park picker to play to frame 26, then stops it, moves it off screen
			// and brings the mode panel in.
			if( park.currentFrame >= 26 ) {

				park.stop();
				park.x = 10000;
				mode.x = this.x_mode;

				//英語の時のシークが一つずれている
				if( GameDataManager.language == "jp" ) {
					// Each park other than the tutorial gets its own frame only while the score
					// checked with it is under the limit; otherwise frame 2 is shown. For example,
					// DESIDE_NIGHT with scoreSunny 12000 stops on frame 3 here and on frame 4 in
					// the other branch, but with scoreSunny 20000 it falls through to frame 2.
					if( desidePark == DESIDE_TUTOR )                            mode_motion.gotoAndStop( 1);	//チュートリアル
					else if( desidePark == DESIDE_NIGHT && GameDataManager.scoreSunny < 15000 )  mode_motion.gotoAndStop( 3);	//ナイト
					else if( desidePark == DESIDE_BIG && GameDataManager.scoreNight < 15000 )mode_motion.gotoAndStop( 5);	//ビック
					else if( desidePark == DESIDE_SEA && GameDataManager.scoreBig < 15000 )  mode_motion.gotoAndStop( 7);	//シー
					else if( desidePark == DESIDE_STEEL && GameDataManager.scoreSea < 15000 )    mode_motion.gotoAndStop( 9);	//スティール
					else if( desidePark == DESIDE_GARDEN && GameDataManager.scoreSteel < 25000 ) mode_motion.gotoAndStop(11);	//ガーデン
					else if( desidePark == DESIDE_UPPER && GameDataManager.scoreGarden < 35000 ) mode_motion.gotoAndStop(13);	//アッパー
					else                                                        mode_motion.gotoAndStop( 2);	//サニー
				} else {
					if( desidePark == DESIDE_TUTOR )                            mode_motion.gotoAndStop( 1);	//チュートリアル
					else if( desidePark == DESIDE_NIGHT && GameDataManager.scoreSunny < 15000 )  mode_motion.gotoAndStop( 4);	//ナイト
					else if( desidePark == DESIDE_BIG && GameDataManager.scoreNight < 15000 )mode_motion.gotoAndStop( 6);	//ビック
					else if( desidePark == DESIDE_SEA && GameDataManager.scoreBig < 15000 )  mode_motion.gotoAndStop( 8);	//シー
					else if( desidePark == DESIDE_STEEL && GameDataManager.scoreSea < 15000 )    mode_motion.gotoAndStop(10);	//スティール
					else if( desidePark == DESIDE_GARDEN && GameDataManager.scoreSteel < 25000 ) mode_motion.gotoAndStop(12);	//ガーデン
					else if( desidePark == DESIDE_UPPER && GameDataManager.scoreGarden < 35000 ) mode_motion.gotoAndStop(14);	//アッパー
					else                                                        mode_motion.gotoAndStop( 2);	//サニー
				}

				// The rank button shows frame 2 for the tutorial and frame 1 for every other park.
				if( desidePark == DESIDE_TUTOR ) {
					rank_btn.gotoAndStop(2);
				} else {
					rank_btn.gotoAndStop(1);
				}

				mode.gotoAndPlay(1);

				// tab_skate plays from frame 3 here and is pinned at frame 11 once the mode panel
				// has arrived.
				tab_skate.gotoAndPlay(3);

				SEQUENCE = SEQ_SKATE_MODE_IN;
			}
		} else if( _seq == SEQ_SKATE_MODE_IN ) {
			// The mode panel is in by frame 10, so it is pinned at 13 and flgMotion is cleared,
			// which lets the touch toggle and the Escape hook act again.
			if( mode.currentFrame >= 10 ) {
				mode.gotoAndStop(13);
				SEQUENCE = SEQ_SKATE_MODE;

				tab_skate.gotoAndStop(11);

				flgMotion = false;
			}
		} else if( _seq == SEQ_NAME_IN ) {
			if( setname.currentFrame >= 10 ) {
				setname.gotoAndStop(13);
				SEQUENCE = SEQ_NAME;
				// The ranking reply left flgRankInfo at 1; SEQ_NAME edits the name at 0.
				GameDataManager.flgRankInfo = 0;

				flgMotion = false;
			}
		} else if( _seq == SEQ_RANK_IN ) {
			if( ranking.currentFrame >= 10 ) {
				ranking.gotoAndStop(13);
				SEQUENCE = SEQ_RANK;

				flgMotion = false;
			}



		} else if( _seq == SEQ_NAME ) {
			// While flgRankInfo is 0 the name wheels turn. rollCnt lets only every eighth frame
			// through: from 0, seven frames return early and the eighth moves the letters. Each
			// slot flagged to roll steps one frame, wrapping from 41 to 1 going up and from 1 to
			// 41 going down. The early return also skips the touch, bundle-error and Escape checks
			// at the end of Update on those frames.
			if( GameDataManager.flgRankInfo == 0 ) {
				rollCnt ++;
				if( rollCnt < 8 )
				return;
				rollCnt = 0;
				for( int i=0 ; i<5 ; i++ ) {//A~Z.下の名前も(一連の動作...始まり)
					if( flgAryRollToB[i] == true ) {
						if( aryNameN[i].currentFrame == 41 )	aryNameN[i].gotoAndStop(1);
						else									aryNameN[i].gotoAndStop( aryNameN[i].currentFrame +1 );
					} else if( flgAryRollToSpace[i] == true ) {//Z~A
						if( aryNameN[i].currentFrame == 1 )		aryNameN[i].gotoAndStop(41);
						else									aryNameN[i].gotoAndStop( aryNameN[i].currentFrame -1 );
					}
				}//一連の動作...終わり, A~Z
			} else if( GameDataManager.flgRankInfo == 2 ) {
				// A ranking reply has arrived (flgRankInfo 2). If userName is still empty, alert 9
				// shows and editing resumes at 0; otherwise the flag goes to 1 and the name panel
				// plays out from frame 20.
				hideLoadingDb();
				if( GameDataManager.userName == string.Empty ) {
					putOkAlert( 9);
					GameDataManager.flgRankInfo = 0;
				} else {
					GameDataManager.flgRankInfo = 1;
					setname.gotoAndPlay( 20);
					SEQUENCE = SEQ_NAME_OUT;
					flgMotion = true;
				}
			}
		} else if( _seq == SEQ_RANK_OUT ) {
			// The closing clip ends at frame 29, and any frame below 10 also ends the wait, so a
			// clip already back at its start does not hold the state. The three event parks return
			// to the event mode panel and all others to the skate one.
			if( ranking.currentFrame >= 29 || ranking.currentFrame < 10 ) {
				ranking.gotoAndStop(30);
				ranking.x = 10000;
				mode.x = this.x_mode;
				mode.gotoAndPlay(1);
				if( desidePark == DESIDE_TIMEATTACK || desidePark == DESIDE_ACROSS || desidePark == DESIDE_DOWNHILL ) {
					SEQUENCE = SEQ_EVENT_MODE_IN;
				} else {
					SEQUENCE = SEQ_SKATE_MODE_IN;
				}
			}

		} else if( _seq == SEQ_NAME_OUT ) {
			if( setname.currentFrame >= 29 || setname.currentFrame < 10 ) {
				setname.gotoAndStop(30);
				setname.x = 10000;

				// An empty userName after the name panel closes goes back to the mode panel. A set
				// name opens the ranking, with its data filled by setRankData before the clip
				// starts.
				if( GameDataManager.userName == string.Empty ) {
					mode.x = this.x_mode;
					mode.gotoAndPlay(1);
					if( desidePark == DESIDE_TIMEATTACK || desidePark == DESIDE_ACROSS || desidePark == DESIDE_DOWNHILL ) {
						SEQUENCE = SEQ_EVENT_MODE_IN;
					} else {
						SEQUENCE = SEQ_SKATE_MODE_IN;
					}
				} else {
					SEQUENCE = SEQ_RANK_IN;
					setRankData();
					ranking.x = x_rank;
					ranking.gotoAndPlay(1);
				}
			}



		//スケートモード吐き出し
		} else if( _seq == SEQ_SKATE_MODE ) {
			// Uses the same reply handling as the name screen, but an empty rankingText gives
			// alert 38. A filled one plays the mode panel out from frame 14 with desideMode set to
			// DESIDE_RANK, which the out-state reads to open the ranking.
			if( GameDataManager.flgRankInfo == 2 ) {
				hideLoadingDb();
				if( GameDataManager.rankingText == string.Empty ) {
					putOkAlert( 38);
					GameDataManager.flgRankInfo = 0;
				} else {
					GameDataManager.flgRankInfo = 1;
					mode.gotoAndPlay( 14);
					desideMode = DESIDE_RANK;
					SEQUENCE = SEQ_SKATE_MODE_OUT;
					flgMotion = true;
				}
			}

		} else if( _seq == SEQ_SKATE_MODE_OUT ) {
			// The panel has left once it reaches frame 23 or wraps below 10. desideMode then picks
			// the next step: DESIDE_NONE goes back to the park picker, DESIDE_RANK opens name
			// entry or the ranking, and any other value loads the chosen park scene.
			if( mode.currentFrame >= 23 || mode.currentFrame < 10 ) {
				mode.gotoAndStop(25);
				mode.x = 10000;
				if( desideMode == DESIDE_NONE ) {
					SEQUENCE = SEQ_SKATE_PARK_IN;
					tab_skate.gotoAndStop(20);
					park.x = x_park;
					park.gotoAndPlay(1);
				} else if( desideMode == DESIDE_RANK ) {
					if( GameDataManager.userName == string.Empty ) {
						// With no user name yet, all five name slots are reset to frame 41, with
						// their W, U and D clips on frame 1. Slot 0 alone is then set to frame 1,
						// with its W clip playing and U and D on frame 2, and kariName is emptied
						// before the name panel slides in.
						for( int i=0 ; i<5 ; i++ ) {
							aryNameN[i].gotoAndStop(41);//↑
							aryNameW[i].gotoAndStop( 1);
							aryNameU[i].gotoAndStop( 1);
							aryNameD[i].gotoAndStop( 1);
						}
						aryNameN[0].gotoAndStop(  1);//A
						aryNameW[0].gotoAndPlay(  1);
						aryNameU[0].gotoAndStop( 2);
						aryNameD[0].gotoAndStop( 2);
						nameOkBtn.gotoAndStop( 1);
						GameDataManager.kariName = string.Empty;
						SEQUENCE = SEQ_NAME_IN;
						setname.x = x_rank;
						setname.gotoAndPlay(1);
						flgMotion = true;
					} else {
						SEQUENCE = SEQ_RANK_IN;
						setRankData();
						ranking.x = x_rank;
						ranking.gotoAndPlay(1);
						flgMotion = true;
					}
				} else {
					// The load screen is put on the stage first. Billing is then stopped, and
					// textures and unused assets are released, before Application.LoadLevel swaps
					// the scene.
					stage.addChild( load_scene );
					load_scene.x = x_loading;
					load_scene.gotoAndStop(1);
					// Both DESIDE states have an empty branch below, so the menu does nothing more
					// from here.
					SEQUENCE = SEQ_SKATE_DESIDE;

					BillingBehaviour.stopIAB();

					this.unloadUniswfTexture();
					Resources.UnloadUnusedAssets();
					if( desidePark == DESIDE_TUTOR )		Application.LoadLevel("Park_0");
					else if( desidePark == DESIDE_SUNNY )		Application.LoadLevel("ParkA");
					else if( desidePark == DESIDE_NIGHT )		Application.LoadLevel("ParkB");
					else if( desidePark == DESIDE_BIG )		Application.LoadLevel("ParkC");
					else if( desidePark == DESIDE_SEA )		Application.LoadLevel("parkD");
					else if( desidePark == DESIDE_STEEL )		Application.LoadLevel("parkE");
					else if( desidePark == DESIDE_GARDEN )		Application.LoadLevel("ParkF");
					else if( desidePark == DESIDE_UPPER )		Application.LoadLevel("ParkG");
				}
			}



		//イベントパーク吐き出し
		} else if( _seq == SEQ_EVENT_PARK_OUT ) {
			// The event picker closes at frame 26; it and the achievement panel are moved off
			// screen together before the mode panel comes in.
			if( parkevent.currentFrame >= 26 ) {
				parkevent.stop();
				parkevent.x = 10000;
				achieve.stop();
				achieve.x = 10000;
				mode.x = this.x_mode;

				mode_motion.gotoAndStop(1);

				// The event frames sit one lower in the jp build: 15 and 17 instead of 16 and 18.
				// For each eventTodayPark value, one event keeps frame 1 and leaves mode_bcmotion
				// untouched (0: downhill, 1: time attack, 2: across), and the other two get the
				// two frames in turn. For example, eventTodayPark 1 with DESIDE_ACROSS in jp shows
				// frame 15 and sets mode_bcmotion to 1. Any other eventTodayPark value leaves
				// frame 1 for every event.
				int motTimeAttack	= 16;	int motAcross	= 18;
				if( GameDataManager.language == "jp" ) {
					motTimeAttack	= 15;	motAcross		= 17;
				}

				if( GameDataManager.eventTodayPark == 1 ) {
					if(		desidePark == DESIDE_ACROSS)		mode_motion.gotoAndStop( motTimeAttack);
					else if( desidePark == DESIDE_DOWNHILL)		mode_motion.gotoAndStop( motAcross);
					if( desidePark != DESIDE_TIMEATTACK)		mode_bcmotion.gotoAndStop(1);
				} else if( GameDataManager.eventTodayPark == 2 ) {
					if(		desidePark == DESIDE_TIMEATTACK)	mode_motion.gotoAndStop( motAcross);
					else if( desidePark == DESIDE_DOWNHILL)		mode_motion.gotoAndStop( motTimeAttack);
					if( desidePark != DESIDE_ACROSS)			mode_bcmotion.gotoAndStop(1);
				} else if( GameDataManager.eventTodayPark == 0 ) {
					if(		desidePark == DESIDE_TIMEATTACK)	mode_motion.gotoAndStop( motTimeAttack);
					else if( desidePark == DESIDE_ACROSS		)mode_motion.gotoAndStop( motAcross);
					if( desidePark != DESIDE_DOWNHILL)			mode_bcmotion.gotoAndStop(1);
				}

				mode.gotoAndPlay(1);

				tab_event.gotoAndPlay(3);

				SEQUENCE = SEQ_EVENT_MODE_IN;
			}
		} else if( _seq == SEQ_EVENT_MODE_IN ) {
			if( mode.currentFrame >= 10 ) {
				mode.gotoAndStop(13);
				SEQUENCE = SEQ_EVENT_MODE;

				tab_event.gotoAndStop(11);

				flgMotion = false;
			}
		} else if( _seq == SEQ_EVENT_MODE ) {
			// Mirrors the skate mode reply check, but sends the panel to SEQ_EVENT_MODE_OUT
			// instead.
			if( GameDataManager.flgRankInfo == 2 ) {
				hideLoadingDb();
				if( GameDataManager.rankingText == string.Empty ) {
					putOkAlert( 38);
					GameDataManager.flgRankInfo = 0;
				} else {
					GameDataManager.flgRankInfo = 1;
					mode.gotoAndPlay( 14);
					desideMode = DESIDE_RANK;
					SEQUENCE = SEQ_EVENT_MODE_OUT;
					flgMotion = true;
				}
			}

		} else if( _seq == SEQ_EVENT_MODE_OUT ) {
			// Makes the same three-way choice as the skate mode exit, except that DESIDE_NONE also
			// brings the achievement panel back with the event picker.
			if( mode.currentFrame >= 23 || mode.currentFrame < 10 ) {
				mode.gotoAndStop(25);
				mode.x = 10000;
				if( desideMode == DESIDE_NONE ) {
					SEQUENCE = SEQ_EVENT_PARK_IN;
					tab_event.gotoAndStop(20);
					parkevent.x = this.x_park;
					parkevent.gotoAndPlay(1);
					achieve.x = x_achieve;
					achieve.gotoAndPlay(1);
				} else if( desideMode == DESIDE_RANK ) {
					if( GameDataManager.userName == string.Empty ) {
						for( int i=0 ; i<5 ; i++ ) {
							aryNameN[i].gotoAndStop(41);//↑
							aryNameW[i].gotoAndStop( 1);
							aryNameU[i].gotoAndStop( 1);
							aryNameD[i].gotoAndStop( 1);
						}
						aryNameN[0].gotoAndStop(  1);//A
						aryNameW[0].gotoAndPlay(  1);
						aryNameU[0].gotoAndStop( 2);
						aryNameD[0].gotoAndStop( 2);
						nameOkBtn.gotoAndStop( 1);
						GameDataManager.kariName = string.Empty;
						SEQUENCE = SEQ_NAME_IN;
						setname.x = x_rank;
						setname.gotoAndPlay(1);
						flgMotion = true;
					} else {
						SEQUENCE = SEQ_RANK_IN;
						setRankData();
						ranking.x = x_rank;
						ranking.gotoAndPlay(1);
						flgMotion = true;
					}
				} else {
					// Only the three event parks map to a scene here.
					stage.addChild( load_scene );
					load_scene.x = x_loading;
					load_scene.gotoAndStop(1);
					SEQUENCE = SEQ_EVENT_DESIDE;

					BillingBehaviour.stopIAB();

					this.unloadUniswfTexture();
					Resources.UnloadUnusedAssets();
					if( desidePark == DESIDE_TIMEATTACK )	Application.LoadLevel("eventA");
					else if( desidePark == DESIDE_ACROSS )	Application.LoadLevel("eventB");
					else if( desidePark == DESIDE_DOWNHILL )	Application.LoadLevel("eventC");
				}
			}



		} else if( _seq == SEQ_SKATE_DESIDE || _seq == SEQ_EVENT_DESIDE ) {

		} else if( _seq == SEQ_SKATE_PARK_IN ) {
			// Unlike the other waits, this one needs the clip strictly past frame 15; it then
			// rewinds the clip to 15 and maps desidePark to the matching park state. desidePark is
			// cleared afterwards, so the next pick starts from DESIDE_NONE.
			if( park.currentFrame > 15 ) {
				park.gotoAndStop(15);
				if( desidePark == DESIDE_TUTOR )	SEQUENCE = SEQ_SKATE_PARK_TUTOR;
				else if( desidePark == DESIDE_SUNNY ) SEQUENCE = SEQ_SKATE_PARK_SUNNY;
				else if( desidePark == DESIDE_NIGHT ) SEQUENCE = SEQ_SKATE_PARK_NIGHT;
				else if( desidePark == DESIDE_BIG ) SEQUENCE = SEQ_SKATE_PARK_BIG;
				else if( desidePark == DESIDE_SEA ) SEQUENCE = SEQ_SKATE_PARK_SEA;
				else if( desidePark == DESIDE_STEEL ) SEQUENCE = SEQ_SKATE_PARK_STEEL;
				else if( desidePark == DESIDE_GARDEN ) SEQUENCE = SEQ_SKATE_PARK_GARDEN;
				else if( desidePark == DESIDE_UPPER ) SEQUENCE = SEQ_SKATE_PARK_UPPER;
				desidePark = DESIDE_NONE;
				FLG_YETBG = true;

				flgMotion = false;
			}
		} else if( _seq == SEQ_EVENT_PARK_IN ) {
			if( parkevent.currentFrame > 15 ) {
				parkevent.gotoAndStop(15);
				achieve.gotoAndStop(15);
				if( desidePark == DESIDE_TIMEATTACK )SEQUENCE = SEQ_EVENT_PARK_TIMEATTACK;
				else if( desidePark == DESIDE_ACROSS )SEQUENCE = SEQ_EVENT_PARK_ACROSS;
				else if( desidePark == DESIDE_DOWNHILL )SEQUENCE = SEQ_EVENT_PARK_DOWNHILL;
				desidePark = DESIDE_NONE;
				FLG_YETBG = true;

				flgMotion = false;
			}

		} else if( _seq == SEQ_SKATE_PARK_IN_INIT ) {
			// The first entry plays the picker beyond frame 61 before pinning it at frame 15, the
			// same rest frame the normal entry uses.
			if( park.currentFrame > 61 ) {
				park.gotoAndStop(15);
				desidePark = DESIDE_NONE;
				FLG_YETBG = true;

				flgMotion = false;
			}



		//ショップ
		} else if( _seq == SEQ_SHOP_BOXSELECT_OUT ) {
			// flgItems picks what follows the box screen: 0 opens the coin screen, 1 or 2 the item
			// list, and 3 or 4 the box opening, with the box colour set for that value.
			if( box_select.currentFrame >= 10 ) {
				box_select.gotoAndStop(10);
				box_select.x = 10000;
				if( flgItems == 0 ) {
					coin_select.x = x_coin_select;
					coin_select.gotoAndPlay(11);
					SEQUENCE = SEQ_SHOP_COINSELECT_IN;
				} else if( flgItems == 1 || flgItems == 2 ) {
					items_view.x = x_items_view;
					items_list.x = x_items_list;
					items_view.gotoAndPlay(11);
					items_list.gotoAndPlay(11);
					items_list_motion.gotoAndPlay(1);
					SEQUENCE = SEQ_SHOP_SEEITEMS_IN;
				} else if( flgItems == 3 || flgItems == 4 ) {
					// The 3D box is brought to x = 0 through its Rigidbody's transform;
					// SEQ_SHOP_GOT sends it back to x = 1000.
					Vector3 boxPosition;
					boxPosition = box_model.GetComponent<Rigidbody>().transform.position;
					boxPosition.x = 0;
					box_model.GetComponent<Rigidbody>().transform.position = boxPosition;
					box_get.x = x_box_get;
					if( flgItems == 3 )boxMat.color = boxColor100;
					else if( flgItems == 4 )boxMat.color = boxColor1000;
					box_model.GetComponent<Animation>().Play("open");
					box_get.gotoAndPlay(1);
					SEQUENCE = SEQ_SHOP_GET;
				}
				tab_shop.gotoAndPlay(2);
			}

		} else if( _seq == SEQ_SHOP_COINSELECT_IN ) {
			// The coin screen has arrived on frame 20, or on any frame under 11 if the clip has
			// already wrapped.
			if( coin_select.currentFrame == 20 || coin_select.currentFrame < 11) {
				coin_select.gotoAndStop(20);
				tab_shop.gotoAndStop(11);
				SEQUENCE = SEQ_SHOP_COINSELECT;

				flgMotion = false;
			}

		} else if( _seq == SEQ_SHOP_COINSELECT ) {

			// flgPutError and flgSuccessReregister are one-shot: each is cleared before it is
			// acted on, so the alert or the store reconnect happens once each time the flag is
			// raised.
			if( flgPutError == true ) {
				flgPutError = false;
				resetPayTask();
				hideLoadingDb();
				putOkAlert( 9);
			}
			if( flgSuccessReregister == true ) {
				flgSuccessReregister = false;
				hideLoadingDb();
				connectStore();
			}

			// A purchase is sent on only while a coin amount is pending and a user id exists, and
			// hasCoinPurchased is asked each frame until it reports the purchase. flgPayInfo 0 is
			// turned to -1 before completePayTask, so the completion runs once.
			if(gettingCoin > 0 && GameDataManager.userId != 0)	if( BillingBehaviour.hasCoinPurchased( gettingCoin) )	sendPayData();

			if( GameDataManager.flgPayInfo == 0 ) {
				GameDataManager.flgPayInfo = -1;
				completePayTask();
			}

		} else if( _seq == SEQ_SHOP_COINSELECT_OUT ) {
			if( coin_select.currentFrame >= 10 ) {
				coin_select.gotoAndStop(10);
				tab_shop.gotoAndStop(20);
				coin_select.x = 10000;
				box_select.x = x_box_select;
				box_select.gotoAndPlay(11);
				SEQUENCE = SEQ_SHOP_BOXSELECT_IN;
			}

		} else if( _seq == SEQ_SHOP_BOXSELECT_IN ) {
			if( box_select.currentFrame == 20 || box_select.currentFrame < 11) {
				box_select.gotoAndStop(20);
				SEQUENCE = SEQ_SHOP_DEF;

				flgMotion = false;
			}
		} else if( _seq == SEQ_SHOP_DEF ) {
			// The ad state string is set back to "Wait" first, so each result is handled once. A
			// success adds 50 coins through both setCoinFluct and BillingBehaviour.fluctCoin and
			// shows alert 41; a failure shows alert 40. Either one restarts the BGM, but only when
			// muteLevel is 0.
			if( AdClient.StateOnADC == "Success") {
				AdClient.StateOnADC = "Wait";
				Debug.Log( "ADC SUCCESS");
				GameDataManager.setCoinFluct( 50);
				BillingBehaviour.fluctCoin( 50);
				putOkAlert( 41);
				if( GameDataManager.muteLevel == 0 )	bgmAudioSource.Play();
			} else if( AdClient.StateOnADC == "Failed") {
				AdClient.StateOnADC = "Wait";
				Debug.Log( "ADC FAILED");
				putOkAlert( 40);
				if( GameDataManager.muteLevel == 0 )	bgmAudioSource.Play();
			}
		} else if( _seq == SEQ_SHOP_BOX100_CHANGE ) {
			// Once the 100 box has turned to frame 9, its see button goes to frame 3 and every
			// other box button back to frame 1; the 1000 branch below is the mirror image.
			if( box100.currentFrame >= 9 ) {
				box100.gotoAndStop(9);
				box1000.gotoAndStop(1);
				box100_see.gotoAndStop(3);
				box100_get.gotoAndStop(1);
				box1000_see.gotoAndStop(1);
				box1000_get.gotoAndStop(1);
				flgMotion = false;
			}
		} else if( _seq == SEQ_SHOP_BOX1000_CHANGE ) {
			if( box1000.currentFrame >= 9 ) {
				box1000.gotoAndStop(9);
				box100.gotoAndStop(1);
				box100_see.gotoAndStop(1);
				box100_get.gotoAndStop(1);
				box1000_see.gotoAndStop(3);
				box1000_get.gotoAndStop(1);
				flgMotion = false;
			}

		} else if( _seq == SEQ_SHOP_SEEITEMS_IN ) {
			// items_view and items_list are pinned at frame 18 every frame until items_list_motion
			// reaches 15. Only then does the state advance and flgMotion clear.
			if( items_view.currentFrame >= 18 || items_view.currentFrame < 11 ) {
				tab_shop.gotoAndStop(11);
				items_view.gotoAndStop(18);
				items_list.gotoAndStop(18);
				items_list_scroll.gotoAndStop(1);
				tab_shop.gotoAndStop(11);
				if( items_list_motion.currentFrame >= 15 ) {
					items_list_motion.gotoAndStop(15);
					flgMotion = false;
					SEQUENCE = SEQ_SHOP_SEEITEMS;
				}
			}
		} else if( _seq == SEQ_SHOP_SEEITEMS_OUT ) {
			if( items_view.currentFrame >= 10 ) {
				items_view.gotoAndStop(10);
				items_list.gotoAndStop(10);
				tab_shop.gotoAndStop(20);
				items_view.x = 10000;
				items_list.x = 10000;
				box_select.x = x_box_select;
				box_select.gotoAndPlay(11);
				SEQUENCE = SEQ_SHOP_BOXSELECT_IN;

				items_list_tex.graphics.clear();
				Resources.UnloadUnusedAssets();
			}

		} else if( _seq == SEQ_SHOP_GET ) {
			// tab_shop was set playing from frame 2 when the box screen closed. Once it passes 12
			// it is pinned at 11, and flgRnd is reset so that SEQ_SHOP_GOT draws exactly one item.
			if( tab_shop.currentFrame >= 12 ) {
				tab_shop.gotoAndStop(11);

				flgRnd = false;


				SEQUENCE = SEQ_SHOP_GOT;
			}
		} else if( _seq == SEQ_SHOP_GOT ) {
			// From box_get frame 60 the prize is drawn once, guarded by flgRnd. The box model
			// stops and moves off to x = 1000, and a random index comes from random100Item or
			// random1000Item. The texture named at that index is loaded from ui/itemview and drawn
			// with full UVs into a 500 by 500 rect.
			if( box_get.currentFrame >= 60 )
			if( flgRnd == false ) {
				box_model.GetComponent<Animation>().Stop();
				Vector3 boxPosition;
				boxPosition = box_model.GetComponent<Rigidbody>().transform.position;
				boxPosition.x = 1000;
				box_model.GetComponent<Rigidbody>().transform.position = boxPosition;

				items_view.x = x_items_view_get;
				items_view.gotoAndStop(1);

				int _rnd = 0;
				if( flgItems == 3 ) {
					_rnd = random100Item();

					Texture _tex = (Texture)Instantiate(Resources.Load("ui/itemview/" + GameDataManager.viewItemTexAry[_rnd]));
					items_view_item.graphics.clear();
					items_view_item.graphics.drawRectUV( _tex, new Rect( 0,0,1,1), new Rect(0,0,500,500));
					motion_items_view.gotoAndStop( 1);
					items_view_bg.gotoAndStop( 2);
				} else if( flgItems == 4 ) {
					_rnd = random1000Item();

					Texture _tex = (Texture)Instantiate(Resources.Load("ui/itemview/" + GameDataManager.viewItemTexAry[_rnd]));
					items_view_item.graphics.clear();
					items_view_item.graphics.drawRectUV( _tex, new Rect( 0,0,1,1), new Rect(0,0,500,500));
					// A few indices from the 1000 box get their own motion frame 2, 3 or 4; every
					// other index uses frame 1.
					if( _rnd == 160 )	motion_items_view.gotoAndStop( 2);
					else if( _rnd == 137 || _rnd == 128 || _rnd == 119 || _rnd == 129 ) {
						motion_items_view.gotoAndStop( 3);
					} else if( _rnd == 159 || _rnd == 156 || _rnd == 158 || _rnd == 130 ) {
						motion_items_view.gotoAndStop( 4);
					} else {
						motion_items_view.gotoAndStop( 1);
					}
					items_view_bg.gotoAndStop( 3);
				}
				// The drawn index goes both to the view panel and to setDbGetBox.
				this.setViewParam( _rnd);
				setDbGetBox( _rnd);
				FLG_YETBG = true;
				flgRnd = true;
			}
			// Only while box_get is between frames 85 and 90 is the panel rewound and hidden and
			// flgMotion cleared, which ends the box sequence.
			if( box_get.currentFrame >= 85 ) if( box_get.currentFrame <= 90 ) {
				box_get.gotoAndStop(1);
				box_get.x = 10000;
				flgMotion = false;
			}


		//プロフィール
		} else if( _seq == SEQ_PROFILE_DEF ) {
			// The id comes on screen once the materials screen has stood for 10 frames.
			if( putUidCnt < 10 ) {
				putUidCnt++;
				if( putUidCnt == 10 ) uid.x = x_uid;
			}
			if( flgRotSkater ) {
				// While flgRotSkater is on, the skater turns 1 degree about Y each frame as the Y
				// euler angle is rewritten. The same block repeats in every profile state, so the
				// turn continues through panel changes.
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
		} else if( _seq == SEQ_PROFILE_TEXTURE ) {
			if( flgRotSkater ) {
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
		} else if( _seq == SEQ_PROFILE_MATERIAL_OUT ) {
			if( flgRotSkater ) {
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
			// uid is hidden and putUidCnt is reset, so the id waits another 10 frames when the
			// materials screen returns.
			if( material_select.currentFrame >= 9 ) {
				material_select.gotoAndStop(9);
				material_select.x = 10000;
				uid.x = 10000;
				putUidCnt = 0;
				texture_select.x = x_texture_select;
				command_select.x = x_command_select;
				texture_select.gotoAndPlay(10);
				command_select.gotoAndPlay(10);
				tab_profile.gotoAndPlay(2);
				SEQUENCE = SEQ_PROFILE_TEXTURE_IN;
			}

		} else if( _seq == SEQ_PROFILE_TEXTURE_IN ) {
			if( flgRotSkater ) {
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
			if( texture_select.currentFrame == 18 || texture_select.currentFrame < 10) {
				texture_select.gotoAndStop(18);
				command_select.gotoAndStop(18);
				tab_profile.gotoAndStop(11);
				SEQUENCE = SEQ_PROFILE_TEXTURE;

				flgMotion = false;
			}
		} else if( _seq == SEQ_PROFILE_TEXTURE_OUT ) {
			if( flgRotSkater ) {
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
			if( texture_select.currentFrame >= 9 ) {
				texture_select.gotoAndStop(9);
				command_select.gotoAndStop(9);
				tab_profile.gotoAndStop(20);
				material_select.gotoAndPlay(10);
				texture_select.x = 10000;
				command_select.x = 10000;
				// The texture list scroll goes back to the top before the materials screen comes
				// in.
				tex_scroll.y = 0;
				material_select.x = x_material_select;
				SEQUENCE = SEQ_PROFILE_MATERIAL_IN;
			}

		} else if( _seq == SEQ_PROFILE_MATERIAL_IN ) {
			if( flgRotSkater ) {
				float _rotY = skater_wear.transform.rotation.eulerAngles.y -1;
				Quaternion _rota = skater_wear.transform.rotation;
				Vector3 _euler = _rota.eulerAngles;
				_euler.y = _rotY;
				_rota.eulerAngles = _euler;
				skater_wear.transform.rotation = _rota;
			}
			if( material_select.currentFrame == 18 || material_select.currentFrame < 10) {
				material_select.gotoAndStop(18);
				SEQUENCE = SEQ_PROFILE_DEF;

				flgMotion = false;

				// Unused assets are released once the materials screen has settled.
				Resources.UnloadUnusedAssets();
			}
		}


		// A single finished touch toggles the skater turn. This happens only on a resting profile
		// screen with no motion running, no quit dialog and the loading panel away from x_loading,
		// and only for a touch between the tab's right edge and the command panel's x.
		if( SEQUENCE == SEQ_PROFILE_DEF || SEQUENCE == SEQ_PROFILE_TEXTURE ) {
			if( !flgMotion )
			if( flgQuit == 0 )
			if( loading.x != x_loading )
			if( Input.touchCount == 1 ) {
				if( Input.GetTouch(0).phase == TouchPhase.Ended ) {
					if( !(Input.GetTouch(0).position.x <= tab.width )) {//左はみ出さないように
						if( !(Input.GetTouch(0).position.x >= x_command_select )) {//右はみ出さないように
							if( flgRotSkater ) {
								flgRotSkater = false;
							} else {
								flgRotSkater = true;
							}
						}
					}
				}
			}
		}


		// Back from a park whose asset bundle failed to load: the failed-connection alert, once.
		if( flgBundleError && flgMotion == false && flgQuit == 0 ) {
			flgBundleError = false;
			putOkAlert( 9);
		}

		//escキーが押されたかのフック
		if( Input.GetKey(KeyCode.Escape) && flgMotion == false ) {
			stage.addChild( quit );
			quit.x = x_quit;
			quit.gotoAndStop(1);
			if( SEQUENCE != SEQ_QUIT ) preSeq = SEQUENCE;
			SEQUENCE = SEQ_QUIT;
			flgQuit = 1;
		}
	}






}
