public enum WaterFlowRule {
	GravityDiagonal,
}
