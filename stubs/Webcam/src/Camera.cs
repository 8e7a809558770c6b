// Stands in for a webcam (a device this machine lacks): Open gives the camera when one is
// attached, and each frame is a plain picture drawn in memory with the time it was taken.
using System;
using System.Drawing;

namespace Webcam
{
    public class Camera : IDisposable
    {
        /// <summary>Whether a camera is plugged in; Open gives null without one.</summary>
        public static bool Attached = true;

        public static Camera Open()
        {
            return Attached ? new Camera() : null;
        }

        public Size FrameSize { get; set; } = new Size(320, 240);

        public Bitmap GetFrame()
        {
            Bitmap frame = new Bitmap(FrameSize.Width, FrameSize.Height);
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.Clear(Color.SlateGray);
                g.DrawString(DateTime.Now.ToString("HH:mm:ss.fff"), SystemFonts.DefaultFont, Brushes.White, 8, 8);
            }
            return frame;
        }

        public void Dispose() { }
    }
}
