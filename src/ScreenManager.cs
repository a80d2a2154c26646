// Fits the GUI to the screen size.
public class ScreenManager {
	public void ResizeScreen() {
		GuiBase.UpdateResizeKoef();
	}
}
