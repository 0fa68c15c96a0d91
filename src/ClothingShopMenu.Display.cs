/*
 * Turns values held in the static GameDataManager into frame numbers for the clothing shop menu's
 * digit, badge, gauge and ranking clips. Those values are coins, user id, park scores and records,
 * event points, rankings and equipment stats. The paramToFrame, coinToFrame and related helpers
 * split a number into digit frames, where digit 0 is frame 10 and blanks use a padding frame.
 * setParamFrame then applies only whole frames from 1 to 31. The set and update methods read
 * GameDataManager together with the menu's clip arrays, so both must be filled before any of them
 * runs. unloadUniswfTexture detaches the top-level clips from the stage and unloads their swf
 * files.
 */
using Boo.Lang.Runtime;
using pumpkin.display;
using pumpkin.swf;
using UnityEngine;

public partial class ClothingShopMenu : MonoBehaviour
{
	/// <summary>
	/// Shows frame frm on mc only when frm is a whole number from 1 to 31. Any other value, such as
	/// 0, 41, a negative number or a fraction, leaves mc on its current frame.
	/// </summary>
	public static void setParamFrame(MovieClip mc, float frm)
	{
		if (frm == 1)
		{
			mc.gotoAndStop(1);
		}
		else if (frm == 2)
		{
			mc.gotoAndStop(2);
		}
		else if (frm == 3)
		{
			mc.gotoAndStop(3);
		}
		else if (frm == 4)
		{
			mc.gotoAndStop(4);
		}
		else if (frm == 5)
		{
			mc.gotoAndStop(5);
		}
		else if (frm == 6)
		{
			mc.gotoAndStop(6);
		}
		else if (frm == 7)
		{
			mc.gotoAndStop(7);
		}
		else if (frm == 8)
		{
			mc.gotoAndStop(8);
		}
		else if (frm == 9)
		{
			mc.gotoAndStop(9);
		}
		else if (frm == 10)
		{
			mc.gotoAndStop(10);
		}
		else if (frm == 11)
		{
			mc.gotoAndStop(11);
		}
		else if (frm == 12)
		{
			mc.gotoAndStop(12);
		}
		else if (frm == 13)
		{
			mc.gotoAndStop(13);
		}
		else if (frm == 14)
		{
			mc.gotoAndStop(14);
		}
		else if (frm == 15)
		{
			mc.gotoAndStop(15);
		}
		else if (frm == 16)
		{
			mc.gotoAndStop(16);
		}
		else if (frm == 17)
		{
			mc.gotoAndStop(17);
		}
		else if (frm == 18)
		{
			mc.gotoAndStop(18);
		}
		else if (frm == 19)
		{
			mc.gotoAndStop(19);
		}
		else if (frm == 20)
		{
			mc.gotoAndStop(20);
		}
		else if (frm == 21)
		{
			mc.gotoAndStop(21);
		}
		else if (frm == 22)
		{
			mc.gotoAndStop(22);
		}
		else if (frm == 23)
		{
			mc.gotoAndStop(23);
		}
		else if (frm == 24)
		{
			mc.gotoAndStop(24);
		}
		else if (frm == 25)
		{
			mc.gotoAndStop(25);
		}
		else if (frm == 26)
		{
			mc.gotoAndStop(26);
		}
		else if (frm == 27)
		{
			mc.gotoAndStop(27);
		}
		else if (frm == 28)
		{
			mc.gotoAndStop(28);
		}
		else if (frm == 29)
		{
			mc.gotoAndStop(29);
		}
		else if (frm == 30)
		{
			mc.gotoAndStop(30);
		}
		else if (frm == 31)
		{
			mc.gotoAndStop(31);
		}
	}

	/// <summary>
	/// Copies the ranking table from GameDataManager onto an 11 by 21 grid of clips, one dot clip
	/// per row, a cursor and six name slots.
	/// </summary>
	public virtual void setRankData()
	{
		int row = 0;
		while (row < 11)
		{
			int column = 0;
			while (column < 21)
			{
				// The ranking indices are stored flat, row by row, so row 2, column 5 reads entry
				// 2 * 21 + 5 = 47.
				aryRankN[row, column].gotoAndStop(GameDataManager.rankingAllIndex[row * 21 + column]);
				column = column + 1;
			}
			aryRankDot[row].gotoAndStop(GameDataManager.rankingDots[row]);
			row = row + 1;
		}
		// userPos counts from 0 while clip frames count from 1, so position 0 shows frame 1.
		rankCursor.gotoAndStop(GameDataManager.userPos + 1);
		int index = 0;
		while (index < 6)
		{
			// Only as many of the six slots as rankAllCnt has entries take a frame looked up in
			// charName. Every slot past that takes the fixed frame 41.
			if (index < GameDataManager.rankAllCnt.Length)
			{
				aryRankAll[index].gotoAndStop(charName.IndexOf(GameDataManager.rankAllCnt[index]));
			}
			else
			{
				aryRankAll[index].gotoAndStop(41);
			}
			index = index + 1;
		}
	}

