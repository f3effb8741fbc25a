/*
 * Encodes one picture box's image as JPEG, turns the bytes into Base64 text and back, and shows
 * the decoded image in a second picture box.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Branches
{
    [StandardModule()]
    internal sealed class ImageRoundTrip
    {
        public static void RunRoundTrip()
        {
            MemoryStream memoryStream = new MemoryStream();
            PictureBox pictureBox = new PictureBox();
            PictureBox pictureBox2 = new PictureBox();
            pictureBox.Image.Save(memoryStream, ImageFormat.Jpeg);
            string s = Convert.ToBase64String(memoryStream.ToArray());
            // Base64 gives back the exact JPEG bytes, so the result matches the saved JPEG, not
            // the original bitmap.
            byte[] buffer = Convert.FromBase64String(s);
            // Image.FromStream needs its stream to stay open while the image is in use.
            MemoryStream stream = new MemoryStream(buffer);
            Image image = Image.FromStream(stream);
            pictureBox2.Image = image;
        }
    }
}
