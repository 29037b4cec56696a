// Part of the AliceGif stand-in: copies pixels between System.Drawing bitmaps and ImageSharp frames.
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace AliceGif
{
    internal static class GifBitmaps
    {
        /// <summary>The image drawn unscaled at the top left of a width x height frame; pixels of the
        /// transparent colour become fully transparent.</summary>
        public static SixLabors.ImageSharp.Image<Bgra32> FromBitmap(Image im, int width, int height, System.Drawing.Color transparent)
        {
            using (var canvas = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(canvas))
                    g.DrawImage(im, new Rectangle(0, 0, im.Width, im.Height), new Rectangle(0, 0, im.Width, im.Height), GraphicsUnit.Pixel);
                BitmapData data = canvas.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var bytes = new byte[width * height * 4];
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, bytes, y * width * 4, width * 4);
                canvas.UnlockBits(data);
                if (!transparent.IsEmpty)
                {
                    for (int i = 0; i < bytes.Length; i += 4)
                    {
                        if (bytes[i] == transparent.B && bytes[i + 1] == transparent.G && bytes[i + 2] == transparent.R)
                            bytes[i + 3] = 0;
                    }
                }
                return SixLabors.ImageSharp.Image.LoadPixelData<Bgra32>(bytes, width, height);
            }
        }

        public static Bitmap ToBitmap(ImageFrame<Bgra32> frame)
        {
            var bytes = new byte[frame.Width * frame.Height * 4];
            frame.CopyPixelDataTo(bytes);
            var bitmap = new Bitmap(frame.Width, frame.Height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, frame.Width, frame.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < frame.Height; y++)
                Marshal.Copy(bytes, y * frame.Width * 4, data.Scan0 + y * data.Stride, frame.Width * 4);
            bitmap.UnlockBits(data);
            return bitmap;
        }
    }
}
