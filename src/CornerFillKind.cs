/// <summary>
/// Corner fill options: Default, Random or Anternation, with Default as the zero value.
/// </summary>
public enum CornerFillKind {
	Default,
	Random,
	Anternation,
}
