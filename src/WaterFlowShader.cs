/*
 * Draws the water simulation as one texture with one pixel per sub-cell, shown on a plane prefab
 * centred over the playable board. The fill hooks write waterColor with the fill level as alpha
 * and only flag the texture as changed. ManualUpdate then uploads it with a single Apply after the
 * base step, however many sub-cells changed in that step.
 */
using UnityEngine;

public class WaterFlowShader : WaterFlow
{
    public GameObject planePrefab;
    public Color waterColor;

    private Texture2D texture;
    private bool textureChanged;
    private MeshRenderer meshRenderer;

    public override void ManualStart(int columns, int rows, int beforex1, int beforey1, int afterx1, int aftery1,
                                     System.Func<int, int, bool> isAvailableCallback)
    {
        base.ManualStart(columns, rows, beforex1, beforey1, afterx1, aftery1, isAvailableCallback);

        // The texture matches the padded sub-cell grid; for example, 10×12 padded cells give 60×72
        // pixels.
        texture = new Texture2D(widthScaled, heightScaled);
        texture.wrapMode = TextureWrapMode.Repeat;

        // The plane is centred on the playable columns and rows, scaled to the padded size, and
        // given a negative height multiplied by Cell.height, which mirrors it vertically.
        var go = The.gameLogic.AddChild(planePrefab, Cell.GetTargetPosition(columns*0.5f - 0.5f, rows*0.5f - 0.5f));
        go.transform.localScale = new Vector3(width, -height*Cell.height);
        meshRenderer = go.GetComponent<MeshRenderer>();
        meshRenderer.material.mainTexture = texture;
        // Passes the padded size in board cells to the material property Scale.
        meshRenderer.material.SetVector("Scale", new Vector4(width, height));

        // Every pixel starts fully transparent.
        for (var i = 0; i < widthScaled; ++i)
            for (var j = 0; j < heightScaled; ++j)
                texture.SetPixel(i, j, new Color(0, 0, 0, 0));
        texture.Apply();
        textureChanged = false;
    }

    protected override void FillCellFull(int x, int y)
    {
        // The sub-cell indices from WaterFlow are used directly as pixel coordinates.
        texture.SetPixel(x, y, new Color(waterColor.r, waterColor.g, waterColor.b, 1));
        textureChanged = true;
    }

    protected override void FillCellPartially(int x, int y, float t)
    {
        texture.SetPixel(x, y, new Color(waterColor.r, waterColor.g, waterColor.b, t));
        textureChanged = true;
    }

    protected override void OnFilledBigCell(int i, int j)
    {
    }

    public override void ManualUpdate()
    {
        base.ManualUpdate();
        if (textureChanged)
        {
            texture.Apply();
            textureChanged = false;
        }
    }
}