	/// <summary>
	/// Shows the push, ollie and spin totals for the head display in three digit clips each. "try"
	/// shows the totals of the outfit being tried on, "init" shows the current totals, and any
	/// other type changes nothing.
	/// </summary>
	public virtual void setHeadParam(string type)
	{
		int push = 100;
		int ollie = 100;
		int spin = 100;
		int currentPush = 100;
		int currentOllie = 100;
		int currentSpin = 100;
		// Each total starts at 100 and adds column 0 (push), 1 (ollie) or 2 (spin) of the five
		// owned-item tables, picked by tryEquipIndex slots 0 to 4. Each running sum is cut to an
		// int after every addition.
		push = (int)(push + GameDataManager.paramHaveShirts[GameDataManager.tryEquipIndex[0], 0]);
		push = (int)(push + GameDataManager.paramHaveCap[GameDataManager.tryEquipIndex[1], 0]);
		push = (int)(push + GameDataManager.paramHavePants[GameDataManager.tryEquipIndex[2], 0]);
		push = (int)(push + GameDataManager.paramHaveBoard[GameDataManager.tryEquipIndex[3], 0]);
		push = (int)(push + GameDataManager.paramHaveShoes[GameDataManager.tryEquipIndex[4], 0]);
		ollie = (int)(ollie + GameDataManager.paramHaveShirts[GameDataManager.tryEquipIndex[0], 1]);
		ollie = (int)(ollie + GameDataManager.paramHaveCap[GameDataManager.tryEquipIndex[1], 1]);
		ollie = (int)(ollie + GameDataManager.paramHavePants[GameDataManager.tryEquipIndex[2], 1]);
		ollie = (int)(ollie + GameDataManager.paramHaveBoard[GameDataManager.tryEquipIndex[3], 1]);
		ollie = (int)(ollie + GameDataManager.paramHaveShoes[GameDataManager.tryEquipIndex[4], 1]);
		spin = (int)(spin + GameDataManager.paramHaveShirts[GameDataManager.tryEquipIndex[0], 2]);
		spin = (int)(spin + GameDataManager.paramHaveCap[GameDataManager.tryEquipIndex[1], 2]);
		spin = (int)(spin + GameDataManager.paramHavePants[GameDataManager.tryEquipIndex[2], 2]);
		spin = (int)(spin + GameDataManager.paramHaveBoard[GameDataManager.tryEquipIndex[3], 2]);
		spin = (int)(spin + GameDataManager.paramHaveShoes[GameDataManager.tryEquipIndex[4], 2]);
		// The current totals come from GameDataManager and are only compared with the tried
		// totals, never added to them.
		currentPush = GameDataManager.putPushParam();
		currentOllie = GameDataManager.putOllieParam();
		currentSpin = GameDataManager.putSpinParam();
		float[] pushFrames = null;
		float[] ollieFrames = null;
		float[] spinFrames = null;
		if (type == "try")
		{
			pushFrames = paramToFrame("head", push, 1000);
			ollieFrames = paramToFrame("head", ollie, 1000);
			spinFrames = paramToFrame("head", spin, 1000);
			int pushOffset = 0;
			int ollieOffset = 0;
			int spinOffset = 0;
			// Each tried total is compared with its current total: a higher value shifts its digit
			// frames by 10, a lower one by 20, and an equal one not at all. For example, push 130
			// against 120 turns [1,3,10] into [11,13,20].
			if (push > currentPush)
			{
				pushOffset = 10;
			}
			else if (push < currentPush)
			{
				pushOffset = 20;
			}
			if (ollie > currentOllie)
			{
				ollieOffset = 10;
			}
			else if (ollie < currentOllie)
			{
				ollieOffset = 20;
			}
			if (spin > currentSpin)
			{
				spinOffset = 10;
			}
			else if (spin < currentSpin)
			{
				spinOffset = 20;
			}
			int index = 0;
			while (index < 3)
			{
				setParamFrame(aryNumPushHead[index], pushFrames[index] + pushOffset);
				setParamFrame(aryNumOllieHead[index], ollieFrames[index] + ollieOffset);
				setParamFrame(aryNumSpinHead[index], spinFrames[index] + spinOffset);
				index = index + 1;
			}
		}
		else if (type == "init")
		{
			// The max of 1000 has no effect here, since paramToFrame checks max only for type
			// "item".
			pushFrames = paramToFrame("head", currentPush, 1000);
			ollieFrames = paramToFrame("head", currentOllie, 1000);
			spinFrames = paramToFrame("head", currentSpin, 1000);
			int index = 0;
			while (index < 3)
			{
				setParamFrame(aryNumPushHead[index], pushFrames[index]);
				setParamFrame(aryNumOllieHead[index], ollieFrames[index]);
				setParamFrame(aryNumSpinHead[index], spinFrames[index]);
				index = index + 1;
			}
		}
	}

