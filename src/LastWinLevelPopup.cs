/// <summary>
/// Win-level popup variant whose TapMoreGames handler opens the more-games popup.
/// </summary>
public class LastWinLevelPopup : WinLevelPopup
{
    public void TapMoreGames()
    {
        ZenmerexPopupMoreGames5.ShowPopup();
    }
}
