// Stand-in for the AliceGif GIF codec's encoder, written from its callers in soldatec and renritra.
// The GIF itself is written by SixLabors.ImageSharp.
using System;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;

namespace AliceGif
{
    public class AnimatedGifEncoder
    {
        private string file;
        private int delay;              // frame delay in ms
        private int repeat = -1;        // -1: play once, 0: loop for ever, n: n repeats
        private int dispose = -1;       // GIF disposal method, -1: not set
        private System.Drawing.Color transparent = System.Drawing.Color.Empty;
        private int quality = 10;       // sample interval of the colour quantizer, 1 is best
        private Image<Bgra32> gif;

        public bool Start(string file)
        {
            this.file = file;
            gif?.Dispose();
            gif = null;
            return file != null;
        }

        public void SetDelay(int ms)
        {
            delay = ms;
        }

        public void SetFrameRate(float fps)
        {
            if (fps != 0f)
                delay = (int)Math.Round(1000f / fps);
        }

        public void SetRepeat(int iter)
        {
            if (iter >= 0)
                repeat = iter;
        }

        public void SetDispose(int code)
        {
            if (code >= 0)
                dispose = code;
        }

        public void SetTransparent(System.Drawing.Color c)
        {
            transparent = c;
        }

        public void SetQuality(int quality)
        {
            this.quality = Math.Max(1, quality);
        }

        /// <summary>Adds a frame; the first frame sets the size, later ones are cut or padded to it.</summary>
        public bool AddFrame(System.Drawing.Image im)
        {
            if (im == null || file == null)
                return false;
            int width = gif?.Width ?? im.Width;
            int height = gif?.Height ?? im.Height;
            using (Image<Bgra32> frame = GifBitmaps.FromBitmap(im, width, height, transparent))
            {
                GifFrameMetadata meta = frame.Frames.RootFrame.Metadata.GetGifMetadata();
                meta.FrameDelay = (delay + 5) / 10;
                if (dispose >= 0 && dispose <= 3)
                    meta.DisposalMethod = (GifDisposalMethod)dispose;
                if (gif == null)
                    gif = frame.Clone();
                else
                    gif.Frames.AddFrame(frame.Frames.RootFrame);
            }
            return true;
        }

        public bool Finish()
        {
            if (gif == null)
                return false;
            gif.Metadata.GetGifMetadata().RepeatCount = (ushort)(repeat < 0 ? 1 : repeat);
            // The quality setting is the original quantizer's sample interval; ImageSharp's
            // quantizer has no such setting, so it picks one palette per frame at full quality.
            gif.SaveAsGif(file, new GifEncoder { ColorTableMode = GifColorTableMode.Local });
            gif.Dispose();
            gif = null;
            return true;
        }
    }
}
