/*
 * Places up to five coin objects in the park stored in ClothingShopMenu.desidePark. setCoin loads
 * five position tables for that park, finds the coin objects by name and calls rotatePosition.
 * rotatePosition moves each coin to a randomly chosen row of its own table. All of this state is
 * static, so the tables and object references are shared by every caller until setCoin runs again.
 * How many coins move depends on GameDataManager.lastParkCoin: at 50 or more all five move, and
 * each step of 10 lower drops one more coin, starting with A. Below 10 no coin moves.
 */
using System;
using UnityEngine;

[Serializable]
public class CoinSpawner : MonoBehaviour {
    /// <summary>
    /// Each table holds five candidate rows of x, y, z. The starting arrays are zero-filled, and
    /// setCoin replaces them for every park it recognises.
    /// </summary>
    [NonSerialized]
    public static float[][] posA = {new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1]};
    [NonSerialized]
    public static float[][] posB = {new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1]};
    [NonSerialized]
    public static float[][] posC = {new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1]};
    [NonSerialized]
    public static float[][] posD = {new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1]};
    [NonSerialized]
    public static float[][] posE = {new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1], new float[3 - 1 + 1]};
    /// <summary>
    /// Found by name in setCoin. rotatePosition reads these references, so setCoin has to run
    /// before rotatePosition is called on its own.
    /// </summary>
    [NonSerialized]
    public static GameObject cubeA;
    [NonSerialized]
    public static GameObject cubeB;
    [NonSerialized]
    public static GameObject cubeC;
    [NonSerialized]
    public static GameObject cubeD;
    [NonSerialized]
    public static GameObject cubeE;

    /// <summary>
    /// Runs the steps in a fixed order: select the tables, find the coin objects, then place the
    /// coins once.
    /// </summary>
    public static void setCoin()
    {
        // No-park and tutorial selections return before anything is looked up, so the cube
        // references stay as they were. A later rotatePosition would then use whatever a previous
        // setCoin left behind.
        if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NONE || ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_TUTOR) return;
        // Each park branch assigns all five tables, so no row from an earlier park survives the
        // switch. A park value not listed here keeps the previous tables but still finds the coin
        // objects and places them.
        if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SUNNY)
        {
                // In this park the first three rows of posA differ only in y, so coin A often
                // keeps its spot on the ground and changes only its height.
                posA = new float[][] { new float[] { 38.634f, 4.327f, 46.304f }, new float[] { 38.634f, 7.0f, 46.304f }, new float[] { 38.634f, 8.0f, 46.304f }, new float[] { 38.634f, 8.0f, 49.0f }, new float[] { 40.0f, 8.0f, 46.304f } };
                posB = new float[][] { new float[] { 46.0f, 7.0f, 31.566f }, new float[] { 51.96f, 5.9f, 28.444f }, new float[] { 51.96f, 7.5f, 28.444f }, new float[] { 40.2f, 5.9f, 31.566f }, new float[] { 66.9f, 9.2f, 28.444f } };
                posC = new float[][] { new float[] { 27.195f, 6.3f, 30.454f }, new float[] { 20.427f, 6.3f, 30.454f }, new float[] { 20.427f, 7.0f, 38.3f }, new float[] { 20.463f, 5.9f, 43.422f }, new float[] { 8.877f, 9.2f, 43.422f } };
                posD = new float[][] { new float[] { 23.428f, 5.9f, 62.44f }, new float[] { 35.222f, 5.9f, 61.506f }, new float[] { 23.428f, 8.0f, 65.468f }, new float[] { 23.428f, 8.0f, 63.924f }, new float[] { 8.889f, 9.2f, 62.44f } };
                posE = new float[][] { new float[] { 51.97596f, 7.0f, 59.923f }, new float[] { 50.837f, 7.0f, 59.923f }, new float[] { 53.15f, 7.0f, 59.923f }, new float[] { 66.924f, 9.2f, 59.923f }, new float[] { 53.858f, 5.9f, 49.471f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_NIGHT)
        {
                // Rows 0 and 1 of posA share x and z, so those two choices stack at the same spot
                // at different heights.
                posA = new float[][] { new float[] { 49.393f, 7.2f, 31.865f }, new float[] { 49.393f, 1.337f, 31.865f }, new float[] { 52.334f, 4.63f, 41.512f }, new float[] { 46.59f, 4.63f, 41.512f }, new float[] { 50.0f, 6.913f, 50.237f } };
                posB = new float[][] { new float[] { 80.847f, 5.861f, 49.423f }, new float[] { 79.211f, 4.65f, 46.389f }, new float[] { 70.016f, 4.23f, 36.116f }, new float[] { 62.96f, 4.619f, 35.196f }, new float[] { 66.8f, 2.8f, 49.53f } };
                posC = new float[][] { new float[] { 25.572f, 3.904f, 46.333f }, new float[] { 31.0f, 2.8f, 34.575f }, new float[] { 35.211f, 4.667f, 35.425f }, new float[] { 7.804f, 6.8f, 44.501f }, new float[] { 33.0f, 2.8f, 46.333f } };
                posD = new float[][] { new float[] { 21.375f, 4.291f, 27.925f }, new float[] { 28.55f, 2.8f, 28.847f }, new float[] { 22.337f, 4.566f, 13.251f }, new float[] { 35.726f, 4.46f, 26.071f }, new float[] { 40.341f, 2.813f, 16.06f } };
                posE = new float[][] { new float[] { 75.445f, 4.409f, 20.458f }, new float[] { 84.386f, 5.7f, 18.0f }, new float[] { 92.982f, 6.6f, 31.958f }, new float[] { 83.755f, 5.4f, 31.958f }, new float[] { 58.097f, 2.729f, 16.063f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_BIG)
        {
                // Rows are read strictly as [0] = x, [1] = y, [2] = z, so each inner array must
                // keep exactly three values in that order.
                posA = new float[][] { new float[] { 75.33f, 2.8f, 86.0f }, new float[] { 62.5f, 6.0f, 68.8f }, new float[] { 75.226f, 6.278f, 64.68f }, new float[] { 58.189f, 4.738f, 68.83f }, new float[] { 62.613f, 4.064f, 55.696f } };
                posB = new float[][] { new float[] { 82.0f, 2.5f, 18.123f }, new float[] { 105.18f, 5.22f, 15.94f }, new float[] { 106.0f, 4.0f, 59.0f }, new float[] { 88.287f, 4.0f, 52.9f }, new float[] { 83.0f, 4.0f, 59.433f } };
                posC = new float[][] { new float[] { 94.024f, 2.643f, 92.66f }, new float[] { 89.303f, 4.066f, 76.634f }, new float[] { 78.091f, 3.504f, 106.245f }, new float[] { 85.0f, 4.2f, 95.5f }, new float[] { 78.054f, 2.6f, 75.25f } };
                posD = new float[][] { new float[] { 44.642f, 7.0f, 67.347f }, new float[] { 43.577f, 7.0f, 83.35f }, new float[] { 45.362f, 7.0f, 96.0366f }, new float[] { 58.199f, 4.2f, 108.304f }, new float[] { 28.879f, 8.0f, 83.486f } };
                posE = new float[][] { new float[] { 29.8f, 9.0f, 43.0f }, new float[] { 26.779f, 3.5f, 60.816f }, new float[] { 52.0f, 6.5f, 20.28f }, new float[] { 49.6f, 2.8f, 40.0f }, new float[] { 30.503f, 0.5f, 39.746f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_SEA)
        {
                // Rows 0 and 1 of posB differ only in z, which places those two choices side by
                // side at the same height.
                posA = new float[][] { new float[] { 105.9197f, 1.645347f, 64.78189f }, new float[] { 105.0522f, 7.656814f, 76.48989f }, new float[] { 126.0165f, 5.852499f, 126.068f }, new float[] { 111.6991f, 1.946723f, 120.6744f }, new float[] { 128.87f, 9.9f, 115.67f } };
                posB = new float[][] { new float[] { 82.5518f, 8.518953f, 117.6093f }, new float[] { 82.5518f, 8.518953f, 112.7641f }, new float[] { 82.5518f, 2.797679f, 114.4603f }, new float[] { 34.57f, 4.0f, 112.78f }, new float[] { 5.054963f, 3.890812f, 141.9619f } };
                posC = new float[][] { new float[] { -7.855662f, 10.38362f, 159.1746f }, new float[] { 16.61153f, 9.0f, 167.5029f }, new float[] { 115.4625f, 6.941481f, 154.8609f }, new float[] { 128.4131f, 12.0f, 160.9535f }, new float[] { 82.44859f, 2.747507f, 170.5598f } };
                posD = new float[][] { new float[] { 94.74323f, 5.660088f, 198.5765f }, new float[] { 125.8985f, 12.0f, 220.6061f }, new float[] { 153.71f, 12.0f, 198.5555f }, new float[] { 125.935f, 13.8f, 198.5817f }, new float[] { 85.0f, 17.3f, 205.5f } };
                posE = new float[][] { new float[] { 38.7f, 2.7f, 167.5f }, new float[] { 22.375f, 5.84f, 149.5f }, new float[] { 94.04f, 6.21f, 186.83f }, new float[] { 96.67f, 4.9f, 117.63f }, new float[] { 82.56f, 6.437197f, 123.684f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_STEEL)
        {
                // The first three rows of posD have nearly the same x, so those choices for coin D
                // line up along z.
                posA = new float[][] { new float[] { 118.808f, 9.054f, 76.348f }, new float[] { 118.808f, 12.53f, 81.285f }, new float[] { 104.204f, 21.78f, 82.516f }, new float[] { 102.255f, 5.91f, 70.388f }, new float[] { 123.806f, 7.814f, 93.424f } };
                posB = new float[][] { new float[] { 127.848f, 10.132f, 120.837f }, new float[] { 123.027f, 16.09f, 132.87f }, new float[] { 101.864f, 14.488f, 131.01f }, new float[] { 116.836f, 6.797f, 108.048f }, new float[] { 107.463f, 7.125f, 133.62f } };
                posC = new float[][] { new float[] { 86.29f, 9.015f, 120.544f }, new float[] { 77.245f, 9.754f, 120.89f }, new float[] { 90.182f, 15.0f, 127.569f }, new float[] { 83.419f, 16.99f, 119.177f }, new float[] { 84.802f, 6.882f, 113.933f } };
                posD = new float[][] { new float[] { 77.207f, 9.769f, 99.692f }, new float[] { 77.115f, 13.64f, 96.13f }, new float[] { 77.132f, 7.757f, 81.771f }, new float[] { 86.061f, 8.895f, 82.88f }, new float[] { 84.669f, 22.252f, 85.225f } };
                posE = new float[][] { new float[] { 102.255f, 5.805f, 93.377f }, new float[] { 115.173f, 6.944f, 90.248f }, new float[] { 109.748f, 12.361f, 101.43f }, new float[] { 98.256f, 17.49f, 117.039f }, new float[] { 102.042f, 20.269f, 124.856f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_GARDEN)
        {
                // The last two rows of posE share x and y, so those two choices for coin E differ
                // only in z.
                posA = new float[][] { new float[] { 176.93f, 32.07f, 121.758f }, new float[] { 201.48f, 27.38f, 120.44f }, new float[] { 177.18f, 27.4f, 114.568f }, new float[] { 185.182f, 29.159f, 107.61f }, new float[] { 143.227f, 26.406f, 124.15f } };
                posB = new float[][] { new float[] { 220.91f, 37.1f, 175.69f }, new float[] { 260.615f, 33.119f, 169.931f }, new float[] { 287.49f, 34.54f, 171.927f }, new float[] { 279.7f, 35.78f, 158.09f }, new float[] { 256.61f, 36.2f, 155.9f } };
                posC = new float[][] { new float[] { 250.47f, 47.69f, 310.151f }, new float[] { 245.68f, 48.07f, 215.243f }, new float[] { 273.905f, 50.633f, 238.35f }, new float[] { 221.524f, 47.23f, 273.536f }, new float[] { 277.83f, 43.56f, 283.593f } };
                posD = new float[][] { new float[] { 220.644f, 36.207f, 139.543f }, new float[] { 250.187f, 35.431f, 114.691f }, new float[] { 256.738f, 31.779f, 116.51f }, new float[] { 305.094f, 33.75f, 126.325f }, new float[] { 269.77f, 33.38f, 139.53f } };
                posE = new float[][] { new float[] { 180.14f, 26.493f, 131.9f }, new float[] { 181.35f, 29.17f, 143.24f }, new float[] { 177.018f, 30.142f, 143.24f }, new float[] { 159.15f, 26.77f, 133.76f }, new float[] { 159.15f, 26.77f, 138.888f } };
        }
        else if (ClothingShopMenu.desidePark == ClothingShopMenu.DESIDE_UPPER)
        {
                // posC rows 0 and 1 share x and y and differ only in z.
                posA = new float[][] { new float[] { 196.852f, 7.917f, 198.0f }, new float[] { 199.995f, 9.03f, 186.983f }, new float[] { 201.872f, 6.51f, 197.959f }, new float[] { 191.867f, 6.51f, 197.959f }, new float[] { 196.68f, 8.71f, 208.97f } };
                posB = new float[][] { new float[] { 202.264f, 18.619f, 216.81f }, new float[] { 212.0f, 23.5f, 189.995f }, new float[] { 191.27f, 22.58f, 172.28f }, new float[] { 202.27f, 16.721f, 174.88f }, new float[] { 193.273f, 23.48f, 217.99f } };
                posC = new float[][] { new float[] { 197.93f, 29.81f, 206.996f }, new float[] { 197.93f, 29.81f, 189.0f }, new float[] { 199.09f, 32.78f, 198.02f }, new float[] { 170.68f, 24.56f, 191.022f }, new float[] { 224.6f, 23.742f, 197.976f } };
                posD = new float[][] { new float[] { 181.277f, 27.1f, 120.4f }, new float[] { 187.21f, 26.85f, 90.81f }, new float[] { 211.24f, 26.85f, 90.81f }, new float[] { 191.276f, 20.39f, 111.09f }, new float[] { 207.3f, 24.357f, 112.44f } };
                posE = new float[][] { new float[] { 72.29f, 23.08f, 197.89f }, new float[] { 98.63f, 26.8f, 206.86f }, new float[] { 106.52f, 16.47f, 186.99f }, new float[] { 90.01f, 19.32f, 197.859f }, new float[] { 97.6f, 27.19f, 181.848f } };
        }
        // The lookup runs on every setCoin call rather than once, so the references follow
        // whichever scene is loaded when setCoin is called.
        cubeA = GameObject.Find("CoinModelA");
        cubeB = GameObject.Find("CoinModelB");
        cubeC = GameObject.Find("CoinModelC");
        cubeD = GameObject.Find("CoinModelD");
        cubeE = GameObject.Find("CoinModelE");
        // The coins are placed as soon as the tables are chosen.
        rotatePosition();
    }

    /// <summary>
    /// Each block checks lastParkCoin on its own. A value of 35, for example, passes the checks at
    /// 30, 20 and 10, so coins C, D and E move while A and B stay where they are.
    /// </summary>
    public static void rotatePosition()
    {
        if (GameDataManager.lastParkCoin >= 50)
        {
            // Random.value lies between 0 and 1. Scaling it by 4 and rounding gives a row from 0
            // to 4. For example, 0.3 × 4 = 1.2 rounds to row 1. Rows 0 and 4 are only reached from
            // the outer eighths of that range.
            float rnd = UnityEngine.Random.value;
            int row = (int)Mathf.Round(rnd * 4);
            // transform.position returns a copy. The vector is edited and then written back, which
            // is why all three axes are replaced before the single assignment.
            Vector3 coinPos = cubeA.transform.position;
            coinPos.x = posA[row][0];
            coinPos.y = posA[row][1];
            coinPos.z = posA[row][2];
            cubeA.transform.position = coinPos;
        }
        // Coin B moves from 40 upward, one step of 10 below coin A.
        if (GameDataManager.lastParkCoin >= 40)
        {
            float rnd = UnityEngine.Random.value;
            int row = (int)Mathf.Round(rnd * 4);
            Vector3 coinPos = cubeB.transform.position;
            coinPos.x = posB[row][0];
            coinPos.y = posB[row][1];
            coinPos.z = posB[row][2];
            cubeB.transform.position = coinPos;
        }
        // Coin C moves from 30 upward.
        if (GameDataManager.lastParkCoin >= 30)
        {
            float rnd = UnityEngine.Random.value;
            int row = (int)Mathf.Round(rnd * 4);
            Vector3 coinPos = cubeC.transform.position;
            coinPos.x = posC[row][0];
            coinPos.y = posC[row][1];
            coinPos.z = posC[row][2];
            cubeC.transform.position = coinPos;
        }
        // Coin D moves from 20 upward.
        if (GameDataManager.lastParkCoin >= 20)
        {
            float rnd = UnityEngine.Random.value;
            int row = (int)Mathf.Round(rnd * 4);
            Vector3 coinPos = cubeD.transform.position;
            coinPos.x = posD[row][0];
            coinPos.y = posD[row][1];
            coinPos.z = posD[row][2];
            cubeD.transform.position = coinPos;
        }
        // Coin E has the lowest threshold, so it is the last coin still moving as lastParkCoin
        // drops toward 10.
        if (GameDataManager.lastParkCoin >= 10)
        {
            float rnd = UnityEngine.Random.value;
            int row = (int)Mathf.Round(rnd * 4);
            Vector3 coinPos = cubeE.transform.position;
            coinPos.x = posE[row][0];
            coinPos.y = posE[row][1];
            coinPos.z = posE[row][2];
            cubeE.transform.position = coinPos;
        }
    }

    /// <summary>
    /// Nothing happens per frame. Coins move only when setCoin or rotatePosition is called.
    /// </summary>
    public virtual void Update()
    {
    }
}
