using UnityEngine;
using Boo.Lang.Runtime;
using pumpkin.events;

public partial class ClothingShopMenu : MonoBehaviour
{
	public virtual void toShirts(MouseEvent e){ toTexture("shirts"); }
	public virtual void toCap(MouseEvent e){ toTexture("cap"); }
	public virtual void toPants(MouseEvent e){ toTexture("pants"); }
	public virtual void toBoard(MouseEvent e){ toTexture("board"); }
	public virtual void toShoes(MouseEvent e){ toTexture("shoes"); }

	/// <summary>
	/// Opens one category's texture list. The list starts from the equipped item, and the material
	/// picker slides out; SEQ_PROFILE_MATERIAL_OUT then brings the texture and command pickers in.
	/// </summary>
	public virtual void toTexture(string kind){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		flgMat = kind;
		int slot = matSlot(kind);
		GameDataManager.tryEquipIndex[slot] = GameDataManager.currentEquipIndex[slot];
		toEachTexture(kind);
		com_motion.gotoAndStop(1);
		texFirstTouchY = -10000;
		// Frames 1 to 9 slide the picker out; Update waits for frame 9.
		material_select.gotoAndPlay(1);
		SEQUENCE = SEQ_PROFILE_MATERIAL_OUT;
		flgMotion = true;
	}

	/// <summary>
	/// A category's slot in tryEquipIndex and currentEquipIndex: 0 shirts, 1 cap, 2 pants, 3 board,
	/// 4 shoes.
	/// </summary>
	public static int matSlot(string kind){
		if(kind == "cap") return 1;
		if(kind == "pants") return 2;
		if(kind == "board") return 3;
		if(kind == "shoes") return 4;
		return 0;
	}

	/// <summary>The owned list of a category; its index j is also texture button j.</summary>
	public static UnityScript.Lang.Array matHave(string kind){
		if(kind == "cap") return GameDataManager.currentHaveCap;
		if(kind == "pants") return GameDataManager.currentHavePants;
		if(kind == "board") return GameDataManager.currentHaveBoard;
		if(kind == "shoes") return GameDataManager.currentHaveShoes;
		return GameDataManager.currentHaveShirts;
	}

	public virtual void onPressTex(MouseEvent e){
		if(flgMotion || flgQuit != 0) return;
		texFirstTouchY = e.stageY;
		texFirstY = tex_scroll.y;
	}

	public virtual void onMoveTex(MouseEvent e){
		// -10000 means no press on the list was recorded.
		if(flgMotion || flgQuit != 0 || texFirstTouchY == -10000) return;
		// The picker is scaled by ratio, so the finger's move on the stage is divided by it. The
		// list stops with its first button at the top, or its last owned button at the top.
		float targetY = texFirstY + (e.stageY - texFirstTouchY) / ratio;
		float bottomY = -tex_btn_ary[matHave(flgMat).length - 1].y;
		if(targetY < bottomY) targetY = bottomY;
		if(targetY > 0) targetY = 0;
		tex_scroll.y = targetY;
	}

	/// <summary>
	/// A release close to its press picks the button under it. com_motion's frame tells what the
	/// pick does: frame 1 tries the item on (frame 2), frame 2 chooses a merge (first the target,
	/// frame 5, then the source, frame 3) and frame 3 chooses an item to sell (frame 4). The
	/// equipped item is never a source or a sale, since spliceAry does not move an equipped index
	/// that is removed.
	/// </summary>
	public virtual void onUpTex(MouseEvent e){
		if(flgMotion || flgQuit != 0 || texFirstTouchY == -10000) return;
		float moved = Mathf.Abs(e.stageY - texFirstTouchY);
		texFirstTouchY = -10000;
		// A finger that moved more than 10 points was scrolling.
		if(moved > 10 * ratio) return;
		int j = -1;
		for(int k=0; k < tex_btn_ary.Length; k++) if(tex_btn_ary[k] == e.currentTarget) j = k;
		// Frame 6 is a button with no item.
		if(j < 0 || tex_btn_ary[j].currentFrame == 6) return;
		int slot = matSlot(flgMat);
		UnityScript.Lang.Array have = matHave(flgMat);
		int equipped = GameDataManager.currentEquipIndex[slot];
		if(com_motion.currentFrame == 2) {
			int target = -1;
			for(int k=0; k < have.length; k++) if(tex_btn_ary[k].currentFrame == 5) target = k;
			if(target == -1) tex_btn_ary[j].gotoAndStop(5);
			else if(j != target && j != equipped) {
				for(int k=0; k < have.length; k++) if(tex_btn_ary[k].currentFrame == 3) tex_btn_ary[k].gotoAndStop(k == GameDataManager.tryEquipIndex[slot] ? 2 : 1);
				tex_btn_ary[j].gotoAndStop(3);
			}
		}
		else if(com_motion.currentFrame == 3) {
			// An item worth nothing (isItemVal 0) has no price to sell for.
			if(j == equipped || isItemVal(have[j]) == 0) return;
			for(int k=0; k < have.length; k++) if(tex_btn_ary[k].currentFrame == 4) tex_btn_ary[k].gotoAndStop(k == GameDataManager.tryEquipIndex[slot] ? 2 : 1);
			tex_btn_ary[j].gotoAndStop(4);
		}
		else {
			for(int k=0; k < have.length; k++) tex_btn_ary[k].gotoAndStop(k == j ? 2 : 1);
			GameDataManager.tryEquipIndex[slot] = j;
			// ClothingTexture puts texture texID on the flagged category's material.
			texID = RuntimeServices.UnboxInt32(have[j]);
			if(flgMat == "shirts") FLG_YET_SHIRTS = true;
			else if(flgMat == "cap") FLG_YET_CAP = true;
			else if(flgMat == "pants") FLG_YET_PANTS = true;
			else if(flgMat == "board") FLG_YET_BOARD = true;
			else if(flgMat == "shoes") FLG_YET_SHOES = true;
			setHeadParam("try");
		}
	}