	/// <summary>
	/// Shows the coin count in aryNumCoin using coinToFrame's left-aligned seven-digit frames.
	/// </summary>
	public virtual void setCoin()
	{
		float[] frames = coinToFrame(GameDataManager.currentHaveCoin);
		int index = 0;
		while (index < aryNumCoin.Length)
		{
			setParamFrame(aryNumCoin[index], frames[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// Fills five digit clips for each park score and each record, then sets the badge clips and
	/// the event point display.
	/// </summary>
	public virtual void setScore()
	{
		float[] tutorFrames = paramToFrameScore("tutor");
		float[] sunnyFrames = paramToFrameScore("sunny");
		float[] nightFrames = paramToFrameScore("night");
		float[] bigFrames = paramToFrameScore("big");
		float[] seaFrames = paramToFrameScore("sea");
		float[] steelFrames = paramToFrameScore("steel");
		float[] gardenFrames = paramToFrameScore("garden");
		float[] upperFrames = paramToFrameScore("upper");
		float[] timeattackFrames = paramToFrameScore("timeattack");
		float[] acrossFrames = paramToFrameScore("across");
		float[] downhillFrames = paramToFrameScore("downhill");
		int index = 0;
		while (index < 5)
		{
			setParamFrame(aryNumScoreTutor[index], tutorFrames[index]);
			setParamFrame(aryNumScoreSunny[index], sunnyFrames[index]);
			setParamFrame(aryNumScoreNight[index], nightFrames[index]);
			setParamFrame(aryNumScoreBig[index], bigFrames[index]);
			setParamFrame(aryNumScoreSea[index], seaFrames[index]);
			setParamFrame(aryNumScoreSteel[index], steelFrames[index]);
			setParamFrame(aryNumScoreGarden[index], gardenFrames[index]);
			setParamFrame(aryNumScoreUpper[index], upperFrames[index]);
			setParamFrame(aryNumRecordTime[index], timeattackFrames[index]);
			// The across record has four clips, so it skips the ten-thousands digit and reads
			// frames 1 to 4. For example, 995 gives [10,10,9,9,5] and shows 10, 9, 9, 5.
			if (index < 4)
			{
				setParamFrame(aryNumRecordAcross[index], acrossFrames[index + 1]);
			}
			setParamFrame(aryNumRecordDown[index], downhillFrames[index]);
			index++;
		}
		// The tutorial badge has only two states: frame 5 once any tutorial score exists, frame 1
		// otherwise.
		if (GameDataManager.scoreTutor > 0)
		{
			tutor_class.gotoAndStop(5);
		}
		else
		{
			tutor_class.gotoAndStop(1);
		}
		sunny_class.gotoAndStop(isClass(GameDataManager.scoreSunny));
		night_class.gotoAndStop(isClass(GameDataManager.scoreNight));
		big_class.gotoAndStop(isClass(GameDataManager.scoreBig));
		sea_class.gotoAndStop(isClass(GameDataManager.scoreSea));
		steel_class.gotoAndStop(isClass(GameDataManager.scoreSteel));
		garden_class.gotoAndStop(isClass(GameDataManager.scoreGarden));
		upper_class.gotoAndStop(isClass(GameDataManager.scoreUpper));
		timeattack_class.gotoAndStop(isClassTime(GameDataManager.recordTimeattack));
		across_class.gotoAndStop(isClassAcross(GameDataManager.recordAcross));
		downhill_class.gotoAndStop(isClassDown(GameDataManager.recordDownhill));
		// From 1000 points only the completed motion is shown, and the gauge and digits are not
		// updated.
		if (GameDataManager.EventPoints >= 1000)
		{
			ach_motion.gotoAndStop(2);
		}
		else
		{
			// The gauge frame is the event point count divided by 5, floored, plus 1. For example,
			// 437 points gives 87 + 1 = 88.
			int gauge = (int)Mathf.Floor((float)(GameDataManager.EventPoints / 5));
			ach_gauge.gotoAndStop(gauge + 1);
			// paramToFrameEp returns hundreds, tens and ones in that order, so the ones clip takes
			// entry 2. For example, 40 points gives [11,4,10].
			int[] epDigits = paramToFrameEp(GameDataManager.EventPoints);
			ach_num1.gotoAndStop(epDigits[2]);
			ach_num10.gotoAndStop(epDigits[1]);
			ach_num100.gotoAndStop(epDigits[0]);
		}
	}

	/// <summary>
	/// Maps a park score to badge frames 1 to 8. It reads the static desidePark first, so when it
	/// equals DESIDE_TUTOR every call returns 5 whatever the score, including the calls made in
	/// setScore.
	/// </summary>
	public static int isClass(float score)
	{
		int result;
		if (desidePark == DESIDE_TUTOR)
		{
			result = 5;
		}
		else
		{
			// Bands: 0 gives 1; above 0 and below 10000 gives 2; then 3, 4 and 5 for each further
			// 10000 up to 40000; below 70000 gives 6; below 99999 gives 7; 99999 and above gives
			// 8. A negative score matches no band and stays at 1.
			int rank = 1;
			if (score == 0)
			{
				rank = 1;
			}
			else if (!(score <= 0) && !(score >= 10000))
			{
				rank = 2;
			}
			else if (!(score < 10000) && !(score >= 20000))
			{
				rank = 3;
			}
			else if (!(score < 20000) && !(score >= 30000))
			{
				rank = 4;
			}
			else if (!(score < 30000) && !(score >= 40000))
			{
				rank = 5;
			}
			else if (!(score < 40000) && !(score >= 70000))
			{
				rank = 6;
			}
			else if (!(score < 70000) && !(score >= 99999))
			{
				rank = 7;
			}
			else if (!(score < 99999))
			{
				rank = 8;
			}
			result = rank;
		}
		return result;
	}

	/// <summary>
	/// Smaller times rank higher: above 18000 gives 2, and 5300 or less but above 0 gives 8. For
	/// example, 6000 falls in the band above 5800 and up to 7000 and gives 6. Zero or a negative
	/// value means no record and gives 1.
	/// </summary>
	public static int isClassTime(int rec)
	{
		int result;
		if (rec > 18000)
		{
			result = 2;
		}
		else if (rec <= 18000 && rec > 10000)
		{
			result = 3;
		}
		else if (rec <= 10000 && rec > 8000)
		{
			result = 4;
		}
		else if (rec <= 8000 && rec > 7000)
		{
			result = 5;
		}
		else if (rec <= 7000 && rec > 5800)
		{
			result = 6;
		}
		else if (rec <= 5800 && rec > 5300)
		{
			result = 7;
		}
		else if (rec <= 5300 && rec > 0)
		{
			result = 8;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Larger records rank higher: 0 gives 1, 1 to 99 gives 2, and the bands end at 995 and above,
	/// which gives 8. A negative value reaches the last branch and gives 1.
	/// </summary>
	public static int isClassAcross(int rec)
	{
		int result;
		if (rec == 0)
		{
			result = 1;
		}
		else if (rec > 0 && rec < 100)
		{
			result = 2;
		}
		else if (rec >= 100 && rec < 300)
		{
			result = 3;
		}
		else if (rec >= 300 && rec < 500)
		{
			result = 4;
		}
		else if (rec >= 500 && rec < 650)
		{
			result = 5;
		}
		else if (rec >= 650 && rec < 800)
		{
			result = 6;
		}
		else if (rec >= 800 && rec < 995)
		{
			result = 7;
		}
		else if (rec >= 995)
		{
			result = 8;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Uses the same pattern as isClassAcross with wider bands: below 500 gives 2, and 17000 or
	/// more gives 8. Zero and negative values give 1.
	/// </summary>
	public static int isClassDown(int rec)
	{
		int result;
		if (rec == 0)
		{
			result = 1;
		}
		else if (rec > 0 && rec < 500)
		{
			result = 2;
		}
		else if (rec >= 500 && rec < 3000)
		{
			result = 3;
		}
		else if (rec >= 3000 && rec < 7000)
		{
			result = 4;
		}
		else if (rec >= 7000 && rec < 12000)
		{
			result = 5;
		}
		else if (rec >= 12000 && rec < 15000)
		{
			result = 6;
		}
		else if (rec >= 15000 && rec < 17000)
		{
			result = 7;
		}
		else if (rec >= 17000)
		{
			result = 8;
		}
		else
		{
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Shows an item's base push, ollie and spin from itemParam row id, right-aligned with blank
	/// padding and no sign.
	/// </summary>
	public virtual void setViewParam(int id)
	{
		float push = GameDataManager.itemParam[id, 0];
		float ollie = GameDataManager.itemParam[id, 1];
		float spin = GameDataManager.itemParam[id, 2];
		float[] pushFrames = paramToFrameView(push);
		float[] ollieFrames = paramToFrameView(ollie);
		float[] spinFrames = paramToFrameView(spin);
		int index = 0;
		while (index < 3)
		{
			setParamFrame(aryNumPushView[index], pushFrames[index]);
			setParamFrame(aryNumOllieView[index], ollieFrames[index]);
			setParamFrame(aryNumSpinView[index], spinFrames[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// Uses coinToFrame for the user id as well, so the id is clamped to 9999999 and left-aligned
	/// the same way as the coin count.
	/// </summary>
	public virtual void setUid()
	{
		float[] frames = coinToFrame(GameDataManager.userId);
		int index = 0;
		while (index < aryNumUid.Length)
		{
			setParamFrame(aryNumUid[index], frames[index]);
			index = index + 1;
		}
	}

	/// <summary>
	/// Refreshes the five equipped item panels in the order shirts, cap, pants, board, shoes. Each
	/// panel array holds the picture sprite at slot 0, push digits at 1 to 3, ollie at 4 to 6 and
	/// spin at 7 to 9.
	/// </summary>
	public virtual void updateMaterial()
	{
		pumpkin.display.Sprite shirtsSprite = mat_shirts_ary[0];
		// The sprite's graphics are cleared first so the new texture replaces the previous drawing
		// instead of being drawn over it.
		shirtsSprite.graphics.clear();
		// The item id is the boxed entry of the owned list at the equipped index. It picks a
		// texture name under ui/material/, and Instantiate makes a new copy of the loaded texture
		// on every refresh.
		Texture shirtsTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[GameDataManager.currentEquipIndex[0]])]));
		// The whole texture (UV 0 to 1) is drawn into a 200 by 200 rectangle.
		shirtsSprite.graphics.drawRectUV(shirtsTexture, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
		// The value is the owned item's own stat, and max is that item's base stat plus 50. When
		// the value reaches max, "item" mode adds 10 to every digit frame. For example, base 40
		// and value 90 turn [9,10,21] into [19,20,31].
		float[] shirtsPush = paramToFrame("item", GameDataManager.paramHaveShirts[GameDataManager.currentEquipIndex[0], 0], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[GameDataManager.currentEquipIndex[0]]), 0] + 50f);
		setParamFrame(mat_shirts_ary[1], shirtsPush[0]);
		setParamFrame(mat_shirts_ary[2], shirtsPush[1]);
		setParamFrame(mat_shirts_ary[3], shirtsPush[2]);
		float[] shirtsOllie = paramToFrame("item", GameDataManager.paramHaveShirts[GameDataManager.currentEquipIndex[0], 1], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[GameDataManager.currentEquipIndex[0]]), 1] + 50f);
		setParamFrame(mat_shirts_ary[4], shirtsOllie[0]);
		setParamFrame(mat_shirts_ary[5], shirtsOllie[1]);
		setParamFrame(mat_shirts_ary[6], shirtsOllie[2]);
		float[] shirtsSpin = paramToFrame("item", GameDataManager.paramHaveShirts[GameDataManager.currentEquipIndex[0], 2], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[GameDataManager.currentEquipIndex[0]]), 2] + 50f);
		setParamFrame(mat_shirts_ary[7], shirtsSpin[0]);
		setParamFrame(mat_shirts_ary[8], shirtsSpin[1]);
		setParamFrame(mat_shirts_ary[9], shirtsSpin[2]);
		// Cap panel: the same steps as the shirts panel, using equip slot 1.
		pumpkin.display.Sprite capSprite = mat_cap_ary[0];
		capSprite.graphics.clear();
		Texture capTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[GameDataManager.currentEquipIndex[1]])]));
		capSprite.graphics.drawRectUV(capTexture, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
		float[] capPush = paramToFrame("item", GameDataManager.paramHaveCap[GameDataManager.currentEquipIndex[1], 0], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[GameDataManager.currentEquipIndex[1]]), 0] + 50f);
		setParamFrame(mat_cap_ary[1], capPush[0]);
		setParamFrame(mat_cap_ary[2], capPush[1]);
		setParamFrame(mat_cap_ary[3], capPush[2]);
		float[] capOllie = paramToFrame("item", GameDataManager.paramHaveCap[GameDataManager.currentEquipIndex[1], 1], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[GameDataManager.currentEquipIndex[1]]), 1] + 50f);
		setParamFrame(mat_cap_ary[4], capOllie[0]);
		setParamFrame(mat_cap_ary[5], capOllie[1]);
		setParamFrame(mat_cap_ary[6], capOllie[2]);
		float[] capSpin = paramToFrame("item", GameDataManager.paramHaveCap[GameDataManager.currentEquipIndex[1], 2], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[GameDataManager.currentEquipIndex[1]]), 2] + 50f);
		setParamFrame(mat_cap_ary[7], capSpin[0]);
		setParamFrame(mat_cap_ary[8], capSpin[1]);
		setParamFrame(mat_cap_ary[9], capSpin[2]);
		// Pants panel, using equip slot 2.
		pumpkin.display.Sprite pantsSprite = mat_pants_ary[0];
		pantsSprite.graphics.clear();
		Texture pantsTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[GameDataManager.currentEquipIndex[2]])]));
		pantsSprite.graphics.drawRectUV(pantsTexture, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
		float[] pantsPush = paramToFrame("item", GameDataManager.paramHavePants[GameDataManager.currentEquipIndex[2], 0], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[GameDataManager.currentEquipIndex[2]]), 0] + 50f);
		setParamFrame(mat_pants_ary[1], pantsPush[0]);
		setParamFrame(mat_pants_ary[2], pantsPush[1]);
		setParamFrame(mat_pants_ary[3], pantsPush[2]);
		float[] pantsOllie = paramToFrame("item", GameDataManager.paramHavePants[GameDataManager.currentEquipIndex[2], 1], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[GameDataManager.currentEquipIndex[2]]), 1] + 50f);
		setParamFrame(mat_pants_ary[4], pantsOllie[0]);
		setParamFrame(mat_pants_ary[5], pantsOllie[1]);
		setParamFrame(mat_pants_ary[6], pantsOllie[2]);
		float[] pantsSpin = paramToFrame("item", GameDataManager.paramHavePants[GameDataManager.currentEquipIndex[2], 2], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[GameDataManager.currentEquipIndex[2]]), 2] + 50f);
		setParamFrame(mat_pants_ary[7], pantsSpin[0]);
		setParamFrame(mat_pants_ary[8], pantsSpin[1]);
		setParamFrame(mat_pants_ary[9], pantsSpin[2]);
		// Board panel, using equip slot 3.
		pumpkin.display.Sprite boardSprite = mat_board_ary[0];
		boardSprite.graphics.clear();
		Texture boardTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[GameDataManager.currentEquipIndex[3]])]));
		boardSprite.graphics.drawRectUV(boardTexture, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
		float[] boardPush = paramToFrame("item", GameDataManager.paramHaveBoard[GameDataManager.currentEquipIndex[3], 0], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[GameDataManager.currentEquipIndex[3]]), 0] + 50f);
		setParamFrame(mat_board_ary[1], boardPush[0]);
		setParamFrame(mat_board_ary[2], boardPush[1]);
		setParamFrame(mat_board_ary[3], boardPush[2]);
		float[] boardOllie = paramToFrame("item", GameDataManager.paramHaveBoard[GameDataManager.currentEquipIndex[3], 1], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[GameDataManager.currentEquipIndex[3]]), 1] + 50f);
		setParamFrame(mat_board_ary[4], boardOllie[0]);
		setParamFrame(mat_board_ary[5], boardOllie[1]);
		setParamFrame(mat_board_ary[6], boardOllie[2]);
		float[] boardSpin = paramToFrame("item", GameDataManager.paramHaveBoard[GameDataManager.currentEquipIndex[3], 2], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[GameDataManager.currentEquipIndex[3]]), 2] + 50f);
		setParamFrame(mat_board_ary[7], boardSpin[0]);
		setParamFrame(mat_board_ary[8], boardSpin[1]);
		setParamFrame(mat_board_ary[9], boardSpin[2]);
		// Shoes panel, using equip slot 4.
		pumpkin.display.Sprite shoesSprite = mat_shoes_ary[0];
		shoesSprite.graphics.clear();
		Texture shoesTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[GameDataManager.currentEquipIndex[4]])]));
		shoesSprite.graphics.drawRectUV(shoesTexture, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
		float[] shoesPush = paramToFrame("item", GameDataManager.paramHaveShoes[GameDataManager.currentEquipIndex[4], 0], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[GameDataManager.currentEquipIndex[4]]), 0] + 50f);
		setParamFrame(mat_shoes_ary[1], shoesPush[0]);
		setParamFrame(mat_shoes_ary[2], shoesPush[1]);
		setParamFrame(mat_shoes_ary[3], shoesPush[2]);
		float[] shoesOllie = paramToFrame("item", GameDataManager.paramHaveShoes[GameDataManager.currentEquipIndex[4], 1], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[GameDataManager.currentEquipIndex[4]]), 1] + 50f);
		setParamFrame(mat_shoes_ary[4], shoesOllie[0]);
		setParamFrame(mat_shoes_ary[5], shoesOllie[1]);
		setParamFrame(mat_shoes_ary[6], shoesOllie[2]);
		float[] shoesSpin = paramToFrame("item", GameDataManager.paramHaveShoes[GameDataManager.currentEquipIndex[4], 2], GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[GameDataManager.currentEquipIndex[4]]), 2] + 50f);
		setParamFrame(mat_shoes_ary[7], shoesSpin[0]);
		setParamFrame(mat_shoes_ary[8], shoesSpin[1]);
		setParamFrame(mat_shoes_ary[9], shoesSpin[2]);
	}

	/// <summary>
	/// Splits the absolute value of stat into hundreds, tens and ones digit frames. A 0 digit uses
	/// frame 10 and frames 1-9 are digits 1-9. Negative values add 10 to every frame, and frame 21
	/// is blank padding.
	/// </summary>
	public virtual float[] paramToFrame(string type, float stat, float max)
	{
		// Only the last three digits are split out; the hundreds digit is the floor of the value
		// divided by 100.
		float absolute = Mathf.Abs(stat);
		float hundreds = Mathf.Floor(absolute / 100);
		float tens = Mathf.Floor(absolute % 100 / 10);
		float ones = Mathf.Floor(absolute % 100 % 10);
		if (hundreds == 0)
		{
			hundreds = 10f;
		}
		if (tens == 0)
		{
			tens = 10f;
		}
		if (ones == 0)
		{
			ones = 10f;
		}
		// A negative stat shifts all three digits before the blank check below. Its hundreds frame
		// then becomes 20, so negative values are never left-aligned; for example, -45 gives
		// [20,14,15].
		if (!(stat >= 0))
		{
			hundreds += 10f;
			tens += 10f;
			ones += 10f;
		}
		// A blank hundreds digit moves the number left and pads it with 21. For example, 45 gives
		// [4,5,21], 7 gives [7,21,21] and 0 gives [10,21,21]. 130 keeps [1,3,10].
		if (hundreds == 10)
		{
			hundreds = 21f;
			if (tens == 10)
			{
				hundreds = ones;
				tens = (ones = 21f);
			}
			else
			{
				hundreds = tens;
				tens = ones;
				ones = 21f;
			}
		}
		// This max check happens after alignment, so padding 21 becomes 31, which is still a frame
		// setParamFrame can show.
		if (type == "item")
		{
			if (!(stat < max))
			{
				hundreds += 10f;
				tens += 10f;
				ones += 10f;
			}
		}
		return new float[3] { hundreds, tens, ones };
	}

	/// <summary>
	/// Unlike paramToFrame, this drops the sign and right-aligns: blanks stay on the left as frame
	/// 21.
	/// </summary>
	public static float[] paramToFrameView(float stat)
	{
		float absolute = Mathf.Abs(stat);
		float hundreds = Mathf.Floor(absolute / 100);
		float tens = Mathf.Floor(absolute % 100 / 10);
		float ones = Mathf.Floor(absolute % 100 % 10);
		if (hundreds == 0)
		{
			hundreds = 10f;
		}
		if (tens == 0)
		{
			tens = 10f;
		}
		if (ones == 0)
		{
			ones = 10f;
		}
		// For example, 45 gives [21,4,5], 7 gives [21,21,7] and 0 gives [21,21,10], so a zero
		// value still shows a single 0.
		if (hundreds == 10)
		{
			hundreds = 21f;
			if (tens == 10)
			{
				tens = 21f;
			}
		}
		return new float[3] { hundreds, tens, ones };
	}

	/// <summary>
	/// Right-aligns up to three digits with padding frame 11 and returns ints for gotoAndStop. For
	/// example, 5 gives [11,11,5] and 437 gives [4,3,7].
	/// </summary>
	public static int[] paramToFrameEp(float points)
	{
		int hundreds = (int)Mathf.Floor(points / 100);
		int tens = (int)Mathf.Floor(points % 100 / 10);
		int ones = (int)Mathf.Floor(points % 100 % 10);
		if (hundreds == 0)
		{
			hundreds = 10;
		}
		if (tens == 0)
		{
			tens = 10;
		}
		if (ones == 0)
		{
			ones = 10;
		}
		if (hundreds == 10)
		{
			hundreds = 11;
			if (tens == 10)
			{
				tens = 11;
			}
		}
		return new int[3] { hundreds, tens, ones };
	}

	/// <summary>
	/// Picks one score or record by key and splits it into five digit frames from ten-thousands
	/// down, without padding or alignment. An unknown key leaves the score at 0, which gives five
	/// frames of 10.
	/// </summary>
	public virtual float[] paramToFrameScore(string p)
	{
		int score = 0;
		if (p == "tutor")
		{
			score = GameDataManager.scoreTutor;
		}
		else if (p == "sunny")
		{
			score = GameDataManager.scoreSunny;
		}
		else if (p == "night")
		{
			score = GameDataManager.scoreNight;
		}
		else if (p == "big")
		{
			score = GameDataManager.scoreBig;
		}
		else if (p == "sea")
		{
			score = GameDataManager.scoreSea;
		}
		else if (p == "steel")
		{
			score = GameDataManager.scoreSteel;
		}
		else if (p == "garden")
		{
			score = GameDataManager.scoreGarden;
		}
		else if (p == "upper")
		{
			score = GameDataManager.scoreUpper;
		}
		else if (p == "timeattack")
		{
			score = GameDataManager.recordTimeattack;
		}
		else if (p == "across")
		{
			score = GameDataManager.recordAcross;
		}
		else if (p == "downhill")
		{
			score = GameDataManager.recordDownhill;
		}
		// score is an int, so each division truncates before Floor. For example, 12034 gives
		// [1,2,10,3,4].
		float tenThousands = Mathf.Floor((float)(score / 10000));
		float thousands = Mathf.Floor((float)(score % 10000 / 1000));
		float hundreds = Mathf.Floor((float)(score % 1000 / 100));
		float tens = Mathf.Floor((float)(score % 100 / 10));
		float ones = Mathf.Floor((float)(score % 100 % 10));
		if (tenThousands == 0)
		{
			tenThousands = 10f;
		}
		if (thousands == 0)
		{
			thousands = 10f;
		}
		if (hundreds == 0)
		{
			hundreds = 10f;
		}
		if (tens == 0)
		{
			tens = 10f;
		}
		if (ones == 0)
		{
			ones = 10f;
		}
		return new float[5] { tenThousands, thousands, hundreds, tens, ones };
	}

	/// <summary>
	/// Splits a count into seven digit frames, left-aligned, with 0 as frame 10 and blank padding
	/// as frame 11. Anything above 9999999 is shown as 9999999.
	/// </summary>
	public virtual float[] coinToFrame(float num)
	{
		float clamped = num;
		if (clamped > 9999999)
		{
			clamped = 9999999f;
		}
		float[] digits = new float[7];
		digits[0] = Mathf.Floor(clamped / 1000000);
		digits[1] = Mathf.Floor(clamped % 1000000 / 100000);
		digits[2] = Mathf.Floor(clamped % 1000000 % 100000 / 10000);
		digits[3] = Mathf.Floor(clamped % 1000000 % 100000 % 10000 / 1000);
		digits[4] = Mathf.Floor(clamped % 1000000 % 100000 % 10000 % 1000 / 100);
		digits[5] = Mathf.Floor(clamped % 1000000 % 100000 % 10000 % 1000 % 100 / 10);
		digits[6] = Mathf.Floor(clamped % 1000000 % 100000 % 10000 % 1000 % 100 % 10);
		// The zero replacement runs over as many positions as aryNumCoin has clips.
		int index = 0;
		while (index < aryNumCoin.Length)
		{
			if (digits[index] == 0)
			{
				digits[index] = 10f;
			}
			index = index + 1;
		}
		// Each nested test moves the digits one place left while the leading frame is a blank 10.
		// Only the first move writes 11; later moves copy that 11 leftward from the end. For
		// example, 4500 goes from [10,10,10,4,5,10,10] to [4,5,10,10,11,11,11]. Zero ends as
		// [10,11,11,11,11,11,11], which shows a single 0.
		if (digits[0] == 10)
		{
			digits[0] = digits[1];
			digits[1] = digits[2];
			digits[2] = digits[3];
			digits[3] = digits[4];
			digits[4] = digits[5];
			digits[5] = digits[6];
			digits[6] = 11f;
			if (digits[0] == 10)
			{
				digits[0] = digits[1];
				digits[1] = digits[2];
				digits[2] = digits[3];
				digits[3] = digits[4];
				digits[4] = digits[5];
				digits[5] = digits[6];
				if (digits[0] == 10)
				{
					digits[0] = digits[1];
					digits[1] = digits[2];
					digits[2] = digits[3];
					digits[3] = digits[4];
					digits[4] = digits[5];
					if (digits[0] == 10)
					{
						digits[0] = digits[1];
						digits[1] = digits[2];
						digits[2] = digits[3];
						digits[3] = digits[4];
						if (digits[0] == 10)
						{
							digits[0] = digits[1];
							digits[1] = digits[2];
							digits[2] = digits[3];
							if (digits[0] == 10)
							{
								digits[0] = digits[1];
								digits[1] = digits[2];
							}
						}
					}
				}
			}
		}
		return digits;
	}

	/// <summary>
	/// Picks one entry at random from itemTex100Ary by scaling Random.value by the list length,
	/// then unboxes it to an int item id.
	/// </summary>
	public virtual int random100Item()
	{
		float index = Mathf.Floor(UnityEngine.Random.value * GameDataManager.itemTex100Ary.length);
		object itemId = GameDataManager.itemTex100Ary[(int)index];
		return RuntimeServices.UnboxInt32(itemId);
	}

	/// <summary>
	/// Works the same way as random100Item, but draws from itemTex1000ForBox.
	/// </summary>
	public virtual int random1000Item()
	{
		float index = Mathf.Floor(UnityEngine.Random.value * GameDataManager.itemTex1000ForBox.length);
		object itemId = GameDataManager.itemTex1000ForBox[(int)index];
		return RuntimeServices.UnboxInt32(itemId);
	}

	/// <summary>
	/// Tears down the menu's display: the clips are first detached from the stage, then their swf
	/// files are unloaded by path.
	/// </summary>
	public virtual void unloadUniswfTexture()
	{
		stage.removeChild(box_select);
		stage.removeChild(coin_select);
		stage.removeChild(items_list);
		stage.removeChild(material_select);
		stage.removeChild(texture_select);
		stage.removeChild(command_select);
		stage.removeChild(quit);
		stage.removeChild(park);
		stage.removeChild(parkevent);
		stage.removeChild(achieve);
		stage.removeChild(header_bg);
		stage.removeChild(header_status);
		stage.removeChild(header_coin);
		stage.removeChild(header_sound);
		stage.removeChild(tab);
		stage.removeChild(mode);
		stage.removeChild(ranking);
		MovieClipPlayer.unloadSwf("swf/mode_select.swf");
		MovieClipPlayer.unloadSwf("swf/header_bg.swf");
		MovieClipPlayer.unloadSwf("swf/header_status.swf");
		MovieClipPlayer.unloadSwf("swf/header_coin.swf");
		MovieClipPlayer.unloadSwf("swf/header_sound.swf");
		MovieClipPlayer.unloadSwf("swf/tab.swf");
		MovieClipPlayer.unloadSwf("swf/parkselect.swf");
		MovieClipPlayer.unloadSwf("swf/parkselectevent.swf");
		MovieClipPlayer.unloadSwf("swf/achievement.swf");
		MovieClipPlayer.unloadSwf("swf/box_select.swf");
		MovieClipPlayer.unloadSwf("swf/coinselect.swf");
		MovieClipPlayer.unloadSwf("swf/seeitems_list.swf");
		MovieClipPlayer.unloadSwf("swf/materialselect.swf");
		MovieClipPlayer.unloadSwf("swf/textureselect.swf");
		MovieClipPlayer.unloadSwf("swf/commandselect.swf");
		MovieClipPlayer.unloadSwf("swf/ranking.swf");
		// Only the quit alert has a language-specific file, and the one unloaded matches the
		// current language setting.
		if (GameDataManager.language == "jp")
		{
			MovieClipPlayer.unloadSwf("swf/quit_alert.swf");
		}
		else
		{
			MovieClipPlayer.unloadSwf("swf/quit_alert_us.swf");
		}
	}
}
