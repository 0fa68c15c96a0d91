/*
 * Builds, shows, hides and tears down the profile screen's clips: a seven-digit uid readout, a
 * material picker, a scrolling texture list and a command panel. It also handles the header sound
 * toggle and the skate and event tabs. initProfileUI loads each clip, caches its named children in
 * the shared arrays, parks it at x = 10000 and registers its mouse handlers. setProfileUI puts the
 * clips on stage and brings the material picker on-screen, while deleteProfileUI clears item
 * graphics, parks the clips and removes them. The tab handlers either play the exit animation of
 * an open sub-screen or tear down the other screens and build the chosen one.
 */
using UnityEngine;
using System;
using pumpkin.display;
using pumpkin.events;

public partial class ClothingShopMenu : MonoBehaviour
{
	public virtual void initProfileUI()
	{
		// The uid clip is loaded and laid out here but not added to the stage; setProfileUI adds
		// it.
		uid = new MovieClip("swf/uid.swf:UID");
		MovieClip id_num1 = uid.getChildByName("id_num1") as MovieClip;
		MovieClip id_num10 = uid.getChildByName("id_num10") as MovieClip;
		MovieClip id_num100 = uid.getChildByName("id_num100") as MovieClip;
		MovieClip id_num1000 = uid.getChildByName("id_num1000") as MovieClip;
		MovieClip id_num10000 = uid.getChildByName("id_num10000") as MovieClip;
		MovieClip id_num100000 = uid.getChildByName("id_num100000") as MovieClip;
		MovieClip id_num1000000 = uid.getChildByName("id_num1000000") as MovieClip;
		// aryNumUid runs from the millions digit at index 0 to the ones digit at index 6, so it
		// reads in the order the number is written. Every digit is set to frame 1 before setUid
		// fills them in.
		aryNumUid = new MovieClip[]{id_num1000000,id_num100000,id_num10000,id_num1000,id_num100,id_num10,id_num1};
		for(int i=0; i < aryNumUid.Length; i++) aryNumUid[i].gotoAndStop(1);
		setUid();
		uid.scaleX = uid.scaleY = ratio;
		// x_uid keeps the intended x while uid.x = 10000 holds the clip off-screen. The y sits 5
		// units above displayHeight, shifted by ajustTop.
		uid.y = displayHeight-5 + ajustTop;
		x_uid = displayWidth;
		uid.x = 10000;

		material_select = new MovieClip("swf/materialselect.swf:MaterialSelect");
		mat_shirts=material_select.getChildByName("shirts") as MovieClip;
		mat_cap=material_select.getChildByName("cap") as MovieClip;
		mat_pants=material_select.getChildByName("pants") as MovieClip;
		mat_board=material_select.getChildByName("board") as MovieClip;
		mat_shoes=material_select.getChildByName("shoes") as MovieClip;
		// Each material array holds "items" at index 0, then the p, o and s digit clips from
		// hundreds down to ones (p100 at 1, p1 at 3, s1 at 9). All five category arrays use this
		// same layout.
		mat_shirts_ary[0]=mat_shirts.getChildByName("items") as MovieClip;
		mat_shirts_ary[1]=mat_shirts.getChildByName("p100") as MovieClip;
		mat_shirts_ary[2]=mat_shirts.getChildByName("p10") as MovieClip;
		mat_shirts_ary[3]=mat_shirts.getChildByName("p1") as MovieClip;
		mat_shirts_ary[4]=mat_shirts.getChildByName("o100") as MovieClip;
		mat_shirts_ary[5]=mat_shirts.getChildByName("o10") as MovieClip;
		mat_shirts_ary[6]=mat_shirts.getChildByName("o1") as MovieClip;
		mat_shirts_ary[7]=mat_shirts.getChildByName("s100") as MovieClip;
		mat_shirts_ary[8]=mat_shirts.getChildByName("s10") as MovieClip;
		mat_shirts_ary[9]=mat_shirts.getChildByName("s1") as MovieClip;
		mat_cap_ary[0]=mat_cap.getChildByName("items") as MovieClip;
		mat_cap_ary[1]=mat_cap.getChildByName("p100") as MovieClip;
		mat_cap_ary[2]=mat_cap.getChildByName("p10") as MovieClip;
		mat_cap_ary[3]=mat_cap.getChildByName("p1") as MovieClip;
		mat_cap_ary[4]=mat_cap.getChildByName("o100") as MovieClip;
		mat_cap_ary[5]=mat_cap.getChildByName("o10") as MovieClip;
		mat_cap_ary[6]=mat_cap.getChildByName("o1") as MovieClip;
		mat_cap_ary[7]=mat_cap.getChildByName("s100") as MovieClip;
		mat_cap_ary[8]=mat_cap.getChildByName("s10") as MovieClip;
		mat_cap_ary[9]=mat_cap.getChildByName("s1") as MovieClip;
		mat_pants_ary[0]=mat_pants.getChildByName("items") as MovieClip;
		mat_pants_ary[1]=mat_pants.getChildByName("p100") as MovieClip;
		mat_pants_ary[2]=mat_pants.getChildByName("p10") as MovieClip;
		mat_pants_ary[3]=mat_pants.getChildByName("p1") as MovieClip;
		mat_pants_ary[4]=mat_pants.getChildByName("o100") as MovieClip;
		mat_pants_ary[5]=mat_pants.getChildByName("o10") as MovieClip;
		mat_pants_ary[6]=mat_pants.getChildByName("o1") as MovieClip;
		mat_pants_ary[7]=mat_pants.getChildByName("s100") as MovieClip;
		mat_pants_ary[8]=mat_pants.getChildByName("s10") as MovieClip;
		mat_pants_ary[9]=mat_pants.getChildByName("s1") as MovieClip;
		mat_board_ary[0]=mat_board.getChildByName("items") as MovieClip;
		mat_board_ary[1]=mat_board.getChildByName("p100") as MovieClip;
		mat_board_ary[2]=mat_board.getChildByName("p10") as MovieClip;
		mat_board_ary[3]=mat_board.getChildByName("p1") as MovieClip;
		mat_board_ary[4]=mat_board.getChildByName("o100") as MovieClip;
		mat_board_ary[5]=mat_board.getChildByName("o10") as MovieClip;
		mat_board_ary[6]=mat_board.getChildByName("o1") as MovieClip;
		mat_board_ary[7]=mat_board.getChildByName("s100") as MovieClip;
		mat_board_ary[8]=mat_board.getChildByName("s10") as MovieClip;
		mat_board_ary[9]=mat_board.getChildByName("s1") as MovieClip;
		mat_shoes_ary[0]=mat_shoes.getChildByName("items") as MovieClip;
		mat_shoes_ary[1]=mat_shoes.getChildByName("p100") as MovieClip;
		mat_shoes_ary[2]=mat_shoes.getChildByName("p10") as MovieClip;
		mat_shoes_ary[3]=mat_shoes.getChildByName("p1") as MovieClip;
		mat_shoes_ary[4]=mat_shoes.getChildByName("o100") as MovieClip;
		mat_shoes_ary[5]=mat_shoes.getChildByName("o10") as MovieClip;
		mat_shoes_ary[6]=mat_shoes.getChildByName("o1") as MovieClip;
		mat_shoes_ary[7]=mat_shoes.getChildByName("s100") as MovieClip;
		mat_shoes_ary[8]=mat_shoes.getChildByName("s10") as MovieClip;
		mat_shoes_ary[9]=mat_shoes.getChildByName("s1") as MovieClip;
		material_select.gotoAndStop(1);

		// tex_btn_ary's length sets how many children named "texture0", "texture1" and so on are
		// read from the scroll clip. tex_btn_param_ary needs at least 10 slots per button.
		texture_select = new MovieClip("swf/textureselect.swf:TextureSelectShirts");
		tex_motion=texture_select.getChildByName("motion") as MovieClip;
		tex_scroll=tex_motion.getChildByName("scroll") as MovieClip;
		string targetName = String.Empty;

		for(int j=0; j < tex_btn_ary.Length; j++) {
			targetName="texture" + j;
			tex_btn_ary[j]=tex_scroll.getChildByName(targetName) as MovieClip;
			tex_btn_param_ary[j,0]=tex_btn_ary[j].getChildByName("items") as MovieClip;
			// Texture buttons store their digits from ones up to hundreds (p1 at 1, p100 at 3),
			// the reverse of the material arrays. Code that writes digits must use the matching
			// order.
			tex_btn_param_ary[j,1]=tex_btn_ary[j].getChildByName("p1") as MovieClip;
			tex_btn_param_ary[j,2]=tex_btn_ary[j].getChildByName("p10") as MovieClip;
			tex_btn_param_ary[j,3]=tex_btn_ary[j].getChildByName("p100") as MovieClip;
			tex_btn_param_ary[j,4]=tex_btn_ary[j].getChildByName("o1") as MovieClip;
			tex_btn_param_ary[j,5]=tex_btn_ary[j].getChildByName("o10") as MovieClip;
			tex_btn_param_ary[j,6]=tex_btn_ary[j].getChildByName("o100") as MovieClip;
			tex_btn_param_ary[j,7]=tex_btn_ary[j].getChildByName("s1") as MovieClip;
			tex_btn_param_ary[j,8]=tex_btn_ary[j].getChildByName("s10") as MovieClip;
			tex_btn_param_ary[j,9]=tex_btn_ary[j].getChildByName("s100") as MovieClip;
		}
		texture_select.gotoAndStop(1);
		// Every texture button goes to frame 6 and every slot to frame 1, then button 0 alone goes
		// to frame 2. The first texture therefore starts in a different state from the rest.
		for(int k=0; k < tex_btn_ary.Length; k++) {
			tex_btn_ary[k].gotoAndStop(6);
			for(int l=0; l < 10; l++) tex_btn_param_ary[k,l].gotoAndStop(1);
		}
		tex_btn_ary[0].gotoAndStop(2);

		command_select = new MovieClip("swf/commandselect.swf:CommandSelect");
		com_motion=command_select.getChildByName("motion") as MovieClip;
		com_ok=com_motion.getChildByName("ok") as MovieClip;
		com_equip=com_motion.getChildByName("equip") as MovieClip;
		com_recycle=com_motion.getChildByName("recycle") as MovieClip;
		com_sell=com_motion.getChildByName("sell") as MovieClip;
		// souchaku_tx, kyouka and kyouka_tx are kept only as locals. They are used just to pick
		// their language frame below.
		MovieClip com_souchaku_tx = com_motion.getChildByName("souchaku_tx") as MovieClip;
		MovieClip com_kyouka = com_motion.getChildByName("kyouka") as MovieClip;
		MovieClip com_kyouka_tx = com_kyouka.getChildByName("kyouka_tx") as MovieClip;
		command_select.gotoAndStop(1);
		com_motion.gotoAndStop(1);
		// For language "jp" the command labels show frame 2; for any other value they show frame
		// 1.
		if(GameDataManager.language == "jp") {
			com_equip.gotoAndStop(2);
			com_recycle.gotoAndStop(2);
			com_sell.gotoAndStop(2);
			com_souchaku_tx.gotoAndStop(2);
			com_kyouka_tx.gotoAndStop(2);
		}
		else {
			com_equip.gotoAndStop(1);
			com_recycle.gotoAndStop(1);
			com_sell.gotoAndStop(1);
			com_souchaku_tx.gotoAndStop(1);
			com_kyouka_tx.gotoAndStop(1);
		}

		material_select.scaleX = texture_select.scaleX = command_select.scaleX = ratio;
		material_select.scaleY = texture_select.scaleY = command_select.scaleY = ratio;
		// Material and texture panels share one x, aligned to the right edge: displayWidth -
		// width*ratio - oneHeadHeight. The texture panel's x is based on material_select's width.
		// For example, with displayWidth 640, width 100, ratio 2 and oneHeadHeight 40, the x is
		// 640 - 200 - 40 = 400.
		x_material_select = x_texture_select = displayWidth-(material_select.width*ratio)-oneHeadHeight;

		// The command panel sits to the left of the texture panel with a 20*ratio gap. With x 400,
		// ratio 2 and width 50, it gets 400 - 100 - 40 = 260.
		x_command_select = x_texture_select-(command_select.width*ratio)-(20*ratio);
		material_select.y = oneTabHeight / 2 + ajustTop;
		texture_select.y = command_select.y = oneTabHeight / 3 + ajustTop;
		material_select.x = 10000;
		texture_select.x = 10000;
		command_select.x = 10000;

		// Each handler is an anonymous lambda. That casts the event to MouseEvent before calling
		// the named method.
		mat_shirts.addEventListener(MouseEvent.CLICK, e => toShirts((MouseEvent)e));
		mat_cap.addEventListener(MouseEvent.CLICK, e => toCap((MouseEvent)e));
		mat_pants.addEventListener(MouseEvent.CLICK, e => toPants((MouseEvent)e));
		mat_board.addEventListener(MouseEvent.CLICK, e => toBoard((MouseEvent)e));
		mat_shoes.addEventListener(MouseEvent.CLICK, e => toShoes((MouseEvent)e));

		for(int m=0;m < tex_btn_ary.Length;m++) {
			// All texture buttons share the same three press, move and release handlers. The
			// handlers must work out which button was touched from the event.
			tex_btn_ary[m].addEventListener(MouseEvent.MOUSE_DOWN, e => onPressTex((MouseEvent)e));
			tex_btn_ary[m].addEventListener(MouseEvent.MOUSE_MOVE, e => onMoveTex((MouseEvent)e));
			tex_btn_ary[m].addEventListener(MouseEvent.MOUSE_UP, e => onUpTex((MouseEvent)e));
		}
		com_ok.addEventListener(MouseEvent.CLICK, e => toComOk((MouseEvent)e));
		com_equip.addEventListener(MouseEvent.CLICK, e => toComEquip((MouseEvent)e));
		com_recycle.addEventListener(MouseEvent.CLICK, e => toComRecycle((MouseEvent)e));
		com_sell.addEventListener(MouseEvent.CLICK, e => toComSell((MouseEvent)e));

		// The three panels go on stage here while still parked at x = 10000.
		stage.addChild(material_select);
		stage.addChild(texture_select);
		stage.addChild(command_select);
	}

