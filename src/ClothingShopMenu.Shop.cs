using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using pumpkin.display;
using pumpkin.events;

public partial class ClothingShopMenu : MonoBehaviour
{
	/// <summary>
	/// Coins of the bars a to d (columns) for each frame of their amount clips, which is flgSale
	/// (rows, 1 to 4). The store item is named by the amount, so each amount is its own item.
	/// </summary>
	static readonly int[,] coinAmounts = new int[,] {
		{ 500, 1100, 2400,  5000},
		{ 600, 1300, 2900,  6000},
		{ 750, 1650, 3600,  7500},
		{1000, 2200, 4800, 10000}
	};

	// The buttons of box_select, like the tabs, take no taps during a motion, an alert or the
	// loading clip. Each of them leaves through SEQ_SHOP_BOXSELECT_OUT, which opens what flgItems
	// names.
	public virtual void toBuyCoin(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		flgItems = 0;
		box_select.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_BOXSELECT_OUT;
		flgMotion = true;
	}

	public virtual void toADC(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		// The video's result comes back in AdClient.StateOnADC, which only SEQ_SHOP_DEF reads, so
		// a chosen box (SEQ_SHOP_BOX100_CHANGE/1000_CHANGE, kept by its frame 9) goes back to it.
		SEQUENCE = SEQ_SHOP_DEF;
		Adc.showRewardVideo();
	}

	// The first tap on a box's "see items" marks that box (SEQ_SHOP_BOX100_CHANGE plays it to frame
	// 9); a tap on the marked box opens its item list.
	public virtual void toBox100(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(box100.currentFrame != 9){
			box100.gotoAndPlay(1);
			SEQUENCE = SEQ_SHOP_BOX100_CHANGE;
			flgMotion = true;
			return;
		}
		flgItems = 1;
		setItemsList(GameDataManager.itemTex100Ary);
		box_select.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_BOXSELECT_OUT;
		flgMotion = true;
	}

	public virtual void toBox1000(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(box1000.currentFrame != 9){
			box1000.gotoAndPlay(1);
			SEQUENCE = SEQ_SHOP_BOX1000_CHANGE;
			flgMotion = true;
			return;
		}
		flgItems = 2;
		setItemsList(GameDataManager.itemTex1000Ary);
		box_select.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_BOXSELECT_OUT;
		flgMotion = true;
	}

	/// <summary>
	/// Draws the box's items over the list's icons (icon i shows item i; icons past the list stay
	/// empty), scrolls the list to its top and shows the first item in the view.
	/// </summary>
	public virtual void setItemsList(Array items){
		items_list_tex.graphics.clear();
		items_list_scroll.y = 0;
		for(int i=0; i < aryItemsIcon.Length && i < items.length; i++){
			MovieClip icon = aryItemsIcon[i];
			Texture tex = (Texture)Instantiate(Resources.Load("ui/material/" + GameDataManager.viewItemTexAry[RuntimeServices.UnboxInt32(items[i])]));
			items_list_tex.graphics.drawRectUV(tex, new Rect(0,0,1,1), new Rect(icon.x, icon.y, icon.width, icon.height));
		}
		setItemView(RuntimeServices.UnboxInt32(items[0]));
	}

	/// <summary>Shows one item of the open list in items_view, on the list's background.</summary>
	public virtual void setItemView(int id){
		Texture tex = (Texture)Instantiate(Resources.Load("ui/itemview/" + GameDataManager.viewItemTexAry[id]));
		items_view_item.graphics.clear();
		items_view_item.graphics.drawRectUV(tex, new Rect(0,0,1,1), new Rect(0,0,500,500));
		motion_items_view.gotoAndStop(1);
		// As in SEQ_SHOP_GOT: background 2 for the 100 box (flgItems 1), 3 for the 1000 box.
		items_view_bg.gotoAndStop(flgItems + 1);
		setViewParam(id);
	}

	// A press on an icon keeps where the finger and the list were; listFirstTouchY -10000 means no
	// press is held.
	public virtual void onPressList(MouseEvent e){
		if(flgMotion || flgQuit != 0) return;
		listFirstTouchY = e.stageY;
		listFirstY = items_list_scroll.y;
	}

