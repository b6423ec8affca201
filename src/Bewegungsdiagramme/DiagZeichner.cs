/*
 * Draws a 3x3 grid of line diagrams from the markers of a Pfad. Columns hold the x, y and
 * path-length components, and rows hold acceleration, velocity and position, each plotted against
 * time. Zeichne copies the marker values into one array and finds each diagram's value range, then
 * widens it and gives the x and y diagrams of a row a shared range. It then draws the red curves,
 * the black axes with arrowheads and the labels, and finally calls Z.Refresh.
 */
namespace Bewegungsdiagramme;

using IOTools;
using System;
using System.Windows.Forms;
using System.Drawing;


internal class DiagZeichner
{
  public static void Zeichne(Pfad P, Bild Z)
  {
    const string tt = "t";
    // Labels are indexed like dat: the first index is the column (x, y, s), the second is the row
    // (a, v, position).
    string[,] BeschrG = { { "ax", "vx", "x" }, { "ay", "vy", "y" }, { "as", "vs", "s" } };
    const int pxM = 5;

    using Pen tP = new(Color.Black);
    using Pen tPr = new(Color.Red);
    using Brush tBr = new SolidBrush(Color.Black);
    using Font tF = new(FontFamily.GenericSansSerif, pxM * 2);


    Z.G.Clear(Color.White);

    int l = P.Messpunkte.Count;
    double[] t = new double[l];

    // With no markers the cleared drawing gets no curves, axes or labels, and the Refresh call at
    // the end is skipped.
    if (l == 0)
      return;


    // Every time value is divided by T, so each curve spans its cell's width from 0 to 1.
    double T = P.Messpunkte[l - 1].Zeitpunkt;


    // In dat[d, g, i], d picks the column, g the row and i the marker.
    double[,,] dat = new double[3, 3, l];
    double[,] MIN = new double[3, 3];
    double[,] MAX = new double[3, 3];

    for (int i = 0; i < l; i++)
    {
      t[i] = P.Messpunkte[i].Zeitpunkt;
      dat[0, 0, i] = P.Messpunkte[i].aX;
      dat[0, 1, i] = P.Messpunkte[i].vX;
      dat[0, 2, i] = P.Messpunkte[i].X;
      dat[1, 0, i] = P.Messpunkte[i].aY;
      dat[1, 1, i] = P.Messpunkte[i].vY;
      dat[1, 2, i] = P.Messpunkte[i].Y;
      dat[2, 0, i] = P.Messpunkte[i].aS;
      dat[2, 1, i] = P.Messpunkte[i].vS;
      dat[2, 2, i] = P.Messpunkte[i].S;
    }


    for (int d = 0; d < 3; d++)
    {
      for (int g = 0; g < 3; g++)
      {
        // Starting MIN and MAX at 0 keeps zero inside every range, so the time axis drawn at value
        // 0 always lies within its cell.
        MIN[d, g] = 0.0;
        MAX[d, g] = 0.0;
        for (int i = 0; i < l; i++)
        {
          if (dat[d, g, i] < MIN[d, g])
            MIN[d, g] = dat[d, g, i];
          if (dat[d, g, i] > MAX[d, g])
            MAX[d, g] = dat[d, g, i];

        }
      }
    }

    double GlAnteil = 0.15; // Anteil wird ober- und unten mindestens eingeräumt
    for (int d = 0; d < 3; d++)
    {
      for (int g = 0; g < 3; g++)
      {
        // Worked example: MIN 0 and MAX 10 give MIN -1.5; MAX then grows by 15% of the already
        // widened span 11.5, to 11.725.
        MIN[d, g] -= GlAnteil * (MAX[d, g] - MIN[d, g]);
        MAX[d, g] += GlAnteil * (MAX[d, g] - MIN[d, g]);
      }
    }


    for (int g = 0; g < 3; g++)
    {
      // Die X und Y für die Beschleunigung, die Geschwindigkeit
      // und den Ort skalieren gleich:
      MIN[0, g] = Math.Min(MIN[0, g], MIN[1, g]);
      // MIN[0, g] already holds the smaller of both values here, so both rows end up equal.
      MIN[1, g] = Math.Min(MIN[0, g], MIN[1, g]);
      MAX[0, g] = Math.Max(MAX[0, g], MAX[1, g]);
      MAX[1, g] = Math.Max(MAX[0, g], MAX[1, g]);
    }


    for (int i = 0; i < 3; i++)
    {
      for (int j = 0; j < 3; j++)
      {
        // A diagram whose values are all zero gets the range -1..1, so its curve and time axis lie
        // in the middle of the cell.
        if (MAX[i, j] == MIN[i, j])
          (MIN[i, j], MAX[i, j]) = (-1.0, 1.0);
        for (int k = 0; k < l - 1; k++)
        {
          // For cell (i, j), the first coordinate passed is 1.1*i plus the time fraction, and the
          // second is 1.1*j plus the value mapped to 0..1 within its range. Cells are one unit
          // wide and high with a gap of 0.1. Every point is shifted by pxM (5) in both directions.
          Z.G.DrawLine(tPr, pxM + Z.S.pX(1.1 * i + t[k] / T), -pxM + Z.S.pY(1.1 * j + (dat[i, j, k] - MIN[i, j]) / (MAX[i, j] - MIN[i, j])),
                            pxM + Z.S.pX(1.1 * i + t[k + 1] / T), -pxM + Z.S.pY(1.1 * j + (dat[i, j, k + 1] - MIN[i, j]) / (MAX[i, j] - MIN[i, j])));
        }
      }
    }

    for (int i = 0; i < 3; i++)
    {
      for (int j = 0; j < 3; j++)
      {
        // This draws the time axis at value 0 across the cell width. The next two strokes form its
        // arrowhead at the right end.
        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i + 0.0), -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])),
                          pxM + Z.S.pX(1.1 * i + 1.0), -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])));

        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i + 1.0), -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])),
                    pxM + Z.S.pX(1.1 * i + 1.0) - pxM, -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])) - pxM);

        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i + 1.0), -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])),
                    pxM + Z.S.pX(1.1 * i + 1.0) - pxM, -pxM + Z.S.pY(1.1 * j + (0.0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])) + pxM);

        // This draws the value axis along the cell's left edge, from 1.1*j to 1.1*j + 1. The next
        // two strokes add its arrowhead at the upper end.
        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i), -pxM + Z.S.pY(1.1 * j),
                     pxM + Z.S.pX(1.1 * i), -pxM + Z.S.pY(1.1 * j + 1.0));

        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i), -pxM + Z.S.pY(1.1 * j + 1.0),
                    pxM + Z.S.pX(1.1 * i) - pxM, -pxM + Z.S.pY(1.1 * j + 1.0) + pxM);

        Z.G.DrawLine(tP, pxM + Z.S.pX(1.1 * i), -pxM + Z.S.pY(1.1 * j + 1.0),
                    pxM + Z.S.pX(1.1 * i) + pxM, -pxM + Z.S.pY(1.1 * j + 1.0) + pxM);


        // "t" is placed 3 pxM left of and 4 pxM off the time axis's end. The quantity label sits
        // beside the value axis's upper end.
        Z.G.DrawString(tt, tF, tBr, pxM + Z.S.pX(1.1 * i + 1.0) - 3 * pxM, -pxM + Z.S.pY(1.1 * j + (0 - MIN[i, j]) / (MAX[i, j] - MIN[i, j])) - 4 * pxM);
        Z.G.DrawString(BeschrG[i, j], tF, tBr, pxM + Z.S.pX(1.1 * i) + pxM, -pxM + Z.S.pY(1.1 * j + 1.0));
      }
    }

    Z.Refresh();

  }

}
