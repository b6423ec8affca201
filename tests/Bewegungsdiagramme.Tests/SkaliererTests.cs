/*
 * Tests Skalierer, which maps the real square 0 to 10 onto 200 by 100 pixels and back, for points
 * and sizes. It covers mirrored y and the clamping of far points to plus or minus one million
 * pixels.
 */
namespace IOTools.Tests;

using Xunit;


public class SkaliererTests
{
  [Fact]
  public void Rechnet_zwischen_real_und_Pixel_hin_und_zurueck_auch_gespiegelt()
  {
    Skalierer s = new(0, 0, 10, 10, 200, 100);
    Assert.Equal((50, 25, 2.5, 2.5), (s.pX(2.5), s.pY(2.5), s.rX(50), s.rY(25)));
    Assert.Equal((50, 25, 2.5, 2.5), (s.pW(2.5), s.pH(2.5), s.rW(50), s.rH(25)));

    s.FlipY = true;
    // When mirrored, real 0 lands on the last row, 99, and 2.5 lands on 99 - 25 = 74.
    Assert.Equal((99, 74, 0.0, 2.5), (s.pY(0), s.pY(2.5), s.rY(99), s.rY(74)));
  }

  [Fact]
  public void Begrenzt_ferne_Punkte_auf_eine_Million()
  {
    Skalierer s = new(0, 0, 10, 10, 200, 100);
    // 1e5 real units would be 2e6 pixels, which is already clamped.
    Assert.Equal((1000000, 1000000, -1000000), (s.pX(1e5), s.pX(1e9), s.pX(-1e9)));
    Assert.Equal((1000000, -1000000), (s.pY(1e9), s.pY(-1e9)));

    s.FlipY = true;
    Assert.Equal((-1000000, 1000000), (s.pY(1e9), s.pY(-1e9)));
  }
}
