/// <summary>
/// Overrides only GetKind, reporting ItemKind.Normal for this candy object.
/// </summary>
public class NormalCandy : CandyObject
{
    public override ItemKind GetKind()
    {
        return ItemKind.Normal;
    }
}
