/*
 * Holds the markers of one recorded mouse path and derives from their positions the path length,
 * velocities and accelerations. Markers store time in seconds since StartZeit and positions
 * relative to StartX, StartY, with y inverted. DurchrechnenSV must run before DurchrechnenA,
 * because accelerations are taken from velocities. The Glaetten methods replace velocities or
 * accelerations by moving averages.
 */
namespace Bewegungsdiagramme;

using System.Collections.Generic;
using System;

internal class Pfad
{
  public List<Marker> Messpunkte;
  public DateTime StartZeit;

  double gesamtZeit;  // in s
  /// <summary>
  /// The getter reads the last marker's Zeitpunkt, so it needs at least one marker.
  /// </summary>
  public double GesamtZeit { get { return Messpunkte[Messpunkte.Count - 1].Zeitpunkt; } set { gesamtZeit = value; } }
  public int StartX, StartY;



  public Pfad()
  {
    Messpunkte = new List<Marker>();
    StartZeit = DateTime.Now;
    StartX = 0;
    StartY = 0;
  }

  public Pfad(int sx, int sy)
  {
    Messpunkte = new List<Marker>();
    StartZeit = DateTime.Now;
    StartX = sx;
    StartY = sy;
  }

  public Pfad(DateTime s, int sx, int sy)
  {
    Messpunkte = new List<Marker>();
    StartZeit = s;
    StartX = sx;
    StartY = sy;
  }

  public override string ToString()
  {
    String s;
    // The header columns follow the order of Marker.ToString and are tab separated.
    s = "t \t"
        + " x \t"
        + " y \t"
        + " s \t"
        + " vx \t"
        + " vy \t"
        + " vs \t"
        + " ax \t"
        + " ay \t"
        + " as"
        + Environment.NewLine;
    foreach (Marker m in Messpunkte)
    {
      s += m.ToString() + Environment.NewLine;
    }
    return s;
  }

  public void Durchrechnen()
  {
    Durchrechnen(0);
  }
  public void DurchrechnenSV()
  {
    DurchrechnenSV(0);
  }
  public void DurchrechnenA()
  {
    DurchrechnenA(0);
  }

  /// <summary>
  /// Markers before strtIndex are left as they are; the step at strtIndex still reads marker
  /// strtIndex - 1.
  /// </summary>
  public void Durchrechnen(int strtIndex)
  {
    DurchrechnenSV(strtIndex);
    DurchrechnenA(strtIndex);
  }

  public void DurchrechnenSV(int strtIndex)
  {
    double dt = 0;
    for (int i = strtIndex; i < Messpunkte.Count; i++)
    {
      if (i > 0)
      {
        // S accumulates the straight distance to the previous marker: going from (0, 0) to (3, 4),
        // it grows by 5. Marker 0 keeps its S, which is 0 for a new Marker.
        Messpunkte[i].S = Messpunkte[i - 1].S + Math.Sqrt((Messpunkte[i].X - Messpunkte[i - 1].X) * (Messpunkte[i].X - Messpunkte[i - 1].X) + (Messpunkte[i].Y - Messpunkte[i - 1].Y) * (Messpunkte[i].Y - Messpunkte[i - 1].Y));
        // This is a backward difference: the velocity of marker i describes the step from i - 1 to
        // i. Equal Zeitpunkt values give dt 0, and so infinite or NaN velocities.
        dt = Messpunkte[i].Zeitpunkt - Messpunkte[i - 1].Zeitpunkt;
        Messpunkte[i].vX = 1.0 * (Messpunkte[i].X - Messpunkte[i - 1].X) / dt;
        Messpunkte[i].vY = 1.0 * (Messpunkte[i].Y - Messpunkte[i - 1].Y) / dt;
        Messpunkte[i].vS = 1.0 * (Messpunkte[i].S - Messpunkte[i - 1].S) / dt;
      }
      else
      {
        // The first marker has no predecessor, so its velocities are 0.
        Messpunkte[i].vX = 0.0;
        Messpunkte[i].vY = 0.0;
        Messpunkte[i].vS = 0.0;
      }

    }

  }

