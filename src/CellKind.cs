/// <summary>
/// Cell kinds: Normal and Jelly1–2 are 0–2, MovingJelly 7, Jelly3–4 are 9–10.
/// </summary>
public enum CellKind {
	Normal,
	Jelly1,
	Jelly2,

	MovingJelly = 7,

	Jelly3 = 9,
	Jelly4 = 10,
}
