using UnityEngine;

public class showad : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        AdmobAd.Instance ().Init ("YOUR_ADMOB_AD_UNIT_ID");
        AdmobAd.Instance().LoadInterstitialAd();
    }

    // Update is called once per frame
    void Update()
    {
    }
}
