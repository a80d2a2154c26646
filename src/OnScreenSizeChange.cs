/// <summary>
/// Parameterless callback raised for a change in screen size, taking no arguments.
/// </summary>
public delegate void OnScreenSizeChange();
