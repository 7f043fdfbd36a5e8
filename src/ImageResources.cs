using System.Drawing;

/// <summary>The pictures the screens fall back on.</summary>
public static class ImageResources
{
    /// <summary>A blank picture the size of the card's player photo, shown until a player has his own.</summary>
    public static Bitmap GetDefaultPlayerPicture()
    {
        return new Bitmap(65, 90);
    }
}
