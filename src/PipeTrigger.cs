/*
 * Handles the skater riding a pipe. setPipeInfo stores the pipe's axis type, entry coordinate,
 * bottom height and tilt ratio. enter scores a landing and sets the position flag to pipe. stay
 * works out how far up the wall the skater is and leans the skater to match. exit clears the pipe
 * flag. The beyond flag links enter and exit: when the skater enters a pipe while already on one,
 * the next exit is skipped so that the newer pipe keeps the flag.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PipeTrigger : MonoBehaviour {
    public string type;
    public float inPos;
    public float bottom;
    public float TiltX;
    public float TiltZ;
    public float localXZ;
    public float localY;
    public bool beyond;
    [NonSerialized]
    public static float posY;
    public float tilrat = 1;
    public float bottomAjust;
    public GameObject subcam;
    public uniswf uniswfval;
    public skater skaterval;
    public score scoreval;

    public virtual void Awake()
    {
        uniswfval = subcam.GetComponent<uniswf>();
        skaterval = this.GetComponent<skater>();
        scoreval = this.GetComponent<score>();
    }

    public virtual void enter(object type, object pipePosY)
    {
        // Marks an overlap with another pipe, so that the matching exit does not reset flgPos.
        if (skaterval.flgPos == skaterval.POS_PIPE) beyond = true;
        scoreval.flgMoreRail = false;

        if (skaterval.flgPos == skaterval.POS_OLLIE ||
            skaterval.flgPos == skaterval.POS_NO) {
            // The static posY is only updated on a landing from an ollie or from no position.
            posY = RuntimeServices.UnboxSingle(pipePosY);
            int landingScore = skaterval.randing("pipe" + type);
            if (scoreval.calFlg) {
                if (skaterval.flgPos == skaterval.POS_OLLIE) {
                    if (scoreval.comboNum > 0) {
                        scoreval.comboNum++;
                        uniswfval.setCombination((int)scoreval.comboNum);
                    }
                }
                scoreval.endAir();
                scoreval.addScore(landingScore);
            }
        }
        skaterval.flgPos = skaterval.POS_PIPE;
    }

    public virtual void setPipeInfo(object _type, float _in, float _bottom, float _tilrat)
    {
        // type arrives as an object and is coerced to a string, because stay compares it with
        // string literals.
        type = _type as string ?? (string)RuntimeServices.Coerce(_type, typeof(string));
        inPos = _in;
        // bottomAjust is added once, here, so stay measures height from the adjusted bottom.
        bottom = _bottom + bottomAjust;
        tilrat = _tilrat;
    }

    public virtual void stay(object targetName)
    {
        // Ground contact takes priority, so the pipe does nothing while flgGround is set.
        if (ground_assign.flgGround) return;
        
        if (skaterval.Anim["air"].enabled || skaterval.Anim["railair"].enabled) {
            skaterval.Anim.Play("idle");
            skaterval.flgPos = skaterval.POS_PIPE;
        }

        // localXZ is the skater's distance past inPos along the pipe's axis, with the sign flipped
        // for C, D and CD. An unlisted type keeps the localXZ from the previous call.
        if (type == "A")
            localXZ = skaterval.Trans.position.z - inPos;
        else if (type == "B")
            localXZ = skaterval.Trans.position.x - inPos;
        else if (type == "C")
            localXZ = inPos - skaterval.Trans.position.z;
        else if (type == "D")
            localXZ = inPos - skaterval.Trans.position.x;
        else if (type == "AD")
            localXZ = skaterval.Trans.position.z - inPos;
        else if (type == "CD")
            localXZ = inPos - skaterval.Trans.position.x;

        localY = skaterval.Trans.position.y - bottom;
        // Adding the horizontal and vertical distances and mapping 10 units to 90 degrees gives
        // the lean. For example, localXZ 2 and localY 3 give 5 / 10 × 90 = 45.
        float tilt = (localXZ + localY) / 10 * 90;

        // 進行方向逆行でも傾く
        if (tilt < 0 || tilt > 90) return;

        // Leans outside 0 to 90 return before this point, so TiltX and TiltZ keep their old
        // values, but those old values are not applied.
        if (type == "A") {
            TiltX = -tilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = -tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
        } else if (type == "B") {
            TiltX = -tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = tilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
        } else if (type == "C") {
            TiltX = tilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
        } else if (type == "D") {
            TiltX = tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = -tilt * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
        } else if (type == "AD") {
            // AD uses half the lean on each axis.
            TiltX = -(tilt / 2) * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = -(tilt / 2) * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
        } else if (type == "CD") {
            TiltX = tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
            TiltZ = -tilt * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
        }

        // tilrat scales the final lean; it defaults to 1 unless setPipeInfo supplies another
        // value.
        skaterval.tilt(TiltX * tilrat, TiltZ * tilrat);
    }

    public virtual void exit(object targetName)
    {
        // The skipped exit uses up beyond, so only the next exit after that clears the position.
        if (beyond) beyond = false;
        else {
            // ステイが動かない時ようにここでもポジションNoをセット
            if (skaterval.flgPos == skaterval.POS_PIPE) skaterval.flgPos = skaterval.POS_NO;
        }
    }
}
