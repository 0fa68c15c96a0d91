/*
 * Applies clothing textures to five materials (shirts, cap, pants, board, shoes) when
 * ClothingShopMenu raises per-slot flags, and puts the equipped items back when asked. Start fills
 * TextureAssets, a path table indexed by item id in the same ranges ClothingShopMenu.kindMat uses.
 * Each Update serves at most one preview, chosen by flag priority shirts, cap, pants, board,
 * shoes. It loads TextureAssets[texID] into that slot's material and records the slot in
 * nowChange. A raised FLG_YET_RESET then reloads the equipped item for the slot named in
 * nowChange, or for all five while it is still "all".
 */
using System;
using UnityEngine;
using  Boo.Lang.Runtime;

[System.SerializableAttribute()]
public class ClothingTexture : MonoBehaviour
{
    /// <summary>
    /// Holds "all" after Start, then the last slot previewed, and an empty string after a reset. It
    /// limits which slots a reset restores.
    /// </summary>
    public  string nowChange;

    /// <summary>
    /// Textures are swapped on these Material objects directly, so any renderer using the same
    /// material shows the change.
    /// </summary>
    public UnityEngine.Material MatShirts;
    public UnityEngine.Material MatCap;
    public UnityEngine.Material MatPants;
    public UnityEngine.Material MatBoard;
    public UnityEngine.Material MatShoes;
    /// <summary>
    /// Typed object[] but filled with a string[] in Start, so reads go through
    /// RuntimeServices.Coerce to get a string back. Until Start runs the array is empty, and any
    /// index into it is out of range.
    /// </summary>
    public object[] TextureAssets = new object[0];

