using UnityEngine;
using pumpkin.events;

/// <summary>
/// The shop and profile tabs, beside toTabSkate and toTabEvent in ClothingShopMenu.ProfileUI.
/// </summary>
public partial class ClothingShopMenu : MonoBehaviour
{
	public virtual void toTabShop(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		// Inside a shop panel the tab closes it; frames 1 to 10 slide a panel out, and Update
		// brings the box select back in.
		if(SEQUENCE == SEQ_SHOP_COINSELECT){
			if(GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
			coin_select.gotoAndPlay(1);
			tab_shop.gotoAndPlay(12);
			SEQUENCE = SEQ_SHOP_COINSELECT_OUT;
			flgMotion = true;
		}
		else if(SEQUENCE == SEQ_SHOP_SEEITEMS || SEQUENCE == SEQ_SHOP_GOT){
			items_view.gotoAndPlay(1);
			items_list.gotoAndPlay(1);
			tab_shop.gotoAndPlay(12);
			SEQUENCE = SEQ_SHOP_SEEITEMS_OUT;
			flgMotion = true;
		}
		else{
			if(desideMode == DESIDE_RANK)desideMode = DESIDE_NONE;
			if(GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
			deleteSkateUI();
			deleteEventUI();
			deleteProfileUI();
			Resources.UnloadUnusedAssets();
			setShopUI();
			if(SEQUENCE == SEQ_PROFILE_TEXTURE)FLG_YET_RESET = true;
			SEQUENCE = SEQ_SHOP_DEF;
			desidePark = DESIDE_NONE;
			FLG_YETBG = true;
			tab_skate.gotoAndStop(1);
			tab_event.gotoAndStop(1);
			tab_shop.gotoAndStop(2);
			tab_profile.gotoAndStop(1);
			box_select.gotoAndStop(1);
			box100.gotoAndStop(1);
			box1000.gotoAndStop(1);
			box100_see.gotoAndStop(1);
			box100_get.gotoAndStop(1);
			box1000_see.gotoAndStop(1);
			box1000_get.gotoAndStop(1);
			Vector3 skaterPos = skater_wear.GetComponent<Rigidbody>().transform.position;
			skaterPos.x = 1000;
			skater_wear.GetComponent<Rigidbody>().transform.position = skaterPos;
		}
	}

	public virtual void toTabProfile(MouseEvent e){
		if(flgMotion || flgQuit != 0 || loading.x == x_loading) return;
		// Inside a texture list the tab goes back to the materials.
		if(SEQUENCE == SEQ_PROFILE_TEXTURE){
			toComOk(e);
		}
		else{
			if(desideMode == DESIDE_RANK)desideMode = DESIDE_NONE;
			if(GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
			deleteSkateUI();
			deleteEventUI();
			deleteShopUI();
			Resources.UnloadUnusedAssets();
			setProfileUI();
			// deleteProfileUI cleared the materials' pictures.
			updateMaterial();
			flgMat = string.Empty;
			SEQUENCE = SEQ_PROFILE_DEF;
			desidePark = DESIDE_NONE;
			FLG_YETBG = true;
			tab_skate.gotoAndStop(1);
			tab_event.gotoAndStop(1);
			tab_shop.gotoAndStop(1);
			tab_profile.gotoAndStop(2);
			// The skater is brought to X 0 to be seen, while its Y and Z are kept.
			Vector3 skaterPos = skater_wear.GetComponent<Rigidbody>().transform.position;
			skaterPos.x = 0;
			skater_wear.GetComponent<Rigidbody>().transform.position = skaterPos;
		}
	}
}
