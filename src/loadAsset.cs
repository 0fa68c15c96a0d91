/*
 * Downloads an asset bundle, or loads it from the cache, and instantiates either its main asset or
 * the asset named by AssetName. Progress and the loading flag are reported to the uniswf
 * component. A download error sends the game back to the SelectArea scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class loadAsset : MonoBehaviour {
    //Here url of AssetBundle is set, of course you can load it from anywhere you want
    public string BundleURL;
    //AssetName is only referring to the name of object inside AssetBundle
    public string AssetName;
    public int version;

    // unityswf
    public GameObject subcam;
    public uniswf uniswfval;

    public bool IsLoaded;


    public virtual void Awake()
    {
        uniswfval = subcam.GetComponent<uniswf>();
        Debug.Log("loadAsset.Awake()");
        uniswfval.flgOnLoadBundle = true;
        IsLoaded = false;
        StartCoroutine(RequestBundleWWW());
    }

    public virtual IEnumerator RequestBundleWWW()
    {
        while (!Caching.ready)
        {
            Debug.Log("on caching ready loop");
            yield return 0;
        }

        WWW www = WWW.LoadFromCacheOrDownload(BundleURL, version);
        while (!www.isDone)
        {
            // Progress is shown as whole percent plus one, so 0.5 shows 51 and a finished download
            // reaches 101.
            uniswfval.progress = Mathf.CeilToInt(www.progress * 100) + 1;
            yield return 0;
        }
        if (www.error != null)
        {
            ClothingShopMenu.flgBundleError = true;
            Application.LoadLevel("SelectArea");
        }
        else
        {
            AssetBundle bundle = www.assetBundle;
            if (AssetName == string.Empty)
                UnityEngine.Object.Instantiate(bundle.mainAsset);
            else
                UnityEngine.Object.Instantiate(bundle.LoadAsset(AssetName));

            // Unload(false) frees the bundle but keeps the instance created above.
            bundle.Unload(false);
            IsLoaded = true;
        }

        // Reached after both success and error, so the loading flag is always cleared. IsLoaded is
        // set only on success.
        uniswfval.flgOnLoadBundle = false;
        Debug.Log("loadAsset.end");
    }
}