    public virtual void  Start()
    {
        this.nowChange = "all";
        // The index is the item id: 0–52 shirts, 53–82 pants, 83–106 boards, 107–111 caps, 112–115
        // shoes, then later items up to 164 (for example, 116 is texture/pants/1000/ph_seadeck and
        // 161–164 are shoes). The order must stay in step with kindMat, which assigns categories
        // by the same ids.
        this.TextureAssets = new string[]{"texture/shirts/100/t_white", "texture/shirts/100/t_black", "texture/shirts/100/t_red", "texture/shirts/100/t_yellow", "texture/shirts/100/t_purple", "texture/shirts/100/t_pink", "texture/shirts/100/t_navy", "texture/shirts/100/t_lightgreen", "texture/shirts/100/t_green", "texture/shirts/100/t_gray", "texture/shirts/100/t_blue", "texture/shirts/100/t_brawn", "texture/shirts/100/7_white", "texture/shirts/100/7_red", "texture/shirts/100/7_yellow", "texture/shirts/100/7_purple", "texture/shirts/100/7_pink", "texture/shirts/100/7_navy", "texture/shirts/100/7_lightgreen", "texture/shirts/100/7_green", "texture/shirts/100/7_gray", "texture/shirts/100/7_blue", "texture/shirts/100/7_brawn", "texture/shirts/100/7_black", "texture/shirts/100/p_black", "texture/shirts/100/p_brawn", "texture/shirts/100/p_bluegreen", "texture/shirts/100/p_purple", "texture/shirts/100/p_gray", "texture/shirts/100/s_black", "texture/shirts/100/s_blue", "texture/shirts/100/s_brawn", "texture/shirts/100/s_green", "texture/shirts/100/s_red", "texture/shirts/100/s_white", "texture/shirts/1000/7_28_blue", "texture/shirts/1000/7_28_orange", "texture/shirts/1000/7_kxvz_black", "texture/shirts/1000/7_kxvz_purple", "texture/shirts/1000/p_7_border_tiger", "texture/shirts/1000/p_7_border_zeebla", "texture/shirts/1000/p_army_brawn", "texture/shirts/1000/p_army_green", "texture/shirts/1000/t_gaki", "texture/shirts/1000/t_grage_navy", "texture/shirts/1000/t_grage_red", "texture/shirts/1000/t_koma", "texture/shirts/1000/t_layer_blue", "texture/shirts/1000/t_layer_orange", "texture/shirts/1000/t_lemon", "texture/shirts/1000/t_lime", "texture/shirts/1000/t_uo", "texture/shirts/1000/p_line", "texture/pants/100/j_blue", "texture/pants/100/j_black", "texture/pants/100/j_brawn", "texture/pants/100/j_green", "texture/pants/100/j_red", "texture/pants/100/j_white", "texture/pants/100/s_p_black", "texture/pants/100/s_p_blue", "texture/pants/100/s_p_brawn", "texture/pants/100/s_p_green", "texture/pants/100/s_p_red", "texture/pants/100/s_p_white", "texture/pants/100/jh_black", "texture/pants/100/jh_brawn", "texture/pants/100/jh_gray", "texture/pants/100/jh_green", "texture/pants/100/jh_red", "texture/pants/1000/ph_army_brawn", "texture/pants/1000/ph_army_green", "texture/pants/1000/ph_asia_brawn", "texture/pants/1000/ph_asia_green", "texture/pants/1000/ph_tiger", "texture/pants/1000/ph_zeebra", "texture/pants/1000/ph_sweat_blue", "texture/pants/1000/ph_sweat_red", "texture/pants/1000/pa_graff", "texture/pants/1000/pa_check_purple", "texture/pants/1000/pa_check_red", "texture/pants/1000/ph_stripe_black", "texture/pants/1000/ph_stripe_white", "texture/board/100/b_black", "texture/board/100/b_white", "texture/board/100/b_blue", "texture/board/100/b_green", "texture/board/100/b_pink", "texture/board/100/b_red", "texture/board/100/b_f_blue", "texture/board/100/b_f_gray", "texture/board/100/b_f_green", "texture/board/100/b_f_orange", "texture/board/1000/b_afraid", "texture/board/1000/b_barcode_black", "texture/board/1000/b_barcode_white", "texture/board/1000/b_disturb_black", "texture/board/1000/b_disturb_white", "texture/board/1000/b_drip_black", "texture/board/1000/b_drip_green", "texture/board/1000/b_hisi_black", "texture/board/1000/b_hisi_white", "texture/board/1000/b_program_black", "texture/board/1000/b_program_white", "texture/board/1000/b_screw", "texture/board/1000/b_under_blue", "texture/board/1000/b_under_orange", "texture/cap/hat_brawn", "texture/cap/hat_black", "texture/cap/cap_black", "texture/cap/n_glass", "texture/cap/n_def", "texture/shoes/shoes_white", "texture/shoes/shoes_black", "texture/shoes/shoes_red", "texture/shoes/shoes_brawn", "texture/pants/1000/ph_seadeck", "texture/shirts/1000/7_steel", "texture/board/1000/b_garden", "texture/shirts/1000/s54", "texture/shirts/1000/s55", "texture/shirts/1000/s56", "texture/shirts/1000/s57", "texture/shirts/1000/s58", "texture/shirts/1000/s59", "texture/shirts/1000/s60", "texture/shirts/1000/s61", "texture/shirts/1000/s62", "texture/shirts/1000/s63", "texture/pants/1000/p31", "texture/pants/1000/p32", "texture/pants/1000/p33", "texture/pants/1000/p34", "texture/pants/1000/p35", "texture/pants/1000/p36", "texture/pants/1000/p37", "texture/pants/1000/p38", "texture/board/1000/b24", "texture/board/1000/b25", "texture/board/1000/b26", "texture/board/1000/b27", "texture/board/1000/b28", "texture/board/1000/b29", "texture/board/1000/b30", "texture/board/1000/b31", "texture/board/1000/b32", "texture/board/1000/b33", "texture/board/1000/b34", "texture/board/1000/b35", "texture/board/1000/b36", "texture/board/1000/b37", "texture/board/1000/b38", "texture/board/1000/b39", "texture/board/1000/b_garden_4", "texture/shoes/bonus_upper", "texture/board/1000/item_upper", "texture/shirts/1000/s64", "texture/pants/1000/p39", "texture/pants/1000/p40", "texture/board/1000/b41", "texture/board/1000/b40", "texture/shoes/shoesPush", "texture/shoes/shoesOllie", "texture/shoes/shoesSpin", "texture/shoes/shoesEvent"};
        return;
    }

