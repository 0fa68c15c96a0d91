/*
 * Handles the yes button of the shop's confirmation dialog and the item bookkeeping it sets off.
 * toQuitYes reads the pending action code in flgQuit and hides the dialog. It then quits the app,
 * credits coins and removes marked items, merges one owned item into another, or buys a boost.
 * Removal and merging both go through spliceAry, which takes a row out of one of the five
 * owned-item lists while shifting its stats table and equipped index to match; toEachTexture then
 * redraws that category. setDbGetBox files a granted item id into the owned list of its kind, and
 * isItemVal maps a texture frame to a value of 1000, 100 or 0.
 */
using Boo.Lang.Runtime;
using pumpkin.display;
using pumpkin.events;
using UnityEngine;

public partial class ClothingShopMenu : MonoBehaviour
{
    /// <summary>
    /// Runs on the dialog's yes button. flgQuit holds which question was asked: 1 quits, 2 or 3
    /// credits coins and removes marked items, 4 merges a source item into a target item, and 13
    /// buys a boost. Every path that gets past the early returns ends by setting flgQuit back to 0.
    /// </summary>
    public virtual void toQuitYes(MouseEvent e)
    {
        // Codes 5 through 12 and codes above 13 return here with the dialog still showing and
        // flgQuit unchanged. Codes 0 to 4 and 13 go on, and code 0 only runs the hiding steps
        // below.
        if (flgQuit > 4 && flgQuit != 13) return;
        // The dialog is pushed off-screen and detached, and the previous SEQUENCE is restored,
        // before any branch runs. Because of this, the coin-shortfall return in the code 13 branch
        // still leaves with the dialog gone.
        quit.x = 10000f;
        stage.removeChild(quit);
        com_motion.gotoAndStop(1);
        FLG_YET_RESET = true;
        SEQUENCE = preSeq;
        if (flgQuit == 1)
        {
            // A coin purchase that is still pending, either being bought or being collected, is
            // reset before billing is stopped and the application exits.
            if (GameDataManager.currentBuyCoin > 0 || gettingCoin > 0) resetPayTask();
            BillingBehaviour.stopIAB();
            Application.Quit();
        }
        else if (flgQuit == 2 || flgQuit == 3)
        {
            // quit keeps the frame it showed while it was displayed. Frame 2 credits 20 coins and
            // frame 3 credits 100. Any other frame credits nothing, but the marked items are still
            // removed.
            if (quit.currentFrame == 2)
            {
                // Each credit is applied twice with the same amount: once to the GameDataManager
                // balance and once through BillingBehaviour.
                GameDataManager.setCoinFluct(20);
                BillingBehaviour.fluctCoin(20);
            }
            else if (quit.currentFrame == 3)
            {
                GameDataManager.setCoinFluct(100);
                BillingBehaviour.fluctCoin(100);
            }
            // The header and the coin display are refreshed before any item rows are touched.
            setHeadParam("init");
            setCoin();
            otoui.playCheen();
            // Every texture button showing frame 4 marks row j for removal, and flgMat picks the
            // owned list and equip slot it refers to. The slot numbers are shirts 0, cap 1, pants
            // 2, board 3 and shoes 4, the same numbers spliceAry uses.
            for (int j = 0; j < tex_btn_ary.Length; j++)
                if (tex_btn_ary[j].currentFrame == 4)
                    if (flgMat == "shirts")
                    {
                        // The tried-on index for this slot is set back to the equipped one before
                        // spliceAry shifts the rows.
                        GameDataManager.tryEquipIndex[0] = GameDataManager.currentEquipIndex[0];
                        spliceAry(GameDataManager.currentHaveShirts, j);
                        // toEachTexture redraws the category after each removal.
                        toEachTexture("shirts");
                    }
                    else if (flgMat == "pants")
                    {
                        GameDataManager.tryEquipIndex[2] = GameDataManager.currentEquipIndex[2];
                        spliceAry(GameDataManager.currentHavePants, j);
                        toEachTexture("pants");
                    }
                    else if (flgMat == "board")
                    {
                        GameDataManager.tryEquipIndex[3] = GameDataManager.currentEquipIndex[3];
                        spliceAry(GameDataManager.currentHaveBoard, j);
                        toEachTexture("board");
                    }
                    else if (flgMat == "cap")
                    {
                        GameDataManager.tryEquipIndex[1] = GameDataManager.currentEquipIndex[1];
                        spliceAry(GameDataManager.currentHaveCap, j);
                        toEachTexture("cap");
                    }
                    else if (flgMat == "shoes")
                    {
                        GameDataManager.tryEquipIndex[4] = GameDataManager.currentEquipIndex[4];
                        spliceAry(GameDataManager.currentHaveShoes, j);
                        toEachTexture("shoes");
                    }
            // flgRotSkater is flipped each time code 2, 3 or 4 is confirmed.
            if (flgRotSkater) flgRotSkater = false;
            else flgRotSkater = true;
        }
        else if (flgQuit == 4)
        {
            // The source is the button at frame 3 and the target is the button at frame 5. Both
            // are kept boxed and stay null when no button shows that frame. When several buttons
            // share a frame, the last one found wins.
            object sourceIndex = null;
            object targetIndex = null;
            for (int j = 0; j < tex_btn_ary.Length; j++)
            {
                if (tex_btn_ary[j].currentFrame == 3) sourceIndex = j;
                if (tex_btn_ary[j].currentFrame == 5) targetIndex = j;
            }
            // The starting value of 1 is replaced whenever a category branch runs, and the bonus
            // is only used inside those branches.
            int bonus = 1;
            // Only the pass whose l equals sourceIndex does any work, and EqualityOperator
            // compares the int with the boxed value. When sourceIndex is null, no pass matches and
            // nothing is merged.
            for (int l = 0; l < tex_btn_ary.Length; l++)
                if (RuntimeServices.EqualityOperator(l, sourceIndex))
                    if (flgMat == "shirts")
                    {
                        // The bonus is the sum of the source's three stats, divided by 120 and
                        // passed through CeilToInt. A sum of 240 gives 2, and a sum of 0 gives 0.
                        // The bonus is added to each of the target's three stats.
                        bonus = Mathf.CeilToInt((GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(sourceIndex), 0] + GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(sourceIndex), 1] + GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(sourceIndex), 2]) / 120);
                        GameDataManager.tryEquipIndex[0] = GameDataManager.currentEquipIndex[0];
                        // The target's stats are raised before spliceAry removes the source.
                        // Removing first would shift the target's row whenever targetIndex is
                        // greater than sourceIndex, and targetIndex would then point at the wrong
                        // item.
                        GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 0] + bonus;
                        GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 1] + bonus;
                        GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 2] + bonus;
                        // The cap is the base value in itemParam plus 50. The row into itemParam
                        // is the item id held in currentHaveShirts at the target row. Only column
                        // 0 is tested, and when it goes over, all three columns are set to their
                        // own base plus 50. Example: a column-0 base of 30, a stat of 75 and a
                        // bonus of 7 give 82, which is above 80, so column 0 becomes 80.
                        if (!(GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 0] <= GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50))
                        {
                            GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50;
                            GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[RuntimeServices.UnboxInt32(targetIndex)]), 1] + 50;
                            GameDataManager.paramHaveShirts[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShirts[RuntimeServices.UnboxInt32(targetIndex)]), 2] + 50;
                        }
                        // The source item is used up: its row leaves both the owned list and the
                        // stats table.
                        spliceAry(GameDataManager.currentHaveShirts, RuntimeServices.UnboxInt32(sourceIndex));
                        toEachTexture("shirts");
                    }
                    else if (flgMat == "pants")
                    {
                        // This is the same merge as for shirts, using the pants stats and equip
                        // slot 2.
                        bonus = Mathf.CeilToInt((GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(sourceIndex), 0] + GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(sourceIndex), 1] + GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(sourceIndex), 2]) / 120);
                        GameDataManager.tryEquipIndex[2] = GameDataManager.currentEquipIndex[2];
                        GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 0] + bonus;
                        GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 1] + bonus;
                        GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 2] + bonus;
                        if (!(GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 0] <= GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50))
                        {
                            GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50;
                            GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[RuntimeServices.UnboxInt32(targetIndex)]), 1] + 50;
                            GameDataManager.paramHavePants[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHavePants[RuntimeServices.UnboxInt32(targetIndex)]), 2] + 50;
                        }
                        spliceAry(GameDataManager.currentHavePants, RuntimeServices.UnboxInt32(sourceIndex));
                        toEachTexture("pants");
                    }
                    else if (flgMat == "board")
                    {
                        // This is the same merge, using the board stats and equip slot 3.
                        bonus = Mathf.CeilToInt((GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(sourceIndex), 0] + GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(sourceIndex), 1] + GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(sourceIndex), 2]) / 120);
                        GameDataManager.tryEquipIndex[3] = GameDataManager.currentEquipIndex[3];
                        GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 0] + bonus;
                        GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 1] + bonus;
                        GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 2] + bonus;
                        if (!(GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 0] <= GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50))
                        {
                            GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50;
                            GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[RuntimeServices.UnboxInt32(targetIndex)]), 1] + 50;
                            GameDataManager.paramHaveBoard[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveBoard[RuntimeServices.UnboxInt32(targetIndex)]), 2] + 50;
                        }
                        spliceAry(GameDataManager.currentHaveBoard, RuntimeServices.UnboxInt32(sourceIndex));
                        toEachTexture("board");
                    }
                    else if (flgMat == "cap")
                    {
                        // This is the same merge, using the cap stats and equip slot 1.
                        bonus = Mathf.CeilToInt((GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(sourceIndex), 0] + GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(sourceIndex), 1] + GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(sourceIndex), 2]) / 120);
                        GameDataManager.tryEquipIndex[1] = GameDataManager.currentEquipIndex[1];
                        GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 0] + bonus;
                        GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 1] + bonus;
                        GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 2] + bonus;
                        if (!(GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 0] <= GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50))
                        {
                            GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50;
                            GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[RuntimeServices.UnboxInt32(targetIndex)]), 1] + 50;
                            GameDataManager.paramHaveCap[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveCap[RuntimeServices.UnboxInt32(targetIndex)]), 2] + 50;
                        }
                        spliceAry(GameDataManager.currentHaveCap, RuntimeServices.UnboxInt32(sourceIndex));
                        toEachTexture("cap");
                    }
                    else if (flgMat == "shoes")
                    {
                        // This is the same merge, using the shoes stats and equip slot 4.
                        bonus = Mathf.CeilToInt((GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(sourceIndex), 0] + GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(sourceIndex), 1] + GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(sourceIndex), 2]) / 120);
                        GameDataManager.tryEquipIndex[4] = GameDataManager.currentEquipIndex[4];
                        GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 0] + bonus;
                        GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 1] + bonus;
                        GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 2] + bonus;
                        if (!(GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 0] <= GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50))
                        {
                            GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 0] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[RuntimeServices.UnboxInt32(targetIndex)]), 0] + 50;
                            GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 1] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[RuntimeServices.UnboxInt32(targetIndex)]), 1] + 50;
                            GameDataManager.paramHaveShoes[RuntimeServices.UnboxInt32(targetIndex), 2] = GameDataManager.itemParam[RuntimeServices.UnboxInt32(GameDataManager.currentHaveShoes[RuntimeServices.UnboxInt32(targetIndex)]), 2] + 50;
                        }
                        spliceAry(GameDataManager.currentHaveShoes, RuntimeServices.UnboxInt32(sourceIndex));
                        toEachTexture("shoes");
                    }
            // This runs whenever code 4 is confirmed, even when no source was found, and it clears
            // the first-recycle tutorial flag.
            if (GameDataManager.isFirstRecycle) GameDataManager.endFlgRecycleTutor();
            setHeadParam("init");
            if (flgRotSkater) flgRotSkater = false;
            else flgRotSkater = true;
        }
        else if (flgQuit == 13)
        {
            // A boost costs 300 coins. When the balance is short, the alert is shown and the
            // method returns before flgQuit is reset; the alert puts its own code (6) in place of 13.
            if (GameDataManager.currentHaveCoin < 300)
            {
                putOkAlert(6);
                return;
            }
            // The 300 coins are taken from both balances in the same way that code 2 and 3 credit
            // them. The coin display and sound are then updated.
            GameDataManager.setCoinFluct(-300);
            BillingBehaviour.fluctCoin(-300);
            setCoin();
            otoui.playCheen();
            // Frame 11 of mode_bcmotion is shown, and the boost flag is set in GameDataManager.
            mode_bcmotion.gotoAndStop(11);
            GameDataManager.setFlgBoost(true);
        }
        // Reset here so that a later confirmation without a new question only runs the hiding
        // steps.
        flgQuit = 0;
    }

    /// <summary>
    /// kindMat turns the id into a category name. The pair is logged, and the id is then added
    /// through the matching GameDataManager add method. An id whose kind matches none of the five
    /// names is logged and otherwise ignored.
    /// </summary>
    public static void setDbGetBox(int id)
    {
        string kind = kindMat(id);
        Debug.Log(kind + "/" + id);
        if (kind == "shirts") GameDataManager.addItemShirts(id);
        else if (kind == "pants") GameDataManager.addItemPants(id);
        else if (kind == "board") GameDataManager.addItemBoard(id);
        else if (kind == "cap") GameDataManager.addItemCap(id);
        else if (kind == "shoes") GameDataManager.addItemShoes(id);
    }

    /// <summary>
    /// This removes that row from an owned list and keeps its stats table and the equipped index in
    /// line with it. Only the five owned lists are matched, so any other array is left unchanged.
    /// </summary>
    public virtual void spliceAry(UnityScript.Lang.Array ary, int row)
    {
        // 10000 is a sentinel larger than any row the loop reaches, so the shifting step stays off
        // until the removed row is found. If row is negative or not less than the list length,
        // nothing is spliced and only the table update runs.
        var removedIndex = 10000;
        // Each case compares the argument with one owned list using ==. Every case then runs the
        // same steps with its own stats table, equip slot and table update.
        switch (ary)
        {
            case var list when list == GameDataManager.currentHaveShirts:
                {
                    // The loop bound is read again on each pass, so it drops by one after the
                    // splice. Example with 4 shirts and row 1: at j = 1 the list drops to 3 and
                    // row 2 of paramHaveShirts is copied into row 1. At j = 2, row 3 is copied
                    // into row 2. Then j = 3 fails the bound and the loop ends.
                    for (int j = 0; j < GameDataManager.currentHaveShirts.length; j++)
                    {
                        if (j == row)
                        {
                            removedIndex = j;
                            GameDataManager.currentHaveShirts.splice(j, 1);
                            // Only an equipped index above the removed row moves down by one,
                            // which keeps it on the same item. The tried-on index follows it, and
                            // changeEquip(0) applies the change. An equipped index equal to or
                            // below the row is left as it is.
                            if (GameDataManager.currentEquipIndex[0] > j)
                            {
                                GameDataManager.currentEquipIndex[0] = GameDataManager.currentEquipIndex[0] - 1;
                                GameDataManager.tryEquipIndex[0] = GameDataManager.currentEquipIndex[0];
                                GameDataManager.changeEquip(0);
                            }
                        }
                        // From the removed row on, each stats row takes the values of the next
                        // row, so the table stays lined up with the shortened list.
                        if (j >= removedIndex)
                            if (j <= GameDataManager.currentHaveShirts.length)
                            {
                                GameDataManager.paramHaveShirts[j, 0] = GameDataManager.paramHaveShirts[j + 1, 0];
                                GameDataManager.paramHaveShirts[j, 1] = GameDataManager.paramHaveShirts[j + 1, 1];
                                GameDataManager.paramHaveShirts[j, 2] = GameDataManager.paramHaveShirts[j + 1, 2];
                                continue;
                            }
                            else if (j > GameDataManager.currentHaveShirts.length)
                            {
                                GameDataManager.paramHaveShirts[j, 0] = 0;
                                GameDataManager.paramHaveShirts[j, 1] = 0;
                                GameDataManager.paramHaveShirts[j, 2] = 0;
                            }
                    }
                    // updateTableShirts runs once, after both the list and the stats have shifted.
                    GameDataManager.updateTableShirts();
                    break;
                }
            // Pants use equip slot 2 and paramHavePants; otherwise the steps are the same as for
            // shirts.
            case var list when list == GameDataManager.currentHavePants:
                {
                    for (int j = 0; j < GameDataManager.currentHavePants.length; j++)
                    {
                        if (j == row)
                        {
                            removedIndex = j;
                            GameDataManager.currentHavePants.splice(j, 1);
                            // An equipped pants index above the removed row is moved down one and
                            // applied through changeEquip(2).
                            if (GameDataManager.currentEquipIndex[2] > j)
                            {
                                GameDataManager.currentEquipIndex[2] = GameDataManager.currentEquipIndex[2] - 1;
                                GameDataManager.tryEquipIndex[2] = GameDataManager.currentEquipIndex[2];
                                GameDataManager.changeEquip(2);
                            }
                        }
                        if (j >= removedIndex)
                            if (j <= GameDataManager.currentHavePants.length)
                            {
                                GameDataManager.paramHavePants[j, 0] = GameDataManager.paramHavePants[j + 1, 0];
                                GameDataManager.paramHavePants[j, 1] = GameDataManager.paramHavePants[j + 1, 1];
                                GameDataManager.paramHavePants[j, 2] = GameDataManager.paramHavePants[j + 1, 2];
                                continue;
                            }
                            else if (j > GameDataManager.currentHavePants.length)
                            {
                                GameDataManager.paramHavePants[j, 0] = 0;
                                GameDataManager.paramHavePants[j, 1] = 0;
                                GameDataManager.paramHavePants[j, 2] = 0;
                            }
                    }
                    // The pants table update follows the shift, just as for shirts.
                    GameDataManager.updateTablePants();
                    break;
                }
            // Boards use equip slot 3 and paramHaveBoard; otherwise the steps are the same as for
            // shirts.
            case var list when list == GameDataManager.currentHaveBoard:
                {
                    for (int j = 0; j < GameDataManager.currentHaveBoard.length; j++)
                    {
                        if (j == row)
                        {
                            removedIndex = j;
                            GameDataManager.currentHaveBoard.splice(j, 1);
                            // An equipped board index above the removed row is moved down one and
                            // applied through changeEquip(3).
                            if (GameDataManager.currentEquipIndex[3] > j)
                            {
                                GameDataManager.currentEquipIndex[3] = GameDataManager.currentEquipIndex[3] - 1;
                                GameDataManager.tryEquipIndex[3] = GameDataManager.currentEquipIndex[3];
                                GameDataManager.changeEquip(3);
                            }
                        }
                        if (j >= removedIndex)
                            if (j <= GameDataManager.currentHaveBoard.length)
                            {
                                GameDataManager.paramHaveBoard[j, 0] = GameDataManager.paramHaveBoard[j + 1, 0];
                                GameDataManager.paramHaveBoard[j, 1] = GameDataManager.paramHaveBoard[j + 1, 1];
                                GameDataManager.paramHaveBoard[j, 2] = GameDataManager.paramHaveBoard[j + 1, 2];
                                continue;
                            }
                            else if (j > GameDataManager.currentHaveBoard.length)
                            {
                                GameDataManager.paramHaveBoard[j, 0] = 0;
                                GameDataManager.paramHaveBoard[j, 1] = 0;
                                GameDataManager.paramHaveBoard[j, 2] = 0;
                            }
                    }
                    GameDataManager.updateTableBoard();
                    break;
                }
            // Caps use equip slot 1 and paramHaveCap; otherwise the steps are the same as for
            // shirts.
            case var list when list == GameDataManager.currentHaveCap:
                {
                    for (int j = 0; j < GameDataManager.currentHaveCap.length; j++)
                    {
                        if (j == row)
                        {
                            removedIndex = j;
                            GameDataManager.currentHaveCap.splice(j, 1);
                            // An equipped cap index above the removed row is moved down one and
                            // applied through changeEquip(1).
                            if (GameDataManager.currentEquipIndex[1] > j)
                            {
                                GameDataManager.currentEquipIndex[1] = GameDataManager.currentEquipIndex[1] - 1;
                                GameDataManager.tryEquipIndex[1] = GameDataManager.currentEquipIndex[1];
                                GameDataManager.changeEquip(1);
                            }
                        }
                        if (j >= removedIndex)
                            if (j <= GameDataManager.currentHaveCap.length)
                            {
                                GameDataManager.paramHaveCap[j, 0] = GameDataManager.paramHaveCap[j + 1, 0];
                                GameDataManager.paramHaveCap[j, 1] = GameDataManager.paramHaveCap[j + 1, 1];
                                GameDataManager.paramHaveCap[j, 2] = GameDataManager.paramHaveCap[j + 1, 2];
                                continue;
                            }
                            else if (j > GameDataManager.currentHaveCap.length)
                            {
                                GameDataManager.paramHaveCap[j, 0] = 0;
                                GameDataManager.paramHaveCap[j, 1] = 0;
                                GameDataManager.paramHaveCap[j, 2] = 0;
                            }
                    }
                    GameDataManager.updateTableCap();
                    break;
                }
            // Shoes use equip slot 4 and paramHaveShoes; otherwise the steps are the same as for
            // shirts.
            case var list when list == GameDataManager.currentHaveShoes:
                {
                    for (int j = 0; j < GameDataManager.currentHaveShoes.length; j++)
                    {
                        if (j == row)
                        {
                            removedIndex = j;
                            GameDataManager.currentHaveShoes.splice(j, 1);
                            // An equipped shoes index above the removed row is moved down one and
                            // applied through changeEquip(4).
                            if (GameDataManager.currentEquipIndex[4] > j)
                            {
                                GameDataManager.currentEquipIndex[4] = GameDataManager.currentEquipIndex[4] - 1;
                                GameDataManager.tryEquipIndex[4] = GameDataManager.currentEquipIndex[4];
                                GameDataManager.changeEquip(4);
                            }
                        }
                        if (j >= removedIndex)
                            if (j <= GameDataManager.currentHaveShoes.length)
                            {
                                GameDataManager.paramHaveShoes[j, 0] = GameDataManager.paramHaveShoes[j + 1, 0];
                                GameDataManager.paramHaveShoes[j, 1] = GameDataManager.paramHaveShoes[j + 1, 1];
                                GameDataManager.paramHaveShoes[j, 2] = GameDataManager.paramHaveShoes[j + 1, 2];
                                continue;
                            }
                            else if (j > GameDataManager.currentHaveShoes.length)
                            {
                                GameDataManager.paramHaveShoes[j, 0] = 0;
                                GameDataManager.paramHaveShoes[j, 1] = 0;
                                GameDataManager.paramHaveShoes[j, 2] = 0;
                            }
                    }
                    // The shoes table update follows the shift, just as for the other categories.
                    GameDataManager.updateTableShoes();
                    break;
                }
        }
    }

    /// <summary>
    /// Returns 1000 when frm equals an entry of itemTex1000Ary, and otherwise 100 when it equals an
    /// entry of itemTex100Ary. The 1000 list is checked first, so a frame found in both lists gives
    /// 1000. Matching goes through EqualityOperator rather than reference identity.
    /// </summary>
    public virtual int isItemVal(object frm)
    {
        for (int i = 0; i < GameDataManager.itemTex1000Ary.length; i++)
            if (RuntimeServices.EqualityOperator(GameDataManager.itemTex1000Ary[i], frm)) return 1000;
        for (int i = 0; i < GameDataManager.itemTex100Ary.length; i++)
            if (RuntimeServices.EqualityOperator(GameDataManager.itemTex100Ary[i], frm)) return 100;
        // The result is 0 when neither list contains frm, which includes the case where both lists
        // are empty.
        return 0;
    }
}