	/// <summary>
	/// Adds the profile clips, then removes and re-adds the header, cover and tab clips. This makes
	/// them the latest children, so they should draw above the profile clips; dropping that step
	/// could leave the profile panels covering the header.
	/// </summary>
	public virtual void setProfileUI()
	{
		stage.addChild(uid);
		stage.addChild(material_select);
		stage.addChild(texture_select);
		stage.addChild(command_select);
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
		material_select.gotoAndStop(1);
		// Only the material picker is brought on-screen here. The texture panel, command panel and
		// uid stay at x = 10000 until other code moves them.
		material_select.x = x_material_select;
	}

	/// <summary>
	/// Clears the drawn "items" graphics of the five material slots and of every texture button. It
	/// then parks all four clips off-screen and resets putUidCnt before removing them and resetting
	/// the header with "init".
	/// </summary>
	public virtual void deleteProfileUI()
	{
		mat_shirts_ary[0].graphics.clear();
		mat_cap_ary[0].graphics.clear();
		mat_pants_ary[0].graphics.clear();
		mat_board_ary[0].graphics.clear();
		mat_shoes_ary[0].graphics.clear();
		for(int j=0; j < tex_btn_ary.Length; j++) tex_btn_param_ary[j,0].graphics.clear();
		material_select.x = 10000;
		texture_select.x = 10000;
		command_select.x = 10000;
		uid.x = 10000;
		putUidCnt = 0;
		stage.removeChild(material_select);
		stage.removeChild(texture_select);
		stage.removeChild(command_select);
		stage.removeChild(uid);
		setHeadParam("init");
	}

