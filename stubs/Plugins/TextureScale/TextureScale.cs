// Stands in for the TextureScale helper: textures here have no pixels to scale, so Bilinear leaves them as they are.
using UnityEngine;

public static class TextureScale
{
    public static void Bilinear(Texture2D tex, int newWidth, int newHeight) { }
}