	/// <summary>Back to the materials: the tried item is dropped and the worn one put back.</summary>
	public virtual void toComOk(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		int slot = matSlot(flgMat);
		GameDataManager.tryEquipIndex[slot] = GameDataManager.currentEquipIndex[slot];
		setHeadParam("init");
		// A merge may have changed the stats of an equipped item.
		updateMaterial();
		FLG_YET_RESET = true;
		com_motion.gotoAndStop(1);
		// Frames 1 to 9 slide the pickers out; Update waits for frame 9.
		texture_select.gotoAndPlay(1);
		command_select.gotoAndPlay(1);
		tab_profile.gotoAndPlay(12);
		flgMat = string.Empty;
		SEQUENCE = SEQ_PROFILE_TEXTURE_OUT;
		flgMotion = true;
	}

	/// <summary>Equips the tried item, and ends a merge or sale being chosen.</summary>
	public virtual void toComEquip(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		GameDataManager.changeEquip(matSlot(flgMat));
		setHeadParam("init");
		updateMaterial();
		com_motion.gotoAndStop(1);
		toEachTexture(flgMat);
	}

	/// <summary>
	/// The first press starts choosing a merge (com_motion frame 2). A press with a target and a
	/// source chosen asks through the quit clip's frame 4 (flgQuit 4, done by toQuitYes); a press
	/// without them stops choosing.
	/// </summary>
	public virtual void toComRecycle(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(com_motion.currentFrame != 2) {
			toEachTexture(flgMat);
			com_motion.gotoAndStop(2);
			return;
		}
		bool hasSource = false;
		bool hasTarget = false;
		for(int k=0; k < tex_btn_ary.Length; k++) {
			if(tex_btn_ary[k].currentFrame == 3) hasSource = true;
			if(tex_btn_ary[k].currentFrame == 5) hasTarget = true;
		}
		if(!hasSource || !hasTarget) {
			toEachTexture(flgMat);
			com_motion.gotoAndStop(1);
			return;
		}
		stage.addChild(quit);
		quit.x = x_quit;
		quit.gotoAndStop(4);
		preSeq = SEQUENCE;
		SEQUENCE = SEQ_QUIT;
		flgQuit = 4;
	}

	/// <summary>
	/// The first press starts choosing a sale (com_motion frame 3). A press with an item chosen
	/// asks through the quit clip: frame 2 (20 coins) for an item worth 100, frame 3 (100 coins)
	/// for one worth 1000, with flgQuit the same; a press without one stops choosing.
	/// </summary>
	public virtual void toComSell(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(com_motion.currentFrame != 3) {
			toEachTexture(flgMat);
			com_motion.gotoAndStop(3);
			return;
		}
		int sellIndex = -1;
		for(int k=0; k < tex_btn_ary.Length; k++) if(tex_btn_ary[k].currentFrame == 4) sellIndex = k;
		if(sellIndex == -1) {
			com_motion.gotoAndStop(1);
			return;
		}
		int frame = 2;
		if(isItemVal(matHave(flgMat)[sellIndex]) == 1000) frame = 3;
		stage.addChild(quit);
		quit.x = x_quit;
		quit.gotoAndStop(frame);
		preSeq = SEQUENCE;
		SEQUENCE = SEQ_QUIT;
		flgQuit = frame;
	}

	/// <summary>
	/// Closes a yes/no question (flgQuit 1 to 4 or 13, as toQuitYes takes them) and goes back to
	/// the screen it was asked from; a sale or merge being chosen stays as it was.
	/// </summary>
	public virtual void toQuitNo(MouseEvent e){
		if(flgQuit > 4 && flgQuit != 13) return;
		quit.x = 10000;
		stage.removeChild(quit);
		SEQUENCE = preSeq;
		flgQuit = 0;
	}

	/// <summary>Closes an OK alert (putOkAlert); these leave SEQUENCE as it was.</summary>
	public virtual void toQuitOk(MouseEvent e){
		if(flgQuit <= 4 || flgQuit == 13) return;
		quit.x = 10000;
		stage.removeChild(quit);
		flgQuit = 0;
	}

	/// <summary>The quit clip's on/off pair answers a question as yes and no do.</summary>
	public virtual void toQuitOn(MouseEvent e){ toQuitYes(e); }
	public virtual void toQuitOff(MouseEvent e){ toQuitNo(e); }
}
