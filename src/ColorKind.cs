/// <summary>
/// None and Random share value 0, so code cannot tell them apart at runtime.
/// </summary>
public enum ColorKind {
	None = 0,

	Random = 0,
	Green0 = 1,
	Red1 = 2,
	Yellow2 = 3,
	Violet3 = 4,
	Orange4 = 5,
	Blue5 = 6,
	ResourceWood = 7,
	ResourceIron = 8,
	ResourceCoal = 9,
	ResourceStone = 10,
	Special = 100,
}
