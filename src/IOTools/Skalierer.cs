/*
 * Converts between a real-valued rectangle rX0..rX1 by rY0..rY1 and a pixel grid of pXmax by
 * pYmax, in both directions. The p methods map real values to pixels, and the r methods map pixels
 * back. The W and H variants scale lengths without an offset. FlipY reverses the vertical pixel
 * axis so that larger Y values land on higher rows. By default the unit square maps onto 100x100
 * pixels.
 */
using System;
using System.Linq;

using System.Drawing;


namespace IOTools
{
    public class Skalierer
    {
        private int _pX1;
        private int _pY1;
        private double _rX0, _rX1;
        private double _rY0, _rY1;

        public bool FlipY;


        public double rX0 { get { return (_rX0); } set { _rX0 = value; } }
        public double rX1 { get { return (_rX1); } set { _rX1 = value; } }
        public double rY0 { get { return (_rY0); } set { _rY0 = value; } }
        public double rY1 { get { return (_rY1); } set { _rY1 = value; } }
        public int pXmax { get { return (_pX1); } set { _pX1 = value; } }
        public int pYmax { get { return (_pY1); } set { _pY1 = value; } }

        /// <summary>
        /// Bound for pX and pY results, keeping points far outside the range at finite, drawable
        /// pixel values.
        /// </summary>
        int maxvalue = 1000000;

        public Skalierer()
        {
            SetR(0, 0, 1, 1);
            SetP(100, 100);
        }

        public Skalierer(double rX0, double rY0, double rX1, double rY1, int pX1, int pY1)
        {
            SetR(rX0, rY0, rX1, rY1);
            SetP(pX1, pY1);
        }

        public void SetR(double X0, double Y0, double X1, double Y1)
        {
            _rX0 = X0;
            _rX1 = X1;
            _rY0 = Y0;
            _rY1 = Y1;
        }

        public void SetP(Bitmap B)
        {
            _pX1 = B.Width;
            _pY1 = B.Height;
        }

        public void SetP(int X1, int Y1)
        {
            _pX1 = X1;
            _pY1 = Y1;
        }

        public int pW(double W)
        {
            // Pure length scaling: with a range of 0..1 over 100 px, W = 0.5 gives 50.
            return ((int)(W / (_rX1 - _rX0) * _pX1));
        }

        public int pH(double H)
        {
            return ((int)(H / (_rY1 - _rY0) * _pY1));
        }

        public int pX(double X)
        {
            int pival = 0;
            try
            {
                // A checked cast throws when the value does not fit in an int, including NaN. For
                // a range of 0..1 over 100 px, X = 0.25 gives 25.
                pival = checked((int)((X - _rX0) / (_rX1 - _rX0) * _pX1));
            }
            catch
            {
                if (X > _rX1) pival = maxvalue; else pival = -maxvalue;
            }

            // Clamping also applies to results that did not overflow, so 5,000,000 becomes
            // 1,000,000.
            pival = Math.Min(maxvalue, pival);
            pival = Math.Max(-maxvalue, pival);

            return (pival);
        }

        public int pY(double Y)
        {
            int pival = 0;
            if (FlipY)
            {
                try
                {
                    // With the axis flipped, rY0 maps to the last row and rY1 to -1: for 0..1 over
                    // 100 px, Y = 0.25 gives 100 - 25 - 1 = 74. The overflow signs are inverted to
                    // match.
                    pival = _pY1 - checked((int)((Y - _rY0) / (_rY1 - _rY0) * _pY1)) - 1;
                }
                catch
                {
                    if (Y > _rY1) pival = -maxvalue; else pival = maxvalue;

                }
            }
            else
            {
                try
                {
                    pival = checked((int)((Y - _rY0) / (_rY1 - _rY0) * _pY1));
                }
                catch
                {
                    if (Y > _rY1) pival = maxvalue; else pival = -maxvalue;
                }
            }

            pival = Math.Min(maxvalue, pival);
            pival = Math.Max(-maxvalue, pival);

            return (pival);
        }

        public double rW(int W)
        {
            // This is the inverse of pW, but the result is not truncated.
            return ((_rX1 - _rX0) * W / _pX1);
        }

        public double rH(int H)
        {
            return ((_rY1 - _rY0) * H / _pY1);
        }

        public double rX(int X)
        {
            // rX(25) returns 0.25 for a range of 0..1 over 100 px, undoing pX.
            return ((_rX1 - _rX0) * X / _pX1 + _rX0);
        }

        public double rY(int Y)
        {
            // This is the inverse of the flipped pY: pixel 74 gives (100 - 74 - 1) / 100 = 0.25.
            if (FlipY) return ((_rY1 - _rY0) * (_pY1 - Y - 1) / _pY1 + _rY0);
            else return((_rY1 - _rY0) * Y / _pY1 + _rY0);
        }

    }
}
