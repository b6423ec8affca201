/*
 * Checks Pfad.Durchrechnen on three markers. Positions are taken relative to the press point with
 * y upward, and distances are summed. Velocities are backward differences and accelerations
 * forward differences of velocity.
 */
namespace Bewegungsdiagramme.Tests;

using System;
using Xunit;


public class PfadTests
{
  static double[] Werte(Marker m) => new[] { m.X, m.Y, m.S, m.vX, m.vY, m.vS, m.aX, m.aY, m.aS };

  [Fact]
  public void Durchrechnen_summiert_Strecken_und_bildet_Rueckwaerts_und_Vorwaertsdifferenzen()
  {
    // Pressed at (10, 100); the second marker lies 3 to the right and 4 higher: a step of 5.
    Pfad p = new(DateTime.Now, 10, 100);
    p.Add(0.0, 10, 100);
    p.Add(0.5, 13, 96);
    p.Add(1.0, 13, 96);
    p.Durchrechnen();

    Assert.Equal(new double[] { 0, 0, 0, 0, 0, 0, 12, 16, 20 }, Werte(p.Messpunkte[0]));
    // The step (3, 4) over 0.5 s gives a velocity of (6, 8, 10). Marker 0 gets an acceleration of
    // (6 - 0) / 0.5 = 12, and marker 1 gets (0 - 6) / 0.5 = -12.
    Assert.Equal(new double[] { 3, 4, 5, 6, 8, 10, -12, -16, -20 }, Werte(p.Messpunkte[1]));
    Assert.Equal(new double[] { 3, 4, 5, 0, 0, 0, 0, 0, 0 }, Werte(p.Messpunkte[2]));
  }
}
