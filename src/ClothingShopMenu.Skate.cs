using UnityEngine;
using System;
using pumpkin.display;
using pumpkin.events;

public partial class ClothingShopMenu : MonoBehaviour
{
	public virtual void initSkateUI()
	{
		// Score digits run from the ten-thousands place down to the ones place, the order
		// paramToFrameScore gives them in.
		string[] numName = new string[]{"num10000","num1000","num100","num10","num1"};

		park = new MovieClip("swf/parkselect.swf:ParkSelect");
		tutorial = park.getChildByName("tutorial") as MovieClip;
		sunnypark = park.getChildByName("sunnypark") as MovieClip;
		nightroof = park.getChildByName("nightroof") as MovieClip;
		bigfloor = park.getChildByName("bigfloor") as MovieClip;
		seadeck = park.getChildByName("seadeck") as MovieClip;
		steel = park.getChildByName("steel") as MovieClip;
		garden = park.getChildByName("garden") as MovieClip;
		upper = park.getChildByName("upper") as MovieClip;
		tutor_class = tutorial.getChildByName("class") as MovieClip;
		sunny_class = sunnypark.getChildByName("class") as MovieClip;
		night_class = nightroof.getChildByName("class") as MovieClip;
		big_class = bigfloor.getChildByName("class") as MovieClip;
		sea_class = seadeck.getChildByName("class") as MovieClip;
		steel_class = steel.getChildByName("class") as MovieClip;
		garden_class = garden.getChildByName("class") as MovieClip;
		upper_class = upper.getChildByName("class") as MovieClip;
		for(int i=0; i < 5; i++) {
			aryNumScoreTutor[i] = tutorial.getChildByName(numName[i]) as MovieClip;
			aryNumScoreSunny[i] = sunnypark.getChildByName(numName[i]) as MovieClip;
			aryNumScoreNight[i] = nightroof.getChildByName(numName[i]) as MovieClip;
			aryNumScoreBig[i] = bigfloor.getChildByName(numName[i]) as MovieClip;
			aryNumScoreSea[i] = seadeck.getChildByName(numName[i]) as MovieClip;
			aryNumScoreSteel[i] = steel.getChildByName(numName[i]) as MovieClip;
			aryNumScoreGarden[i] = garden.getChildByName(numName[i]) as MovieClip;
			aryNumScoreUpper[i] = upper.getChildByName(numName[i]) as MovieClip;
		}
		// Frame 2 is a park button's plain look; frame 1 marks the tapped park. The first entry
		// plays the park list from frame 1 up to 61 (SEQ_SKATE_PARK_IN_INIT).
		park.gotoAndPlay(1);
		tutorial.gotoAndStop(2);
		sunnypark.gotoAndStop(2);
		nightroof.gotoAndStop(2);
		bigfloor.gotoAndStop(2);
		seadeck.gotoAndStop(2);
		steel.gotoAndStop(2);
		garden.gotoAndStop(2);
		upper.gotoAndStop(2);

		// The mode select, name entry and ranking are shared by the skate and event screens.
		mode = new MovieClip("swf/mode_select.swf:ModeSelect");
		mode_motion = mode.getChildByName("motion") as MovieClip;
		// mode_bmotion holds the mode buttons and mode_bcmotion the event boost panel.
		mode_bmotion = mode.getChildByName("bmotion") as MovieClip;
		mode_free = mode_bmotion.getChildByName("free") as MovieClip;
		mode_score = mode_bmotion.getChildByName("score") as MovieClip;
		mode_start = mode_bmotion.getChildByName("start") as MovieClip;
		rank_btn = mode_bmotion.getChildByName("rank") as MovieClip;
		mode_bcmotion = mode.getChildByName("bcmotion") as MovieClip;
		mode_bcm_t = mode_bcmotion.getChildByName("bcm_t") as MovieClip;
		mode_bcm_n = mode_bcmotion.getChildByName("bcm_n") as MovieClip;
		boost = mode_bcmotion.getChildByName("boost") as MovieClip;
		mode.gotoAndStop(1);
		mode_motion.gotoAndStop(1);
		mode_bmotion.gotoAndStop(1);
		mode_bcmotion.gotoAndStop(1);
		mode_free.gotoAndStop(2);
		mode_score.gotoAndStop(1);
		mode_start.gotoAndStop(1);
		rank_btn.gotoAndStop(1);
		boost.gotoAndStop(1);
		mode_bcm_n.gotoAndStop(1);
		if(GameDataManager.language == "jp") mode_bcm_t.gotoAndStop(2);
		else mode_bcm_t.gotoAndStop(1);

		setname = new MovieClip("swf/ranking.swf:SetName");
		for(int i=0; i < 5; i++) {
			aryNameN[i] = setname.getChildByName("name" + i) as MovieClip;
			aryNameW[i] = setname.getChildByName("w" + i) as MovieClip;
			aryNameU[i] = setname.getChildByName("up" + i) as MovieClip;
			aryNameD[i] = setname.getChildByName("down" + i) as MovieClip;
			// A reel's frame is the index of its letter in charName; frame 41 is the space.
			aryNameN[i].gotoAndStop(41);
			aryNameW[i].gotoAndStop(1);
			aryNameU[i].gotoAndStop(1);
			aryNameD[i].gotoAndStop(1);
		}
		nameText = setname.getChildByName("text") as MovieClip;
		nameOkBtn = setname.getChildByName("ok") as MovieClip;
		setname.gotoAndStop(1);
		if(GameDataManager.language == "jp") nameText.gotoAndStop(2);
		else nameText.gotoAndStop(1);
		nameOkBtn.gotoAndStop(1);

		ranking = new MovieClip("swf/ranking.swf:Ranking");
		// Row i holds the 21 characters of one ranking line and its dot.
		for(int i=0; i < 11; i++) {
			MovieClip row = ranking.getChildByName("row" + i) as MovieClip;
			for(int j=0; j < 21; j++) {
				aryRankN[i,j] = row.getChildByName("n" + j) as MovieClip;
				aryRankN[i,j].gotoAndStop(41);
			}
			aryRankDot[i] = row.getChildByName("dot") as MovieClip;
			aryRankDot[i].gotoAndStop(1);
		}
		for(int k=0; k < aryRankAll.Length; k++) {
			aryRankAll[k] = ranking.getChildByName("all" + k) as MovieClip;
			aryRankAll[k].gotoAndStop(41);
		}
		rankCursor = ranking.getChildByName("cursor") as MovieClip;
		rankCursor.gotoAndStop(1);
		ranking.gotoAndStop(1);

		park.scaleX = mode.scaleX = setname.scaleX = ranking.scaleX = ratio;
		park.scaleY = mode.scaleY = setname.scaleY = ranking.scaleY = ratio;
		// The list, the mode select and the ranking are centred in the space right of the tab.
		x_park = tabWidth + (displayWidth - tabWidth - park.width * ratio) / 2;
		x_mode = tabWidth + (displayWidth - tabWidth - mode.width * ratio) / 2;
		x_rank = tabWidth + (displayWidth - tabWidth - ranking.width * ratio) / 2;
		park.y = mode.y = oneTabHeight / 3 + ajustTop;
		setname.y = ranking.y = oneHeadHeight + ajustTop;

		tutorial.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		sunnypark.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		nightroof.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		bigfloor.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		seadeck.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		steel.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		garden.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		upper.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toPark)));
		mode_free.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toModeFree)));
		mode_score.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toModeScore)));
		mode_start.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toModeStart)));
		rank_btn.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toRanking)));
		boost.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toBoost)));
		// An arrow rolls its reel while it is held; letting go or leaving it stops every reel.
		for(int i=0; i < 5; i++) {
			aryNameU[i].addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onPressNameUp)));
			aryNameD[i].addEventListener(MouseEvent.MOUSE_DOWN, ClickHandlerAdapter.Adapt(new ClickHandler(onPressNameDown)));
			aryNameU[i].addEventListener(MouseEvent.MOUSE_UP, ClickListenerAdapter.Adapt(new ClickEventDelegate(onUpName)));
			aryNameD[i].addEventListener(MouseEvent.MOUSE_UP, ClickListenerAdapter.Adapt(new ClickEventDelegate(onUpName)));
			aryNameU[i].addEventListener(MouseEvent.MOUSE_LEAVE, ClickListenerAdapter.Adapt(new ClickEventDelegate(onUpName)));
			aryNameD[i].addEventListener(MouseEvent.MOUSE_LEAVE, ClickListenerAdapter.Adapt(new ClickEventDelegate(onUpName)));
		}
		nameOkBtn.addEventListener(MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(toNameOk)));

		// The park list is the screen shown first; setSkateUI puts it at x_park and parks the rest.
		setSkateUI();
	}

	/// <summary>
	/// Puts the park list on screen over the other panels, under the header and tab. The mode,
	/// name and ranking clips stay parked until Update slides them in.
	/// </summary>
	public virtual void setSkateUI()
	{
		stage.addChild(park);
		stage.addChild(mode);
		stage.addChild(setname);
		stage.addChild(ranking);
		raiseHeader();
		mode.x = 10000;
		setname.x = 10000;
		ranking.x = 10000;
		park.x = x_park;
	}

	/// <summary>The header, covers and tab are added again so that they draw above the panels.</summary>
	public virtual void raiseHeader()
	{
		stage.removeChild(header_bg);
		stage.removeChild(header_status);
		stage.removeChild(header_coin);
		stage.removeChild(header_sound);
		stage.removeChild(covertop);
		stage.removeChild(coverbottom);
		stage.removeChild(tab);
		stage.addChild(header_bg);
		stage.addChild(header_status);
		stage.addChild(header_coin);
		stage.addChild(header_sound);
		stage.addChild(covertop);
		stage.addChild(coverbottom);
		stage.addChild(tab);
	}

	/// <summary>
	/// Takes the park list and the shared mode, name and ranking clips off the stage.
	/// </summary>
	public virtual void deleteSkateUI()
	{
		park.x = 10000;
		mode.x = 10000;
		setname.x = 10000;
		ranking.x = 10000;
		stage.removeChild(park);
		stage.removeChild(mode);
		stage.removeChild(setname);
		stage.removeChild(ranking);
	}

	public virtual void initEventUI()
	{
		parkevent = new MovieClip("swf/parkselectevent.swf:ParkSelectEvent");
		timeattack = parkevent.getChildByName("timeattack") as MovieClip;
		acrossthedeck = parkevent.getChildByName("acrossthedeck") as MovieClip;
		downhillspin = parkevent.getChildByName("downhillspin") as MovieClip;
		timeattack_class = timeattack.getChildByName("class") as MovieClip;
		across_class = acrossthedeck.getChildByName("class") as MovieClip;
		downhill_class = downhillspin.getChildByName("class") as MovieClip;
		// The across record has four digits, from the thousands place down.
		string[] numName = new string[]{"num10000","num1000","num100","num10","num1"};
		for(int i=0; i < 5; i++) {
			aryNumRecordTime[i] = timeattack.getChildByName(numName[i]) as MovieClip;
			aryNumRecordDown[i] = downhillspin.getChildByName(numName[i]) as MovieClip;
			if(i < 4) aryNumRecordAcross[i] = acrossthedeck.getChildByName(numName[i+1]) as MovieClip;
		}
		// Frame 1 is an event button's plain look; frame 2 marks the tapped event.
		parkevent.gotoAndStop(15);
		timeattack.gotoAndStop(1);
		acrossthedeck.gotoAndStop(1);
		downhillspin.gotoAndStop(1);

		achieve = new MovieClip("swf/achievement.swf:Achievement");
		ach_motion = achieve.getChildByName("motion") as MovieClip;
		ach_gauge = ach_motion.getChildByName("gauge") as MovieClip;
		ach_num1 = ach_motion.getChildByName("num1") as MovieClip;
		ach_num10 = ach_motion.getChildByName("num10") as MovieClip;
		ach_num100 = ach_motion.getChildByName("num100") as MovieClip;
		got_t = ach_motion.getChildByName("got_t") as MovieClip;
		got_b = ach_motion.getChildByName("got_b") as MovieClip;
		got_a = ach_motion.getChildByName("got_a") as MovieClip;
		got_s = ach_motion.getChildByName("got_s") as MovieClip;
		achieve.gotoAndStop(15);
		ach_motion.gotoAndStop(1);
		got_t.gotoAndStop(1);
		got_b.gotoAndStop(1);
		got_a.gotoAndStop(1);
		got_s.gotoAndStop(1);

		parkevent.scaleX = achieve.scaleX = ratio;
		parkevent.scaleY = achieve.scaleY = ratio;
		// The event list shares x_park with the park list; the achievement panel sits at the
		// right edge, one head height in.
		x_achieve = displayWidth - achieve.width * ratio - oneHeadHeight;
		parkevent.y = achieve.y = oneTabHeight / 3 + ajustTop;
		parkevent.x = 10000;
		achieve.x = 10000;

		timeattack.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toEvent)));
		acrossthedeck.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toEvent)));
		downhillspin.addEventListener(MouseEvent.CLICK, ClickHandlerAdapter.Adapt(new ClickHandler(toEvent)));

		stage.addChild(parkevent);
		stage.addChild(achieve);
	}

	/// <summary>
	/// Puts the event list and the achievement panel on screen over the other panels, with the
	/// shared mode, name and ranking clips parked, under the header and tab.
	/// </summary>
	public virtual void setEventUI()
	{
		stage.addChild(parkevent);
		stage.addChild(achieve);
		stage.addChild(mode);
		stage.addChild(setname);
		stage.addChild(ranking);
		raiseHeader();
		mode.x = 10000;
		setname.x = 10000;
		ranking.x = 10000;
		parkevent.x = x_park;
		achieve.x = x_achieve;
	}

	public virtual void deleteEventUI()
	{
		parkevent.x = 10000;
		achieve.x = 10000;
		stage.removeChild(parkevent);
		stage.removeChild(achieve);
	}

	/// <summary>
	/// The first tap on a park marks it and shows its background; a tap on the marked park picks
	/// it and slides the list out (frames 16 to 26), after which Update opens the mode select.
	/// </summary>
	public virtual void toPark(MouseEvent e)
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		MovieClip[] btn = new MovieClip[]{tutorial, sunnypark, nightroof, bigfloor, seadeck, steel, garden, upper};
		int[] seq = new int[]{SEQ_SKATE_PARK_TUTOR, SEQ_SKATE_PARK_SUNNY, SEQ_SKATE_PARK_NIGHT, SEQ_SKATE_PARK_BIG, SEQ_SKATE_PARK_SEA, SEQ_SKATE_PARK_STEEL, SEQ_SKATE_PARK_GARDEN, SEQ_SKATE_PARK_UPPER};
		int[] deside = new int[]{DESIDE_TUTOR, DESIDE_SUNNY, DESIDE_NIGHT, DESIDE_BIG, DESIDE_SEA, DESIDE_STEEL, DESIDE_GARDEN, DESIDE_UPPER};
		if(SEQUENCE != SEQ_SKATE_PARK_IN_INIT && SEQUENCE != SEQ_SKATE_PARK_DEF && Array.IndexOf(seq, SEQUENCE) < 0) return;
		int tapped = Array.IndexOf(btn, e.currentTarget as MovieClip);
		if(tapped < 0) return;
		if(SEQUENCE == seq[tapped]) {
			desidePark = deside[tapped];
			// Free ride is chosen first; the tutorial has only the start button.
			mode_free.gotoAndStop(2);
			mode_score.gotoAndStop(1);
			if(desidePark == DESIDE_TUTOR) mode_bmotion.gotoAndStop(2);
			else mode_bmotion.gotoAndStop(1);
			mode_bcmotion.gotoAndStop(1);
			park.gotoAndPlay(16);
			SEQUENCE = SEQ_SKATE_PARK_OUT;
			flgMotion = true;
		} else {
			for(int i=0; i < btn.Length; i++) btn[i].gotoAndStop(2);
			btn[tapped].gotoAndStop(1);
			SEQUENCE = seq[tapped];
			FLG_YETBG = true;
		}
	}

	/// <summary>
	/// The same as toPark for the event list. Picking the day's event shows the boost panel (frame
	/// 11 once a boost is bought); Update gives the other two events frame 1.
	/// </summary>
	public virtual void toEvent(MouseEvent e)
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		MovieClip[] btn = new MovieClip[]{timeattack, acrossthedeck, downhillspin};
		int[] seq = new int[]{SEQ_EVENT_PARK_TIMEATTACK, SEQ_EVENT_PARK_ACROSS, SEQ_EVENT_PARK_DOWNHILL};
		int[] deside = new int[]{DESIDE_TIMEATTACK, DESIDE_ACROSS, DESIDE_DOWNHILL};
		if(SEQUENCE != SEQ_EVENT_PARK_DEF && Array.IndexOf(seq, SEQUENCE) < 0) return;
		int tapped = Array.IndexOf(btn, e.currentTarget as MovieClip);
		if(tapped < 0) return;
		if(SEQUENCE == seq[tapped]) {
			desidePark = deside[tapped];
			mode_bmotion.gotoAndStop(2);
			if(isTodayEvent()) {
				if(GameDataManager.flgBoost) mode_bcmotion.gotoAndStop(11);
				else mode_bcmotion.gotoAndStop(2);
			}
			parkevent.gotoAndPlay(16);
			achieve.gotoAndPlay(16);
			SEQUENCE = SEQ_EVENT_PARK_OUT;
			flgMotion = true;
		} else {
			for(int i=0; i < btn.Length; i++) btn[i].gotoAndStop(1);
			btn[tapped].gotoAndStop(2);
			SEQUENCE = seq[tapped];
			FLG_YETBG = true;
		}
	}

	/// <summary>
	/// eventTodayPark 0 is downhill, 1 time attack and 2 across, as Update's event branch shows
	/// them; only the day's event can be played or boosted.
	/// </summary>
	public virtual bool isTodayEvent()
	{
		if(GameDataManager.eventTodayPark == 0) return desidePark == DESIDE_DOWNHILL;
		if(GameDataManager.eventTodayPark == 1) return desidePark == DESIDE_TIMEATTACK;
		if(GameDataManager.eventTodayPark == 2) return desidePark == DESIDE_ACROSS;
		return false;
	}

	/// <summary>
	/// A park stays locked while the park before it scores under its line: 15000, then 25000 for
	/// the garden and 35000 for the upper park (the lock frames of mode_motion in Update).
	/// </summary>
	public virtual bool isParkLocked()
	{
		if(desidePark == DESIDE_NIGHT) return GameDataManager.scoreSunny < 15000;
		if(desidePark == DESIDE_BIG) return GameDataManager.scoreNight < 15000;
		if(desidePark == DESIDE_SEA) return GameDataManager.scoreBig < 15000;
		if(desidePark == DESIDE_STEEL) return GameDataManager.scoreSea < 15000;
		if(desidePark == DESIDE_GARDEN) return GameDataManager.scoreSteel < 25000;
		if(desidePark == DESIDE_UPPER) return GameDataManager.scoreGarden < 35000;
		return false;
	}

	/// <summary>Frame 2 marks the chosen mode button; the choice is read when start is tapped.</summary>
	public virtual void toModeFree()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE != SEQ_SKATE_MODE || desidePark == DESIDE_TUTOR) return;
		mode_free.gotoAndStop(2);
		mode_score.gotoAndStop(1);
	}

	public virtual void toModeScore()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE != SEQ_SKATE_MODE || desidePark == DESIDE_TUTOR) return;
		mode_free.gotoAndStop(1);
		mode_score.gotoAndStop(2);
	}

	/// <summary>
	/// Sets desideMode and slides the mode select out; the *_MODE_OUT state then loads the park's
	/// scene. The tutorial and the events run in their own modes. desideMode stays DESIDE_NONE
	/// until here, so leaving by the tab goes back to the list.
	/// </summary>
	public virtual void toModeStart()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE == SEQ_SKATE_MODE) {
			if(isParkLocked()) return;
			if(desidePark == DESIDE_TUTOR) desideMode = DESIDE_TUTOR;
			else if(mode_score.currentFrame == 2) desideMode = DESIDE_SCORE;
			else desideMode = DESIDE_FREE;
			mode.gotoAndPlay(14);
			SEQUENCE = SEQ_SKATE_MODE_OUT;
			flgMotion = true;
		} else if(SEQUENCE == SEQ_EVENT_MODE) {
			if(!isTodayEvent()) return;
			desideMode = desidePark;
			mode.gotoAndPlay(14);
			SEQUENCE = SEQ_EVENT_MODE_OUT;
			flgMotion = true;
		}
	}

	/// <summary>
	/// Asks GameDataManager for the chosen park's ranking (flgRankInfo 4) behind the loading clip;
	/// Update takes the reply. The tutorial has no ranking.
	/// </summary>
	public virtual void toRanking()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE != SEQ_SKATE_MODE && SEQUENCE != SEQ_EVENT_MODE) return;
		if(desidePark == DESIDE_TUTOR) return;
		GameDataManager.flgRankInfo = 4;
		showLoadingDb();
	}

	/// <summary>
	/// Offers the boost for the day's event through the quit clip (flgQuit 13); toQuitYes takes
	/// the coins and sets it.
	/// </summary>
	public virtual void toBoost()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE != SEQ_EVENT_MODE || !isTodayEvent() || GameDataManager.flgBoost) return;
		stage.addChild(quit);
		quit.x = x_quit;
		quit.gotoAndStop(13);
		preSeq = SEQUENCE;
		SEQUENCE = SEQ_QUIT;
		flgQuit = 13;
	}

	/// <summary>
	/// Pressing an arrow makes its slot the active one (window playing, arrows on frame 2), steps
	/// the reel once and keeps it rolling in Update while held: up goes on towards B, down back
	/// towards the space.
	/// </summary>
	public virtual void onPressNameUp(MouseEvent e)
	{
		int slot = Array.IndexOf(aryNameU, e.currentTarget as MovieClip);
		if(!setNameSlot(slot)) return;
		flgAryRollToB[slot] = true;
		if(aryNameN[slot].currentFrame == 41) aryNameN[slot].gotoAndStop(1);
		else aryNameN[slot].gotoAndStop(aryNameN[slot].currentFrame + 1);
	}

	public virtual void onPressNameDown(MouseEvent e)
	{
		int slot = Array.IndexOf(aryNameD, e.currentTarget as MovieClip);
		if(!setNameSlot(slot)) return;
		flgAryRollToSpace[slot] = true;
		if(aryNameN[slot].currentFrame == 1) aryNameN[slot].gotoAndStop(41);
		else aryNameN[slot].gotoAndStop(aryNameN[slot].currentFrame - 1);
	}

	public virtual bool setNameSlot(int slot)
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return false;
		if(SEQUENCE != SEQ_NAME || GameDataManager.flgRankInfo != 0 || slot < 0) return false;
		for(int i=0; i < 5; i++) {
			flgAryRollToB[i] = false;
			flgAryRollToSpace[i] = false;
			if(i == slot) continue;
			aryNameW[i].gotoAndStop(1);
			aryNameU[i].gotoAndStop(1);
			aryNameD[i].gotoAndStop(1);
		}
		aryNameW[slot].gotoAndPlay(1);
		aryNameU[slot].gotoAndStop(2);
		aryNameD[slot].gotoAndStop(2);
		rollCnt = 0;
		return true;
	}

	public virtual void onUpName()
	{
		for(int i=0; i < 5; i++) {
			flgAryRollToB[i] = false;
			flgAryRollToSpace[i] = false;
		}
	}

	/// <summary>
	/// The five reels' letters from charName make kariName, which GameDataManager sends with the
	/// ranking request (flgRankInfo 4) to register the name.
	/// </summary>
	public virtual void toNameOk()
	{
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE != SEQ_NAME || GameDataManager.flgRankInfo != 0) return;
		onUpName();
		string letters = string.Empty;
		for(int i=0; i < 5; i++) letters += charName[aryNameN[i].currentFrame];
		// The reels' spaces around the name are not part of it: a blank name is empty.
		GameDataManager.kariName = letters.Trim();
		nameOkBtn.gotoAndStop(2);
		GameDataManager.flgRankInfo = 4;
		showLoadingDb();
	}
}
