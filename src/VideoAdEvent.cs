public class VideoAdEvent
{
    public string data;
}
