/*
 * Handles the skater touching a bank. enter lands the skater on it, scores the landing, sets the
 * position flag to bank and leans the skater. stay turns a leftover ollie or air state into
 * ground. exit clears the bank flag only for the bank that enter recorded last. All three share
 * the skater's flgPos, and exit depends on enter having stored the bank position in nowBank.
 */
using System;
using UnityEngine;

[Serializable]
public class BankTiltTrigger : MonoBehaviour {
    public GameObject subcam;
    public uniswf uniswfval;
    public skater skaterval;
    public score scoreval;
    public Vector3 nowBank;

    public virtual void Awake()
    {
        uniswfval = subcam.GetComponent<uniswf>();
        skaterval = this.GetComponent<skater>();
        scoreval = this.GetComponent<score>();
    }

    public virtual void enter(string type, float tiltRatio, Vector3 bankPos)
    {
        // Rail contact ignores the bank. So does an ollie whose ollieForceCnt is still below 22.
        // In both cases flgPos is left unchanged.
        if (skaterval.flgPos == skaterval.POS_RAIL) return;

        if (skaterval.flgPos == skaterval.POS_OLLIE &&
            skaterval.ollieForceCnt < 22) return;

        // Stored so that exit can tell whether the bank being left is the one the skater is riding
        // now.
        nowBank = bankPos;
        float rY = skaterval.SkaterModel.transform.localRotation.eulerAngles.y;

        scoreval.flgMoreRail = false;
        if (skaterval.flgPos == skaterval.POS_OLLIE ||
            skaterval.flgPos == skaterval.POS_RAIL ||
            skaterval.flgPos == skaterval.POS_NO) {
            // The landing key adds the bank type to "bank", so type "B_s" passes "bankB_s".
            int landingScore = skaterval.randing("bank" + type);
            if (scoreval.calFlg) {
                if (skaterval.flgPos == skaterval.POS_OLLIE) {
                    // A combo is only extended when one is already running; a comboNum of 0 stays
                    // at 0.
                    if (scoreval.comboNum > 0) {
                        scoreval.comboNum++;
                        uniswfval.setCombination((int)scoreval.comboNum);
                    }
                }
                scoreval.endAir();
                scoreval.addScore(landingScore);
            } else {
                if (uniswfval.mode == "downhill") uniswfval.setRecordTotal(landingScore);
            }
        }

        skaterval.flgPos = skaterval.POS_BANK;

        // キャラの向きでバンクの倒れる方向を変える
        float tiltX = 20 * tiltRatio * Mathf.Cos((skaterval.sr - 180) * Mathf.Deg2Rad);
        float tiltZ = 20 * tiltRatio * Mathf.Sin((skaterval.sr - 180) * Mathf.Deg2Rad);
        if (rY > 90 && rY < 270) {
            tiltX *= -1;
            tiltZ *= -1;
        }
        // B, C and D rotate the (tiltX, tiltZ) pair by a quarter, half and three quarters of a
        // turn. Any unlisted type applies no tilt, but flgPos has already been set to bank.
        if (type == "A" || type == "A_s")
            skaterval.tilt(tiltX, tiltZ);
        else if (type == "A_light" || type == "A_lisht_s")
            skaterval.tilt(tiltX/2, tiltZ/2);
        else if (type == "B" || type == "B_s")
            skaterval.tilt(-tiltZ, tiltX);
        else if (type == "C" || type == "C_s")
            skaterval.tilt(-tiltX, -tiltZ);
        else if (type == "D" || type == "D_s")
            skaterval.tilt(tiltZ, -tiltX);
    }

    public virtual void stay()
    {
        // ポジションがオリーからの移行の場合
        if ((skaterval.flgPos == skaterval.POS_OLLIE && skaterval.ollieForceCnt >= 22) ||
            skaterval.flgPos == skaterval.POS_NO ||
            skaterval.Anim["air"].enabled ||
            skaterval.Anim["railair"].enabled) {
            scoreval.flgMoreRail = false;
            skaterval.randing("ground");
            skaterval.flgPos = skaterval.POS_GROUND;
        }
    }

    public virtual void exit(Vector3 bankPos)
    {
        // ステイが動かない時ようにここでもポジションNoをセット
        if (skaterval.flgPos == skaterval.POS_BANK) {
            // If the skater leaves some other bank while riding a newer one, flgPos stays
            // POS_BANK.
            if (nowBank == bankPos) skaterval.flgPos = skaterval.POS_NO;
        }
    }
}
