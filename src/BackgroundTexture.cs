/*
 * Swaps the background quad's texture to match the current ClothingShopMenu screen and rescales
 * the quad, both as one-shot requests. Start fills the Resources paths. Each Update checks two
 * static flags on ClothingShopMenu. When FLG_YETBG is set, it maps SEQUENCE to one path, loads and
 * instantiates that texture onto this object's renderer material, clears the flag and unloads
 * unused assets. When FLG_YETBG_AJUST is set, it clears that flag and resizes the transform from
 * ajustScale. Other code requests a change by setting SEQUENCE (and flgItems for the shop box
 * state) before raising the flag.
 */
using UnityEngine;

[System.SerializableAttribute()]
public class BackgroundTexture : MonoBehaviour
{
    /// <summary>
    /// Resources paths, one per background. Every one of these public fields is overwritten in
    /// Start, so values assigned on the component in the scene do not survive into play.
    /// </summary>
    public  string bgSkateTutor;

    public  string bgSkateSunny;

    public  string bgSkateNight;

    public  string bgSkateBig;

    public  string bgSkateSea;

    public  string bgSkateSteel;

    public  string bgSkateGarden;

    public  string bgSkateUpper;

    public  string bgEventTimeattack;

    public  string bgEventAcross;

    public  string bgEventDownhill;

    /// <summary>
    /// bgShop serves both SEQ_SHOP_DEF and SEQ_SHOP_GOT. bgShopDark is picked only in the
    /// SEQ_SHOP_BOXSELECT_OUT state, and only when flgItems is 3 or 4.
    /// </summary>
    public  string bgShop;

    public  string bgShopDark;

    public  string bgProfile;

    /// <summary>
    /// Unity runs Start before this component's first Update, so the paths are in place before any
    /// FLG_YETBG request is handled. Each path is relative to a Resources folder and has no
    /// extension, as Resources.Load expects.
    /// </summary>
    public virtual void  Start()
    {
        this.bgSkateTutor = "texture/bg/t";
        this.bgSkateSunny = "texture/bg/a";
        this.bgSkateNight = "texture/bg/b";
        this.bgSkateBig = "texture/bg/c";
        this.bgSkateSea = "texture/bg/d";
        this.bgSkateSteel = "texture/bg/e";
        this.bgSkateGarden = "texture/bg/f";
        this.bgSkateUpper = "texture/bg/g";
        this.bgEventTimeattack = "texture/bg/ea";
        this.bgEventAcross = "texture/bg/eb";
        this.bgEventDownhill = "texture/bg/ec";
        this.bgShop = "texture/bg/shop";
        this.bgShopDark = "texture/bg/shop2dark";
        this.bgProfile = "texture/bg/bg_profile";
        return;
    }

    /// <summary>
    /// Polled every frame. It does nothing unless one of the two ClothingShopMenu flags is set, and
    /// it clears each flag it handles so a request is served once.
    /// </summary>
    public virtual void  Update()
    {
        if (ClothingShopMenu.FLG_YETBG)
        {
            // SEQUENCE is read once and compared against the SEQ_ constants in order, and the
            // first match wins. The _DEF states share a texture with a specific state: for
            // example, SEQ_SKATE_PARK_DEF and SEQ_SKATE_PARK_TUTOR both load bgSkateTutor.
            int sequence = ClothingShopMenu.SEQUENCE;
            if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_DEF)
            {
                // Instantiate copies the loaded asset, so the material receives a new Texture
                // object on each change rather than the Resources asset itself. If the path does
                // not resolve, Resources.Load returns null and Instantiate throws before FLG_YETBG
                // is cleared.
                this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateTutor));
            }
            else
            {
                if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_TUTOR)
                {
                    this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateTutor));
                }
                else
                {
                    if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_SUNNY)
                    {
                        this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateSunny));
                    }
                    else
                    {
                        if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_NIGHT)
                        {
                            this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateNight));
                        }
                        else
                        {
                            if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_BIG)
                            {
                                this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateBig));
                            }
                            else
                            {
                                if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_SEA)
                                {
                                    this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateSea));
                                }
                                else
                                {
                                    if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_STEEL)
                                    {
                                        this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateSteel));
                                    }
                                    else
                                    {
                                        if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_GARDEN)
                                        {
                                            this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateGarden));
                                        }
                                        else
                                        {
                                            if (sequence == ClothingShopMenu.SEQ_SKATE_PARK_UPPER)
                                            {
                                                this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgSkateUpper));
                                            }
                                            else
                                            {
                                                // The event-park default maps to the time-attack
                                                // background, the same as SEQ_EVENT_PARK_TIMEATTACK.
                                                if (sequence == ClothingShopMenu.SEQ_EVENT_PARK_DEF)
                                                {
                                                    this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgEventTimeattack));
                                                }
                                                else
                                                {
                                                    if (sequence == ClothingShopMenu.SEQ_EVENT_PARK_TIMEATTACK)
                                                    {
                                                        this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgEventTimeattack));
                                                    }
                                                    else
                                                    {
                                                        if (sequence == ClothingShopMenu.SEQ_EVENT_PARK_ACROSS)
                                                        {
                                                            this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgEventAcross));
                                                        }
                                                        else
                                                        {
                                                            if (sequence == ClothingShopMenu.SEQ_EVENT_PARK_DOWNHILL)
                                                            {
                                                                this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgEventDownhill));
                                                            }
                                                            else
                                                            {
                                                                if (sequence == ClothingShopMenu.SEQ_SHOP_DEF)
                                                                {
                                                                    this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgShop));
                                                                }
                                                                else
                                                                {
                                                                    if (sequence == ClothingShopMenu.SEQ_SHOP_BOXSELECT_OUT)
                                                                    {
                                                                        // In this state the texture changes only when
                                                                        // flgItems is 3 or 4. For any other value the
                                                                        // current background stays, but the flag is still
                                                                        // cleared below, so the request is consumed without
                                                                        // a swap.
                                                                        if (ClothingShopMenu.flgItems == 3 || ClothingShopMenu.flgItems == 4)
                                                                        {
                                                                            this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgShopDark));
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sequence == ClothingShopMenu.SEQ_SHOP_GOT)
                                                                        {
                                                                            this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgShop));
                                                                        }
                                                                        else
                                                                        {
                                                                            // A SEQUENCE value matched by none of these branches
                                                                            // falls through and leaves the texture untouched.
                                                                            if (sequence == ClothingShopMenu.SEQ_PROFILE_DEF)
                                                                            {
                                                                                this.GetComponent<Renderer>().material.mainTexture = (Texture)UnityEngine.Object.Instantiate(Resources.Load(this.bgProfile));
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
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Cleared after the lookup whether or not a branch matched, so each raise of FLG_YETBG
            // yields at most one texture load.
            ClothingShopMenu.FLG_YETBG = false;
            // Asks Unity to release assets that nothing references any more, once per background
            // change.
            Resources.UnloadUnusedAssets();
        }

        // Handled independently of FLG_YETBG, so both requests can be served in the same frame.
        if (ClothingShopMenu.FLG_YETBG_AJUST)
        {
            ClothingShopMenu.FLG_YETBG_AJUST = false;
            // X gets twice the factor, Y stays 1 and Z gets the factor: with ajustScale 1.5 the
            // scale becomes (3, 1, 1.5). The scale is assigned outright, so repeated requests do
            // not compound.
            this.transform.localScale = new Vector3(2 * ClothingShopMenu.ajustScale, 1, 1 * ClothingShopMenu.ajustScale);
        }

        return;
    }
}
