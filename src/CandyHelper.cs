public static class CandyHelper
{
    // The cake is the candy that covers more than one cell.
    public static bool IsMultiCellCandy(this ItemKind kind)
    {
        return kind == ItemKind.Cake;
    }
}