    public virtual void  Update()
    {
        // The else-if chain handles one slot per frame. If two flags are raised together, the
        // lower-priority one stays set and is served on a later frame.
        if (ClothingShopMenu.FLG_YET_SHIRTS)
        {
            // texID has to be a valid index into TextureAssets for the requested slot. The path is
            // coerced to string, loaded, instantiated and set as the material's main texture.
            this.MatShirts.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[ClothingShopMenu.texID], typeof(string))));
            ClothingShopMenu.FLG_YET_SHIRTS = false;
            // Recorded so that a later reset restores only this slot.
            this.nowChange = "shirts";
            Resources.UnloadUnusedAssets();
        }
        else
        {
            if (ClothingShopMenu.FLG_YET_CAP)
            {
                this.MatCap.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[ClothingShopMenu.texID], typeof(string))));
                ClothingShopMenu.FLG_YET_CAP = false;
                this.nowChange = "cap";
                Resources.UnloadUnusedAssets();
            }
            else
            {
                if (ClothingShopMenu.FLG_YET_PANTS)
                {
                    this.MatPants.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[ClothingShopMenu.texID], typeof(string))));
                    ClothingShopMenu.FLG_YET_PANTS = false;
                    this.nowChange = "pants";
                    Resources.UnloadUnusedAssets();
                }
                else
                {
                    if (ClothingShopMenu.FLG_YET_BOARD)
                    {
                        this.MatBoard.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[ClothingShopMenu.texID], typeof(string))));
                        ClothingShopMenu.FLG_YET_BOARD = false;
                        this.nowChange = "board";
                        Resources.UnloadUnusedAssets();
                    }
                    else
                    {
                        if (ClothingShopMenu.FLG_YET_SHOES)
                        {
                            this.MatShoes.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[ClothingShopMenu.texID], typeof(string))));
                            ClothingShopMenu.FLG_YET_SHOES = false;
                            this.nowChange = "shoes";
                            Resources.UnloadUnusedAssets();
                        }
                    }
                }
            }
        }

        // Runs after the preview block in the same frame, so if a preview and a reset are raised
        // together, the equipped texture is what ends up showing.
        if (ClothingShopMenu.FLG_YET_RESET)
        {
            // nowChange is "all" only from Start onward until the first change, so a reset before
            // any preview restores every slot.
            if (this.nowChange == "all" || this.nowChange == "shirts")
            {
                // currentEquipIndex holds one position per slot, in the order shirts, cap, pants,
                // board, shoes, and each position indexes that slot's owned-items list. The entry
                // found there is a boxed item id, which is unboxed and used as the TextureAssets
                // index. For example, if currentEquipIndex[0] is 2 and currentHaveShirts[2] holds
                // 13, the shirt material gets texture/shirts/100/7_red.
                int itemNum = RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[GameDataManager.currentEquipIndex[0]]);
                this.MatShirts.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[itemNum], typeof(string))));
            }

            if (this.nowChange == "all" || this.nowChange == "cap")
            {
                int itemNum = RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[GameDataManager.currentEquipIndex[1]]);
                this.MatCap.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[itemNum], typeof(string))));
            }

            if (this.nowChange == "all" || this.nowChange == "pants")
            {
                int itemNum = RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[GameDataManager.currentEquipIndex[2]]);
                this.MatPants.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[itemNum], typeof(string))));
            }

            if (this.nowChange == "all" || this.nowChange == "board")
            {
                int itemNum = RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[GameDataManager.currentEquipIndex[3]]);
                this.MatBoard.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[itemNum], typeof(string))));
            }

            // Shoes use the fifth equip position, so currentEquipIndex needs at least five entries
            // whenever the reset covers this slot.
            if (this.nowChange == "all" || this.nowChange == "shoes")
            {
                int itemNum = RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[GameDataManager.currentEquipIndex[4]]);
                this.MatShoes.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load((string)RuntimeServices.Coerce(this.TextureAssets[itemNum], typeof(string))));
            }

            // After a reset nowChange is empty, so another reset without a new preview restores
            // nothing.
            this.nowChange = String.Empty;
            ClothingShopMenu.FLG_YET_RESET = false;
        }

        return;
    }
}
