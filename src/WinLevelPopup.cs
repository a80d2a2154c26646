/// <summary>
/// An ingame popup with no behaviour of its own beyond IngamePopup's.
/// </summary>
public class WinLevelPopup : IngamePopup {
}
