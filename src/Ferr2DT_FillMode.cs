/// <summary>
/// Fill modes numbered from Closed at 0 upward in their declared order.
/// </summary>
public enum Ferr2DT_FillMode { Closed=0, Skirt, None, InvertedClosed, FillOnlyClosed, FillOnlySkirt }
