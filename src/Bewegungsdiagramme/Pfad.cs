namespace Bewegungsdiagramme;

using System.Collections.Generic;
using System;

/// <summary>
/// A recorded mouse path: markers in time order, plus the start time and press point that their
/// coordinates are measured from.
/// </summary>
internal class Pfad
{
  public List<Marker> _m;
  public DateTime StartZeit;

  double a;  // in s
  /// <summary>
  /// The getter needs at least one marker.
  /// </summary>
  public double GesamtZeit { get { return _m[_m.Count - 1].Zeitpunkt; } set { a = value; } }
  public int StartX, StartY;



  public Pfad()
  {
    _m = new List<Marker>();
    StartZeit = DateTime.Now;
    StartX = 0;
    StartY = 0;
  }

  public Pfad(int sx, int sy)
  {
    _m = new List<Marker>();
    StartZeit = DateTime.Now;
    StartX = sx;
    StartY = sy;
  }

  public Pfad(DateTime s, int sx, int sy)
  {
    _m = new List<Marker>();
    StartZeit = s;
    StartX = sx;
    StartY = sy;
  }

  public override string ToString()
  {
    String s;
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
    foreach (Marker m in _m)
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

  public void Durchrechnen(int strtIndex)
  {
    DurchrechnenSV(strtIndex);
    DurchrechnenA(strtIndex);
  }

  public void DurchrechnenSV(int strtIndex)
  {
    double dt = 0;
    for (int i = strtIndex; i < _m.Count; i++)
    {
      if (i > 0)
      {
        // S adds up straight-line steps, so a step of (3, 4) adds 5. With strtIndex > 0, marker
        // strtIndex - 1 must already hold its S.
        _m[i].S = _m[i - 1].S + Math.Sqrt((_m[i].X - _m[i - 1].X) * (_m[i].X - _m[i - 1].X) + (_m[i].Y - _m[i - 1].Y) * (_m[i].Y - _m[i - 1].Y));
        // Backward difference: the velocity at i covers the step from i - 1. Equal timestamps give
        // an infinite or NaN velocity.
        dt = _m[i].Zeitpunkt - _m[i - 1].Zeitpunkt;
        _m[i].vX = 1.0 * (_m[i].X - _m[i - 1].X) / dt;
        _m[i].vY = 1.0 * (_m[i].Y - _m[i - 1].Y) / dt;
        _m[i].vS = 1.0 * (_m[i].S - _m[i - 1].S) / dt;
      }
      else
      {
        _m[i].vX = 0.0;
        _m[i].vY = 0.0;
        _m[i].vS = 0.0;
      }

    }

  }

  public void DurchrechnenA(int strtIndex)
  {
    double dt = 0;
    for (int i = strtIndex; i < _m.Count; i++)
    {
      if (i < _m.Count - 1)
      {

        // Forward difference of the velocities, so the last marker gets zero.
        dt = _m[i + 1].Zeitpunkt - _m[i].Zeitpunkt;
        _m[i].aX = 1.0 * (_m[i + 1].vX - _m[i].vX) / dt;
        _m[i].aY = 1.0 * (_m[i + 1].vY - _m[i].vY) / dt;
        _m[i].aS = 1.0 * (_m[i + 1].vS - _m[i].vS) / dt;
      }
      else
      {
        _m[i].aX = 0.0;
        _m[i].aY = 0.0;
        _m[i].aS = 0.0;
      }

    }

  }


  public void GlaettenV(int Breite)
  {

    // Results go to separate arrays, so each average uses unsmoothed neighbours.
    double[] Vx = new double[_m.Count];
    double[] Vy = new double[_m.Count];
    double[] Vs = new double[_m.Count];
    int cx;

    for (int i = 0; i < _m.Count; i++)
    {
      cx = 0;
      // Centred window of Breite / 2 on each side, so Breite 4 averages five markers, and fewer
      // near the ends.
      for (int k = i - Breite / 2; k <= i + Breite / 2; k++)
      {
        if (k >= 0 && k < _m.Count)
        {
          cx++;
          Vx[i] += _m[k].vX;
          Vy[i] += _m[k].vY;
          Vs[i] += _m[k].vS;
        }
      }
      if (cx > 0)
      {
        Vx[i] /= cx;
        Vy[i] /= cx;
        Vs[i] /= cx;
      }
    }
    for (int i = 0; i < _m.Count; i++)
    {
      _m[i].vX = Vx[i];
      _m[i].vY = Vy[i];
      _m[i].vS = Vs[i];

    }
  }

  public void GlaettenA(int Breite)
  {

    double[] Ax = new double[_m.Count];
    double[] Ay = new double[_m.Count];
    double[] As = new double[_m.Count];
    int cx;

    for (int i = 0; i < _m.Count; i++)
    {
      cx = 0;
      for (int k = i - Breite / 2; k <= i + Breite / 2; k++)
      {
        if (k >= 0 && k < _m.Count)
        {
          cx++;
          Ax[i] += _m[k].aX;
          Ay[i] += _m[k].aY;
          As[i] += _m[k].aS;
        }
      }
      if (cx > 0)
      {
        Ax[i] /= cx;
        Ay[i] /= cx;
        As[i] /= cx;
      }
    }
    for (int i = 0; i < _m.Count; i++)
    {
      _m[i].aX = Ax[i];
      _m[i].aY = Ay[i];
      _m[i].aS = As[i];
    }
  }

  public void Clear()
  {
    _m.Clear();
    // StartX and StartY are kept.
    StartZeit = DateTime.Now;
  }

  public void Add(Marker marker)
  {
    _m.Add(marker);
  }
  public void Add(int x, int y)
  {
    Add((DateTime.Now - StartZeit).TotalSeconds, x, y);
  }
  public void Add(double t, int x, int y)
  {
    // Y is flipped so that upward is positive: StartY 100 and y 80 give Y 20.
    Add(new Marker(t, x - StartX, StartY - y));
  }

}
