/*
 * Opens the big house ads through GuiBase, always reporting itself ready and not showing, and
 * reports success to the callback right after opening them.
 */
using UnityEngine;

class ZenmerexHouseAdsProvider : AbstractAdsProvider
{
    public override void InitInternal (VideoAdEvent eventConfig, string place) {
        base.InitInternal (eventConfig, place);
    }
    
    public override bool IsReady (VideoAdsPlace place) {
        return true;
    }
    public override bool IsShowing () {
        return false;
    }

    public override void Show (UnityAdManager manager, VideoAdsPlace place, OnAdFinished onFinished) {
        
        GuiBase.ShowBigHouseAds ();
        onFinished.Invoke (true);
    }
}
