/*
 * Static helpers shared by the clothing shop screens: an item-id-to-category lookup, a loading
 * overlay and a language picker, plus a lookup from the chosen park to a ranking key. Both
 * overlays are drawn on the pumpkin.display stage owned by
 * MovieClipOverlayCameraBehaviour.instance. The overlay helpers share static fields (loading,
 * x_loading, select_lang) with the rest of ClothingShopMenu, so setLoadingMC has to run before
 * showLoadingDb, hideLoadingDb or selectLanguage read loading. Both overlays are hidden the same
 * way: moved to x = 10000 and then removed from the stage.
 */
using System;
using UnityEngine;

public partial class ClothingShopMenu : MonoBehaviour
{
    /// <summary>
    /// Returns the category name for an item id, following the order of paths in
    /// ClothingTexture.TextureAssets: 0–52 shirts, 53–82 pants, 83–106 board, 107–111 cap and
    /// 112–115 shoes. Single ids and runs from 116 up to 164 cover later items. Any id below 0 or
    /// above 164 gives an empty string.
    /// </summary>
    static public  string kindMat(int id)
    {
        string result = String.Empty;
        if (id >= 0 && id <= 52)
        {
            result = "shirts";
        }
        else
        {
            if (id >= 53 && id <= 82)
            {
                result = "pants";
            }
            else
            {
                if (id >= 83 && id <= 106)
                {
                    result = "board";
                }
                else
                {
                    if (id >= 107 && id <= 111)
                    {
                        result = "cap";
                    }
                    else
                    {
                        if (id >= 112 && id <= 115)
                        {
                            result = "shoes";
                        }
                        else
                        {
                            // Ids from 116 on are interleaved, and the listed single ids are
                            // checked before the ranges in default. For example, 117 hits the case
                            // list and returns shirts (its path is texture/shirts/1000/7_steel),
                            // while 120 falls to default and lands in 119–128, which is also
                            // shirts.
                            switch (id)
                            {
                                case 116:
                                case 157:
                                case 158:
                                {
                                    result = "pants";
                                    break;
                                }

                                case 117:
                                case 156:
                                {
                                    result = "shirts";
                                    break;
                                }

                                case 118:
                                case 159:
                                case 160:
                                {
                                    result = "board";
                                    break;
                                }

                                default:
                                {
                                    if (id >= 119 && id <= 128)
                                    {
                                        result = "shirts";
                                    }
                                    else
                                    {
                                        if (id >= 129 && id <= 136)
                                        {
                                            result = "pants";
                                        }
                                        else
                                        {
                                            if (id >= 137 && id <= 153)
                                            {
                                                result = "board";
                                            }
                                            else
                                            {
                                                // 154 and 161–164 are shoe paths and 155 is a board
                                                // path. Anything left, such as 165, resets result to
                                                // an empty string.
                                                switch (id)
                                                {
                                                    case 154:
                                                    case 161:
                                                    case 162:
                                                    case 163:
                                                    case 164:
                                                    {
                                                        result = "shoes";
                                                        break;
                                                    }

                                                    case 155:
                                                    {
                                                        result = "board";
                                                        break;
                                                    }

                                                    default:
                                                    {
                                                        result = String.Empty;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Builds the loading clip and fits it to the screen, capping the usable height by a
    /// width-to-height ratio of 1.666. For example, a 1024×768 screen has a ratio of about 1.33, so
    /// the height used is (int)(1024 / 1.666) = 614. A 1920×1080 screen (ratio about 1.78) keeps
    /// 1080.
    /// </summary>
    static public  void setLoadingMC()
    {
        loading = new pumpkin.display.MovieClip("swf/loading.swf:Loading");
        int _height = Screen.height;
        float _ratio = (float)Screen.width / _height;
        if (!(_ratio >= 1.666f))
        {
            _height = (int)(Screen.width / 1.666f);
        }

        // The scale makes the clip's height equal to 1/3.6 of the usable height. loading.height is
        // read right after construction, before any scale is applied.
        float referenceHeight = loading.height * 3.6f;
        float _scale = _height / referenceHeight;
        loading.scaleX = loading.scaleY = _scale;
        // _height / 2 is integer division, done before ajustTop is added. The centre x is kept in
        // x_loading so showLoadingDb can restore it after hideLoadingDb parks the clip off-screen.
        loading.y = _height / 2 + ajustTop;
        x_loading = Screen.width / 2;
        loading.x = x_loading;
        return;
    }

    /// <summary>
    /// Attaches the clip built by setLoadingMC and plays it from frame 1. x is reset because
    /// hideLoadingDb leaves it at 10000.
    /// </summary>
    static public  void showLoadingDb()
    {
        pumpkin.display.Stage _stage = MovieClipOverlayCameraBehaviour.instance.stage;
        _stage.addChild(loading);
        loading.x = x_loading;
        loading.gotoAndPlay(1);
        return;
    }

    /// <summary>
    /// Stops the animation on frame 1 and moves the clip to x = 10000 before taking it off the
    /// stage, so a later showLoadingDb has to put x back.
    /// </summary>
    static public  void hideLoadingDb()
    {
        pumpkin.display.Stage _stage = MovieClipOverlayCameraBehaviour.instance.stage;
        loading.gotoAndStop(1);
        loading.x = 10000;
        _stage.removeChild(loading);
        return;
    }

    /// <summary>
    /// Shows the language picker and wires its japanese and english child clips to setJpLanguage
    /// and setEnLanguage. The scale and y are computed as in setLoadingMC but from loading.height,
    /// not the picker's own size, so loading must already exist. The picker stays on the stage
    /// until one of the two handlers runs.
    /// </summary>
    static public  void selectLanguage()
    {
        select_lang = new pumpkin.display.MovieClip("swf/select_language.swf:SelectLanguage");
        var _jpBtn = (pumpkin.display.MovieClip)select_lang.getChildByName("japanese");
        var _enBtn = (pumpkin.display.MovieClip)select_lang.getChildByName("english");
        int _height = Screen.height;
        float _ratio = (float)Screen.width / _height;
        if (!(_ratio >= 1.666f))
        {
            _height = (int)(Screen.width / 1.666f);
        }

        float referenceHeight = loading.height * 3.6f;
        float _scale = _height / referenceHeight;
        select_lang.scaleX = select_lang.scaleY = _scale;
        select_lang.y = _height / 2 + ajustTop;
        select_lang.x = Screen.width / 2;
        select_lang.gotoAndStop(1);
        _jpBtn.addEventListener(pumpkin.events.MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(setJpLanguage)));
        _enBtn.addEventListener(pumpkin.events.MouseEvent.CLICK, ClickListenerAdapter.Adapt(new ClickEventDelegate(setEnLanguage)));
        pumpkin.display.Stage main_stage = MovieClipOverlayCameraBehaviour.instance.stage;
        main_stage.addChild(select_lang);
        return;
    }

    /// <summary>
    /// Click handler for the japanese button: hides and removes the picker, then hands "jp" to
    /// GameDataManager.setLanguage.
    /// </summary>
    static public  void setJpLanguage()
    {
        select_lang.x = 10000;
        pumpkin.display.Stage main_stage = MovieClipOverlayCameraBehaviour.instance.stage;
        main_stage.removeChild(select_lang);
        GameDataManager.setLanguage("jp");
        return;
    }

    /// <summary>
    /// Works like setJpLanguage but passes "en".
    /// </summary>
    static public  void setEnLanguage()
    {
        select_lang.x = 10000;
        pumpkin.display.Stage main_stage = MovieClipOverlayCameraBehaviour.instance.stage;
        main_stage.removeChild(select_lang);
        GameDataManager.setLanguage("en");
        return;
    }

    /// <summary>
    /// Maps desidePark to a ranking key. The seven DESIDE_ parks give RANK_PARK_A to RANK_PARK_G,
    /// and the three events give RANK_EVENT_A to RANK_EVENT_C. Any other value returns an empty
    /// string.
    /// </summary>
    static public  string getRankParkName()
    {
        string name = String.Empty;
        int park = desidePark;
        if (park == DESIDE_SUNNY)
        {
            name = "RANK_PARK_A";
        }
        else
        {
            if (park == DESIDE_NIGHT)
            {
                name = "RANK_PARK_B";
            }
            else
            {
                if (park == DESIDE_BIG)
                {
                    name = "RANK_PARK_C";
                }
                else
                {
                    if (park == DESIDE_SEA)
                    {
                        name = "RANK_PARK_D";
                    }
                    else
                    {
                        if (park == DESIDE_STEEL)
                        {
                            name = "RANK_PARK_E";
                        }
                        else
                        {
                            if (park == DESIDE_GARDEN)
                            {
                                name = "RANK_PARK_F";
                            }
                            else
                            {
                                if (park == DESIDE_UPPER)
                                {
                                    name = "RANK_PARK_G";
                                }
                                else
                                {
                                    if (park == DESIDE_TIMEATTACK)
                                    {
                                        name = "RANK_EVENT_A";
                                    }
                                    else
                                    {
                                        if (park == DESIDE_ACROSS)
                                        {
                                            name = "RANK_EVENT_B";
                                        }
                                        else
                                        {
                                            if (park == DESIDE_DOWNHILL)
                                            {
                                                name = "RANK_EVENT_C";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return name;
    }
}
