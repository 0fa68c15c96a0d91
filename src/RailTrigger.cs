/*
 * Handles rail contact for the skater. railTriggerEnter either bounces a tipped-over skater off
 * the rail or starts a grind with scoring. railTriggerStay keeps the grind and its score going
 * while the skater is upright. railTriggerExit ends the grind. preRail remembers the last rail
 * entered so that a rising ollie does not grab that same rail again. Update clears preRail once
 * the skater reaches ground, bank or pipe.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class RailTrigger : MonoBehaviour {
    public skater skaterval;
    public score scoreval;
    public Vector3 preRail;

    public virtual void Awake()
    {
        skaterval = this.GetComponent<skater>();
        scoreval = this.GetComponent<score>();
    }

    public virtual void Update()
    {
        // Clearing preRail lets the same rail be entered again after any landing away from rails.
        if (preRail != Vector3.zero) {
            if (skaterval.flgPos == skaterval.POS_GROUND ||
                skaterval.flgPos == skaterval.POS_BANK ||
                skaterval.flgPos == skaterval.POS_PIPE) preRail = Vector3.zero;
        }
    }

    public virtual void railTriggerEnter(object vec, object isXlong)
    {
        // The same rail is only refused while the skater is still rising faster than 1 upward.
        if (skaterval.flgPos == skaterval.POS_OLLIE) {
            if (skaterval.Rigid.velocity.y > 1)
                if (RuntimeServices.EqualityOperator(vec, preRail)) return;
        }

        if (skaterval.flgPos == skaterval.POS_OLLIE &&
            skaterval.ollieForceCnt < 22) return;

        preRail = (Vector3)vec;

        // The cosine of the x and z euler angles added together falls below -0.1 only when that
        // sum lies between about 95.7 and 264.3 degrees, which these methods treat as not upright.
        float rX = Mathf.Cos((skaterval.Trans.rotation.eulerAngles.x + skaterval.Trans.rotation.eulerAngles.z) * Mathf.Deg2Rad);
        if (rX < -0.1f) {
            skaterval.Anim.Play("air");
            // The skater is moved 0.5 on x and on z, and horizontal speed is cut to a third. For
            // example, a velocity x of 6 becomes 2.
            float nx = skaterval.Trans.position.x + 0.5f;
            Vector3 pos = skaterval.Trans.position;
            pos.x = nx;
            skaterval.Trans.position = pos;
            float nz = skaterval.Trans.position.z + 0.5f;
            pos = skaterval.Trans.position;
            pos.z = nz;
            skaterval.Trans.position = pos;
            float x = skaterval.Rigid.velocity.x / 3;
            Vector3 vel = skaterval.Rigid.velocity;
            vel.x = x;
            skaterval.Rigid.velocity = vel;
            float z = skaterval.Rigid.velocity.z / 3;
            vel = skaterval.Rigid.velocity;
            vel.z = z;
            skaterval.Rigid.velocity = vel;
        } else {
            if (!scoreval.calFlg) scoreval.setScoreCount();
            scoreval.endAir();
            // The rail vector is rounded to tenths and scaled by 10; x 2.4, for example, gives 24.
            // Any listed value swaps in a fixed vector before setRutRail.
            if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT) {
                Vector3 v3 = (Vector3)vec;
                float x = Mathf.Round(v3.x * 10);
                float z = Mathf.Round(v3.z * 10);
                if (x == 24 || x == 975 || z == 611 || z == 28) vec = new Vector3(49.49756f, 1.26305f, 2.847937f);
            }
            scoreval.addRailScore();
            scoreval.setRutRail(vec, isXlong);
            // An isBig of 1 is reset to 0; other values pass through unchanged.
            if (scoreval.isBig == 1) scoreval.isBig = 0;
            skaterval.railEnter();
        }
    }

    public virtual void railTriggerStay(object x, object z, object speedRatio)
    {
        float rX = Mathf.Cos((skaterval.Trans.rotation.eulerAngles.x + skaterval.Trans.rotation.eulerAngles.z) * Mathf.Deg2Rad);
        // Rail stay and rail exit use the same upright check as enter, so a tipped skater neither
        // grinds nor leaves a grind.
        if (rX >= -0.1f) {
            skaterval.railStay(RuntimeServices.UnboxSingle(x), RuntimeServices.UnboxSingle(z), RuntimeServices.UnboxSingle(speedRatio));
            if (!scoreval.calFlg) scoreval.setScoreCount();
            scoreval.addRailScore();
        }
    }

    public virtual void railTriggerExit()
    {
        float rX = Mathf.Cos((skaterval.Trans.rotation.eulerAngles.x + skaterval.Trans.rotation.eulerAngles.z) * Mathf.Deg2Rad);
        if (rX >= -0.1f) skaterval.railExit();
    }
}
