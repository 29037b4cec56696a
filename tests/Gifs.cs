using SixLabors.ImageSharp;
using SixLabors.ImageSharp.PixelFormats;

namespace Tests
{
    /// <summary>GIF files written and read by another reader than the program's codec.</summary>
    static class Gifs
    {
        /// <summary>A test GIF written by another writer: n frames of size w x h, each a different plain colour.</summary>
        public static string Make(string name, int frames, int w, int h, int delayCs)
        {
            string path = UI.TempFile(name);
            using (var gif = new Image<Rgba32>(w, h))
            {
                for (int i = 0; i < frames; i++)
                {
                    var color = new Rgba32((byte)(40 * i), (byte)(255 - 40 * i), 128, 255);
                    var frame = new Image<Rgba32>(w, h, color);
                    frame.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = delayCs;
                    if (i == 0)
                        gif.Frames.RootFrame.Metadata.GetGifMetadata().FrameDelay = delayCs;
                    gif.Frames.AddFrame(frame.Frames.RootFrame);
                }
                gif.Frames.RemoveFrame(0);
                gif.Metadata.GetGifMetadata().RepeatCount = 0;
                gif.SaveAsGif(path);
            }
            return path;
        }

        public static Image<Rgba32> Read(string path)
        {
            return Image.Load<Rgba32>(path);
        }
    }
}
