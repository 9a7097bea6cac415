// Stand-in for the webcam wrapper (namespace WebCam_Capture) that CustomerRegistration's photo
// page drives: a device that can't be had here. It shows a plain frame in the preview box the
// form binds, so that capturing gives an image to choose as the customer's photo.
using System.Drawing;
using System.Windows.Forms;

namespace WebCam_Capture
{
    public class WebCam
    {
        private PictureBox preview;

        /// <summary>Binds the box that shows the camera's frames.</summary>
        public void InitializeWebCam(ref PictureBox imageControl)
        {
            preview = imageControl;
        }

        /// <summary>Starts the preview: a new frame in the bound box.</summary>
        public void Start()
        {
            Bitmap frame = new Bitmap(320, 240);
            using (Graphics g = Graphics.FromImage(frame))
            {
                g.Clear(Color.LightGray);
            }
            preview.Image = frame;
        }

        /// <summary>Stops the preview; the last frame stays in the box.</summary>
        public void Stop()
        {
        }

        /// <summary>Resumes the preview after Stop.</summary>
        public void Continue()
        {
            Start();
        }
    }
}
