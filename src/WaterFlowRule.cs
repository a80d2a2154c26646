/// <summary>
/// The two ways a flow can move: straight, or diagonally under gravity.
/// </summary>
public enum WaterFlowRule {
	Straight,
	GravityDiagonal,
}