	/// <summary>
	/// Cycles the sound icon through frames 1, 2, 3 and back to 1, and stores frame - 1 as the mute
	/// level (0 to 2). Music plays only at level 0. For example, from frame 3 the target 4 wraps to
	/// 1, the level becomes 0 and the BGM plays.
	/// </summary>
	public virtual void setMute(MouseEvent e){
		int fr = header_sound.currentFrame;
		int targetFr = fr+1;
		if(targetFr == 4)targetFr = 1;
		header_sound.gotoAndStop(targetFr);
		GameDataManager.changeMuteLevel(targetFr-1);
		if(GameDataManager.muteLevel != 0) bgmAudioSource.Stop();
		else bgmAudioSource.Play();
	}


	public virtual void toTabSkate(MouseEvent e){
		// Clicks are ignored while an animation runs (flgMotion), while flgQuit is nonzero, or
		// while the loading clip sits at its on-screen x.
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		// If the skate mode panel is open, this plays the exit frames for it and the tab, then
		// waits in SEQ_SKATE_MODE_OUT instead of switching screens.
		if(SEQUENCE == SEQ_SKATE_MODE){
			mode.gotoAndPlay(14);
			tab_skate.gotoAndPlay(12);
			SEQUENCE = SEQ_SKATE_MODE_OUT;
			flgMotion = true;
		}
		else if(SEQUENCE == SEQ_NAME && desidePark != DESIDE_TIMEATTACK && desidePark != DESIDE_ACROSS && desidePark != DESIDE_DOWNHILL){
			setname.gotoAndPlay(20);
			SEQUENCE = SEQ_NAME_OUT;
			desideMode = DESIDE_NONE;
			flgMotion = true;
		}
		else if(SEQUENCE == SEQ_RANK && desidePark != DESIDE_TIMEATTACK && desidePark != DESIDE_ACROSS && desidePark != DESIDE_DOWNHILL){
			ranking.gotoAndPlay(20);
			SEQUENCE = SEQ_RANK_OUT;
			desideMode = DESIDE_NONE;
			flgMotion = true;
		}
		else{
			if(desideMode == DESIDE_RANK)desideMode = DESIDE_NONE;
			// Any pending coin purchase or coin gain is reset before the screens are torn down.
			if(GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
			deleteEventUI();
			deleteShopUI();
			deleteProfileUI();
			Resources.UnloadUnusedAssets();
			setSkateUI();
			// This check must come before SEQUENCE is overwritten on the next line, or leaving the
			// texture step would no longer set FLG_YET_RESET.
			if(SEQUENCE == SEQ_PROFILE_TEXTURE)FLG_YET_RESET = true;
			SEQUENCE = SEQ_SKATE_PARK_DEF;
			desidePark = DESIDE_NONE;
			FLG_YETBG = true;
			tab_skate.gotoAndStop(2);
			tab_event.gotoAndStop(1);
			tab_shop.gotoAndStop(1);
			tab_profile.gotoAndStop(1);
			tutorial.gotoAndStop(2);
			sunnypark.gotoAndStop(2);
			nightroof.gotoAndStop(2);
			bigfloor.gotoAndStop(2);
			seadeck.gotoAndStop(2);
			steel.gotoAndStop(2);
			garden.gotoAndStop(2);
			upper.gotoAndStop(2);
			// The skater is moved to x = 1000 through its Rigidbody's transform; y and z keep
			// their current values.
			int targetX = 1000;
			Vector3 skaterPos = skater_wear.GetComponent<Rigidbody>().transform.position;
			skaterPos.x = targetX;
			skater_wear.GetComponent<Rigidbody>().transform.position = skaterPos;
			park.gotoAndStop(15);
		}
	}

	/// <summary>
	/// Mirrors toTabSkate for the event tab, with one reversal. Name and ranking screens are closed
	/// with an animation only for the three event parks; for other parks the code falls through to
	/// the full switch.
	/// </summary>
	public virtual void toTabEvent(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(SEQUENCE == SEQ_EVENT_MODE){
			mode.gotoAndPlay(14);
			tab_event.gotoAndPlay(12);
			SEQUENCE = SEQ_EVENT_MODE_OUT;
			flgMotion = true;
		}
		else {
			if(SEQUENCE == SEQ_NAME && (desidePark == DESIDE_TIMEATTACK || desidePark == DESIDE_ACROSS || desidePark == DESIDE_DOWNHILL)){
				setname.gotoAndPlay(20);
				SEQUENCE = SEQ_NAME_OUT;
				desideMode = DESIDE_NONE;
				flgMotion = true;
				return;
			}
			else if(SEQUENCE == SEQ_RANK && (desidePark == DESIDE_TIMEATTACK || desidePark == DESIDE_ACROSS || desidePark == DESIDE_DOWNHILL)){
				ranking.gotoAndPlay(20);
				SEQUENCE = SEQ_RANK_OUT;
				desideMode = DESIDE_NONE;
				flgMotion = true;
				return;
			}
			// The full switch runs the same teardown as the skate tab but builds the event UI. It
			// then resets the event medal clips and park buttons to frame 1.
			if(desideMode == DESIDE_RANK)desideMode = DESIDE_NONE;
			if(GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
			deleteSkateUI();
			deleteShopUI();
			deleteProfileUI();
			Resources.UnloadUnusedAssets();
			setEventUI();
			if(SEQUENCE == SEQ_PROFILE_TEXTURE)FLG_YET_RESET = true;
			SEQUENCE = SEQ_EVENT_PARK_DEF;
			desidePark = DESIDE_NONE;
			FLG_YETBG = true;
			tab_skate.gotoAndStop(1);
			tab_event.gotoAndStop(2);
			tab_shop.gotoAndStop(1);
			tab_profile.gotoAndStop(1);
			got_t.gotoAndStop(1);
			got_b.gotoAndStop(1);
			got_a.gotoAndStop(1);
			got_s.gotoAndStop(1);
			timeattack.gotoAndStop(1);
			acrossthedeck.gotoAndStop(1);
			downhillspin.gotoAndStop(1);
			int targetX = 1000;
			Vector3 skaterPos = skater_wear.GetComponent<Rigidbody>().transform.position;
			skaterPos.x = targetX;
			skater_wear.GetComponent<Rigidbody>().transform.position = skaterPos;
			parkevent.gotoAndStop(15);
			achieve.gotoAndStop(15);
		}
	}
}
