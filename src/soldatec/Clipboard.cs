using System.Drawing;

namespace soldatec
{
    /// <summary>
    /// Stand-in for the image calls of the system clipboard that Form1 makes (copy and paste of frame
    /// images). Mono's X11 clipboard takes an image but gives none back, so the image copied here is
    /// kept while the system clipboard still holds it; where the system gives an image, that one is used.
    /// </summary>
    internal static class Clipboard
    {
        private static Image image;

        public static void SetImage(Image value)
        {
            System.Windows.Forms.Clipboard.SetImage(value);
            image = value == null ? null : (Image)value.Clone();
        }

        public static Image GetImage()
        {
            Image system = System.Windows.Forms.Clipboard.GetImage();
            if (system != null)
                return system;
            return System.Windows.Forms.Clipboard.ContainsImage() ? image : null;
        }
    }
}
