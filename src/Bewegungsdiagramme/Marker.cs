namespace Bewegungsdiagramme;

using System;


// Ein Messpunkt, ein Marker

internal class Marker
{
  public double Zeitpunkt; // in s
  public int X, Y; // in Pixel, ohne Einheiten
  /// <summary>
  /// Path length travelled up to this marker.
  /// </summary>
  public double S; //, in Pixel,  ohne Einheiten

  // Geschwindkeiten und Beschleunigun sind anfangs noch nicht bekannt
  public double vX, vY, vS; // in Pixel pro Sekunde
  public double aX, aY, aS; // in Pixel pro Sekunde²


  /// <summary>
  /// Coordinates are relative to the path start. Velocity and acceleration stay zero until Pfad
  /// computes them.
  /// </summary>
  public Marker(double t, int x, int y)
  {
    Zeitpunkt = t;
    X = x;
    Y = y;
  }

  public override string ToString()
  {
    const string fm = "0.000";
    String s;
    s = Zeitpunkt.ToString(fm) + "\t"
      + X.ToString() + "\t"
      + Y.ToString() + "\t"
      + S.ToString(fm) + "\t"

      + vX.ToString(fm) + "\t"
      + vY.ToString(fm) + "\t"
      + vS.ToString(fm) + "\t"

      + aX.ToString(fm) + "\t"
      + aY.ToString(fm) + "\t"
      + aS.ToString(fm);

    return s;
  }

}
