// Stand-in for the AliceGif GIF codec's decoder, written from its caller in soldatec.
// The GIF is read by SixLabors.ImageSharp, which gives every frame composed at full size.
using System.Collections.Generic;
using Bitmap = System.Drawing.Bitmap;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;

namespace AliceGif
{
    public class GifDecoder
    {
        public const int STATUS_OK = 0;

        private readonly List<Bitmap> frames = new List<Bitmap>();
        private readonly List<int> delays = new List<int>();

        /// <summary>Reads every frame of the file; a file that is not a readable GIF throws.</summary>
        public int Read(string name)
        {
            frames.Clear();
            delays.Clear();
            using (var gif = SixLabors.ImageSharp.Image.Load<Bgra32>(name))
            {
                foreach (SixLabors.ImageSharp.ImageFrame<Bgra32> frame in gif.Frames)
                {
                    frames.Add(GifBitmaps.ToBitmap(frame));
                    delays.Add(frame.Metadata.GetGifMetadata().FrameDelay * 10);
                }
            }
            return STATUS_OK;
        }

        public int GetFrameCount()
        {
            return frames.Count;
        }

        public Bitmap GetFrame(int n)
        {
            return n >= 0 && n < frames.Count ? frames[n] : null;
        }

        /// <summary>The frame's delay in milliseconds, -1 for a frame that is not there.</summary>
        public int GetDelay(int n)
        {
            return n >= 0 && n < delays.Count ? delays[n] : -1;
        }
    }
}
