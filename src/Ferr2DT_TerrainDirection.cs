/// <summary>
/// Four side directions numbered 0–3, with None set apart at value 100.
/// </summary>
public enum Ferr2DT_TerrainDirection { Top=0, Left, Right, Bottom, None=100 }
