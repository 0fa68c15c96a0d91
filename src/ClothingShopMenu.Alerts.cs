using Boo.Lang.Runtime;
using UnityEngine;

public partial class ClothingShopMenu : MonoBehaviour
{
	/// <summary>
	/// Shows the quit clip on the given frame as an OK alert. The frame is also the flgQuit code,
	/// always above 4 and not 13, so toQuitYes ignores it and only toQuitOk closes it.
	/// </summary>
	public virtual void putOkAlert(int frame)
	{
		stage.addChild(quit);
		quit.x = x_quit;
		quit.gotoAndStop(frame);
		flgQuit = frame;
	}

	/// <summary>Drops a coin purchase that is pending, and the billing side's count with it.</summary>
	public virtual void resetPayTask()
	{
		gettingCoin = 0;
		GameDataManager.currentBuyCoin = 0;
		BillingBehaviour.resetGoldCoin();
	}

	/// <summary>
	/// Fills the texture buttons with the owned items of one category: each button draws its
	/// item and its push, ollie and spin (ones first), the tried-on item is marked (frame 2), the
	/// others are plain (frame 1), and buttons past the owned items are empty (frame 6).
	/// </summary>
	public virtual void toEachTexture(string kind)
	{
		UnityScript.Lang.Array have = null;
		float[,] param = null;
		int slot = 0;
		if (kind == "shirts") { have = GameDataManager.currentHaveShirts; param = GameDataManager.paramHaveShirts; slot = 0; }
		else if (kind == "cap") { have = GameDataManager.currentHaveCap; param = GameDataManager.paramHaveCap; slot = 1; }
		else if (kind == "pants") { have = GameDataManager.currentHavePants; param = GameDataManager.paramHavePants; slot = 2; }
		else if (kind == "board") { have = GameDataManager.currentHaveBoard; param = GameDataManager.paramHaveBoard; slot = 3; }
		else if (kind == "shoes") { have = GameDataManager.currentHaveShoes; param = GameDataManager.paramHaveShoes; slot = 4; }
		else return;

		for (int j = 0; j < tex_btn_ary.Length; j++)
		{
			tex_btn_param_ary[j, 0].graphics.clear();
			if (j >= have.length)
			{
				tex_btn_ary[j].gotoAndStop(6);
				for (int l = 1; l < 10; l++) tex_btn_param_ary[j, l].gotoAndStop(1);
				continue;
			}
			int id = RuntimeServices.UnboxInt32(have[j]);
			tex_btn_ary[j].gotoAndStop(j == GameDataManager.tryEquipIndex[slot] ? 2 : 1);
			Texture tex = (Texture)Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[id]));
			tex_btn_param_ary[j, 0].graphics.drawRectUV(tex, new Rect(0, 0, 1, 1), new Rect(0, 0, 200, 200));
			for (int k = 0; k < 3; k++)
			{
				float[] frames = paramToFrame("item", param[j, k], GameDataManager.itemParam[id, k] + 50f);
				setParamFrame(tex_btn_param_ary[j, k * 3 + 3], frames[0]);
				setParamFrame(tex_btn_param_ary[j, k * 3 + 2], frames[1]);
				setParamFrame(tex_btn_param_ary[j, k * 3 + 1], frames[2]);
			}
		}
	}
}