	public virtual void onMoveList(MouseEvent e){
		if(listFirstTouchY == -10000) return;
		// The list is scaled by ratio, so a stage distance is divided by it. The list stops at its
		// top (y 0) and where its bottom meets the screen's bottom.
		items_list_scroll.y = listFirstY + (e.stageY - listFirstTouchY) / ratio;
		float bottomY = (displayHeight + ajustTop - items_list.y) / ratio - items_list_scroll.height;
		if(items_list_scroll.y < bottomY) items_list_scroll.y = bottomY;
		if(items_list_scroll.y > 0) items_list_scroll.y = 0;
	}

	public virtual void onUpList(MouseEvent e){
		if(listFirstTouchY == -10000) return;
		// A press that moved under 10 units (scaled) is a tap: the icon's item is shown.
		if(Mathf.Abs(e.stageY - listFirstTouchY) < 10 * ratio){
			Array items = (flgItems == 1) ? GameDataManager.itemTex100Ary : GameDataManager.itemTex1000Ary;
			for(int i=0; i < aryItemsIcon.Length && i < items.length; i++){
				if(aryItemsIcon[i] == e.currentTarget) setItemView(RuntimeServices.UnboxInt32(items[i]));
			}
		}
		listFirstTouchY = -10000;
	}

	// Paying for a box: without its price in coins an alert (frame 6, as for the boost) and
	// nothing paid; with it, both coin counts drop, the box is counted and opened (flgItems 3 or
	// 4, drawn in SEQ_SHOP_GOT) on the dark shop background.
	public virtual void toGet100(){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(GameDataManager.currentHaveCoin < 100){
			putOkAlert(6);
			return;
		}
		GameDataManager.setCoinFluct(-100);
		BillingBehaviour.fluctCoin(-100);
		GameDataManager.setBoxCountH();
		setCoin();
		flgItems = 3;
		box_select.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_BOXSELECT_OUT;
		FLG_YETBG = true;
		flgMotion = true;
	}

	public virtual void toGet1000(){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		if(GameDataManager.currentHaveCoin < 1000){
			putOkAlert(6);
			return;
		}
		GameDataManager.setCoinFluct(-1000);
		BillingBehaviour.fluctCoin(-1000);
		GameDataManager.setBoxCountT();
		setCoin();
		flgItems = 4;
		box_select.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_BOXSELECT_OUT;
		FLG_YETBG = true;
		flgMotion = true;
	}

	// A tap on the drawn item, once the box's motion is over, slides the view out and brings the
	// box select back (SEQ_SHOP_SEEITEMS_OUT). Taps on the list's view do nothing.
	public virtual void gotItemTap(){
		if(SEQUENCE != SEQ_SHOP_GOT || flgMotion || flgQuit != 0) return;
		items_view.gotoAndPlay(1);
		SEQUENCE = SEQ_SHOP_SEEITEMS_OUT;
		flgMotion = true;
	}

	// A coin bar starts a purchase of its amount. A player without an id is registered first
	// (flgReRegister 2 under the loading clip); SEQ_SHOP_COINSELECT then calls connectStore or
	// shows the error.
	public virtual void toPay(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		int bar = 0;
		if(e.currentTarget == coin_bar_b) bar = 1;
		else if(e.currentTarget == coin_bar_c) bar = 2;
		else if(e.currentTarget == coin_bar_d) bar = 3;
		gettingCoin = coinAmounts[GameDataManager.flgSale - 1, bar];
		GameDataManager.currentBuyCoin = gettingCoin;
		if(GameDataManager.userId == 0){
			GameDataManager.flgReRegister = 2;
			showLoadingDb();
		}
		else connectStore();
	}

	// The billing side's count starts from the saved coins, so a bought purchase shows as
	// gettingCoin above them (BillingBehaviour.hasCoinPurchased).
	public virtual void connectStore(){
		BillingBehaviour.resetGoldCoin();
		BillingBehaviour.billingCoin("coin" + GameDataManager.currentBuyCoin);
	}

	// The bought order is logged with the player and its coins; the result is ready at once
	// (flgPayInfo 0), and SEQ_SHOP_COINSELECT completes it.
	public virtual void sendPayData(){
		Debug.Log("pay:" + GameDataManager.userId + "/" + GameDataManager.currentBuyCoin + "/" + BillingBehaviour.getOrderId());
		GameDataManager.flgPayInfo = 0;
	}

	// The bought coins are credited once: the pending task is cleared with them.
	public virtual void completePayTask(){
		GameDataManager.setCoinFluct(gettingCoin);
		setCoin();
		otoui.playCheen();
		resetPayTask();
	}
}
