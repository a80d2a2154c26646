/// <summary>
/// Determines what a Ferr2DSpriteAnimation does when it runs out of frames.
/// </summary>
public enum Ferr2D_LoopMode { Stop, Loop, Next }