  public void DurchrechnenA(int strtIndex)
  {
    double dt = 0;
    for (int i = strtIndex; i < Messpunkte.Count; i++)
    {
      if (i < Messpunkte.Count - 1)
      {

        dt = Messpunkte[i + 1].Zeitpunkt - Messpunkte[i].Zeitpunkt;
        // This is a forward difference: the acceleration of marker i uses the velocity of marker i
        // + 1, so that velocity must already be computed. The last marker gets 0.
        Messpunkte[i].aX = 1.0 * (Messpunkte[i + 1].vX - Messpunkte[i].vX) / dt;
        Messpunkte[i].aY = 1.0 * (Messpunkte[i + 1].vY - Messpunkte[i].vY) / dt;
        Messpunkte[i].aS = 1.0 * (Messpunkte[i + 1].vS - Messpunkte[i].vS) / dt;
      }
      else
      {
        Messpunkte[i].aX = 0.0;
        Messpunkte[i].aY = 0.0;
        Messpunkte[i].aS = 0.0;
      }

    }

  }


  public void GlaettenV(int Breite)
  {

    // Results go to separate arrays and are written back only after the loop, so every average
    // uses unsmoothed neighbours.
    double[] Vx = new double[Messpunkte.Count];
    double[] Vy = new double[Messpunkte.Count];
    double[] Vs = new double[Messpunkte.Count];
    int cx;

    for (int i = 0; i < Messpunkte.Count; i++)
    {
      cx = 0;
      // The window runs from i - Breite/2 to i + Breite/2 with integer division, so Breite 4 and 5
      // both average 5 markers. Near the ends only existing markers count: with Breite 4, marker 0
      // averages markers 0 to 2.
      for (int k = i - Breite / 2; k <= i + Breite / 2; k++)
      {
        if (k >= 0 && k < Messpunkte.Count)
        {
          cx++;
          Vx[i] += Messpunkte[k].vX;
          Vy[i] += Messpunkte[k].vY;
          Vs[i] += Messpunkte[k].vS;
        }
      }
      if (cx > 0)
      {
        Vx[i] /= cx;
        Vy[i] /= cx;
        Vs[i] /= cx;
      }
    }
    for (int i = 0; i < Messpunkte.Count; i++)
    {
      Messpunkte[i].vX = Vx[i];
      Messpunkte[i].vY = Vy[i];
      Messpunkte[i].vS = Vs[i];

    }
  }

  public void GlaettenA(int Breite)
  {

    double[] Ax = new double[Messpunkte.Count];
    double[] Ay = new double[Messpunkte.Count];
    double[] As = new double[Messpunkte.Count];
    int cx;

    for (int i = 0; i < Messpunkte.Count; i++)
    {
      cx = 0;
      // This uses the same window and edge handling as GlaettenV, applied to accelerations.
      for (int k = i - Breite / 2; k <= i + Breite / 2; k++)
      {
        if (k >= 0 && k < Messpunkte.Count)
        {
          cx++;
          Ax[i] += Messpunkte[k].aX;
          Ay[i] += Messpunkte[k].aY;
          As[i] += Messpunkte[k].aS;
        }
      }
      if (cx > 0)
      {
        Ax[i] /= cx;
        Ay[i] /= cx;
        As[i] /= cx;
      }
    }
    for (int i = 0; i < Messpunkte.Count; i++)
    {
      Messpunkte[i].aX = Ax[i];
      Messpunkte[i].aY = Ay[i];
      Messpunkte[i].aS = As[i];
    }
  }

  public void Clear()
  {
    Messpunkte.Clear();
    // StartX and StartY stay unchanged.
    StartZeit = DateTime.Now;
  }

  public void Add(Marker marker)
  {
    Messpunkte.Add(marker);
  }
  public void Add(int x, int y)
  {
    // The time is the number of seconds elapsed since StartZeit.
    Add((DateTime.Now - StartZeit).TotalSeconds, x, y);
  }
  public void Add(double t, int x, int y)
  {
    // Example: with StartX 100 and StartY 200, the point (130, 150) is stored as (30, 50), so y
    // grows upward.
    Add(new Marker(t, x - StartX, StartY - y));
  }

}
