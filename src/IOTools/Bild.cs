/*
 * Draws into an off-screen bitmap the size of a PictureBox and shows it there, places images on it
 * with fitting, stretching or centring, and saves bitmaps as JPEG. Initialisiere must run before
 * the other instance methods, since it creates the bitmap, the Graphics that draws on it and the
 * Skalierer. That Skalierer's pixel extent equals the bitmap size, and ZeigeBildAn reads that
 * extent when placing an image.
 */
using System.Text;

using System.Drawing;
using System.Windows.Forms;


namespace IOTools
{
    public class Bild
    {
        public enum AnzeigeModus { Unskaliert, Eingepasst, Gezerrt, EingepasstZentriert, UnskaliertZentriert };

        private Skalierer _S;
        private PictureBox _PB;
        public Bitmap BitMp;
        private Graphics _G;

        public Skalierer S { get { return _S; } set { } }
        public PictureBox PBx { get { return _PB; } set { } }
        public Graphics G { get { return _G; } set { } }




        public Bild() { }

        public void Initialisiere( PictureBox ZielPicBox, double reX0, double reY0, double reX1, double reY1)
        {
            _PB = ZielPicBox;

            // Sizing to the display rectangle makes the Skalierer's pixel range match what the
            // PictureBox shows.
            BitMp = new Bitmap(_PB.DisplayRectangle.Width, _PB.DisplayRectangle.Height);

            // On repeated initialisation the previous Graphics is released before a new one is
            // bound to the new bitmap.
            _G?.Dispose();
            _G = Graphics.FromImage(BitMp);

            _S = new Skalierer();
            _S.SetP(BitMp);
            // World coordinates passed here let callers draw through S.pX/S.pY instead of raw
            // pixels.
            _S.SetR(reX0, reY0, reX1, reY1);

        }

        public void Refresh()
        {
            _PB.Image = BitMp;
            _PB.Refresh();

            // DoEvents processes pending window messages, so the repaint becomes visible even
            // while a long drawing loop keeps running.
            Application.DoEvents();
        }

        public void ZeigeBildAn(System.Drawing.Image I, AnzeigeModus M)
        {
            if (M == AnzeigeModus.Eingepasst)
            {
                // A larger aspect ratio than the target means width limits the fit: a 400x200
                // image (Format 2) in 300x300 is drawn 300x150 at the top left.
                double Format = (double)I.Width / I.Height;
                if (Format > (double)_S.pXmax / _S.pYmax)
                    _G.DrawImage(I, 0, 0, _S.pXmax, (int)(_S.pXmax / Format));
                else
                    _G.DrawImage(I, 0, 0, (int)(_S.pYmax * Format), _S.pYmax);

            }
            else if (M == AnzeigeModus.Unskaliert)
                _G.DrawImage(I, 0, 0);
            else if (M == AnzeigeModus.Gezerrt)
                _G.DrawImage(I, 0, 0, _S.pXmax, _S.pYmax);
            else if (M == AnzeigeModus.EingepasstZentriert)
            {
                double Format = (double)I.Width / I.Height;
                // Same fit as Eingepasst, but the free axis is centred: the 300x150 example gets y
                // offset 0.5*300 - 0.5*150 = 75.
                if (Format > (double)_S.pXmax / _S.pYmax)
                    _G.DrawImage(I, 0, (int)(0.5 * _S.pYmax - 0.5 * _S.pXmax / Format),
                         _S.pXmax, (int)(_S.pXmax / Format));
                else
                    _G.DrawImage(I, (int)(0.5 * _S.pXmax - 0.5 * _S.pYmax * Format), 0,
                         (int)(_S.pYmax * Format), _S.pYmax);

            }
            else if (M == AnzeigeModus.UnskaliertZentriert)
            {
                // Offsets turn negative when the image is larger than the target, so it is cropped
                // equally on both sides.
                _G.DrawImage(I, (int)(0.5 * _S.pXmax - 0.5 * I.Width), (int)(0.5 * _S.pYmax - 0.5 * I.Height));
            }

        }


        public bool SpeichereJPG(string pfad, int proz)
        {
            return (SpeichereJPG(BitMp, pfad, proz));
        }

        /// <summary>
        /// Returns false only when no JPEG encoder is installed; exceptions thrown by Save are not
        /// caught and reach the caller.
        /// </summary>
        public static bool SpeichereJPG(Image im, string pfad, int proz)
        {
            System.Drawing.Imaging.ImageCodecInfo JpegCodecInfo = null;

            //setup parameter for quality
            System.Drawing.Imaging.EncoderParameter myEncoderParameter = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)proz); //proz% Qualität
            System.Drawing.Imaging.EncoderParameters myEncoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
            myEncoderParameters.Param[0] = myEncoderParameter;

            // Get an ImageCodecInfo object that represents the JPEG codec.
            System.Drawing.Imaging.ImageCodecInfo[] Info = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            // Takes the first encoder whose MIME type is JPEG.
            for (int i = 0; i < Info.Length; i++)
            {
                if (Info[i].MimeType == "image/jpeg")  // JPEG codec found
                {
                    JpegCodecInfo = Info[i];
                    break;
                }
            }

            if (JpegCodecInfo == null)
                return false;   // Error !

            im.Save(pfad, JpegCodecInfo, myEncoderParameters);
            return true;    // ok
        }

    }
}
