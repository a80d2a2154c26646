using System;
using Boomlagoon.JSON;

// A place's ad in the build setup (The.config.videoAds): the network that shows it, its data (zone or ad unit) and the seconds between two ads.
public class VideoAdEvent
{
    public AdType adType;
    public string data;
    public float interval;

    public static VideoAdEvent DeserializeJson(JsonObject source)
    {
        var result = new VideoAdEvent();
        if (source == null)
        {
            return result;
        }
        result.adType = (AdType)Enum.Parse(typeof(AdType), source.GetString("adType"));
        result.data = source.GetString("data");
        result.interval = (float)source.GetNumber("interval");
        return result;
    }
}
