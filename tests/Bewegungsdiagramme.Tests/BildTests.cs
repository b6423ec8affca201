/*
 * Tests Bild against a PictureBox. The helper Auf initialises each image on a box with the real
 * range 0 to 10 and clears it white. One test places a red bitmap with ZeigeBildAn and measures
 * the red bounding box for each display mode. Another saves random noise as JPEG at two qualities.
 */
namespace IOTools.Tests;

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;


public class BildTests
{
  static Bild Auf(PictureBox box)
  {
    Bild bild = new();
    // The range 0,0 to 10,10 is spread over the whole box, so the first test expects 10 to land on
    // (200, 100).
    bild.Initialisiere(box, 0, 0, 10, 10);
    bild.G.Clear(Color.White);
    return bild;
  }

  [Fact]
  public void Initialisiere_passt_das_Bild_an_die_PictureBox_und_Refresh_zeigt_es()
  {
    PictureBox box = new() { Size = new Size(200, 100) };
    Bild bild = Auf(box);
    Assert.Equal(new Size(200, 100), bild.BitMp.Size);
    // In a 200 by 100 box, the value 10 must map to the right and bottom edges: 10 becomes 200
    // horizontally and 100 vertically.
    Assert.Equal((200, 100), (bild.S.pX(10), bild.S.pY(10)));

    bild.Refresh();
    Assert.Same(bild.BitMp, box.Image);
  }

  /// <summary>
  /// The box is 200 by 200. For a 100 by 50 source, Eingepasst uses the factor min(200/100, 200/50)
  /// = 2, giving 200 by 100 at the top left. Its centred form moves this down by (200 - 100) / 2 =
  /// 50. UnskaliertZentriert places it at ((200 - 100) / 2, (200 - 50) / 2) = (50, 75).
  /// </summary>
  [Theory]
  [InlineData(Bild.AnzeigeModus.Unskaliert, 100, 50, 0, 0, 100, 50)]
  [InlineData(Bild.AnzeigeModus.Gezerrt, 100, 50, 0, 0, 200, 200)]
  [InlineData(Bild.AnzeigeModus.Eingepasst, 100, 50, 0, 0, 200, 100)]
  [InlineData(Bild.AnzeigeModus.Eingepasst, 50, 100, 0, 0, 100, 200)]
  [InlineData(Bild.AnzeigeModus.EingepasstZentriert, 100, 50, 0, 50, 200, 100)]
  [InlineData(Bild.AnzeigeModus.EingepasstZentriert, 50, 100, 50, 0, 100, 200)]
  [InlineData(Bild.AnzeigeModus.UnskaliertZentriert, 100, 50, 50, 75, 100, 50)]
  public void ZeigeBildAn_setzt_das_Bild_je_nach_Modus(Bild.AnzeigeModus modus, int b, int h, int x, int y, int breite, int hoehe)
  {
    Bild bild = Auf(new PictureBox { Size = new Size(200, 200) });
    using Bitmap rot = new(b, h);
    using (Graphics g = Graphics.FromImage(rot))
      g.Clear(Color.Red);

    bild.ZeigeBildAn(rot, modus);
    Assert.Equal(new Rectangle(x, y, breite, hoehe), RoteFlaeche(bild.BitMp));
  }

  /// <summary>
  /// Bounding box of pixels whose green channel is below 128. Red has green 0 and white has 255.
  /// The start values are inverted extremes, so the first hit sets all four.
  /// </summary>
  static Rectangle RoteFlaeche(Bitmap bmp)
  {
    int x0 = bmp.Width, y0 = bmp.Height, x1 = -1, y1 = -1;
    for (int x = 0; x < bmp.Width; x++)
      for (int y = 0; y < bmp.Height; y++)
        if (bmp.GetPixel(x, y).G < 128)
        {
          x0 = Math.Min(x0, x); y0 = Math.Min(y0, y);
          x1 = Math.Max(x1, x); y1 = Math.Max(y1, y);
        }
    // One is added because FromLTRB treats right and bottom as exclusive.
    return Rectangle.FromLTRB(x0, y0, x1 + 1, y1 + 1);
  }

  [Fact]
  public void SpeichereJPG_schreibt_ein_JPEG_in_der_gegebenen_Qualitaet()
  {
    Bild bild = Auf(new PictureBox { Size = new Size(200, 100) });
    // A fixed seed gives repeatable noise, which makes file size depend on quality.
    Random zufall = new(1);
    for (int x = 0; x < 200; x++)
      for (int y = 0; y < 100; y++)
        bild.BitMp.SetPixel(x, y, Color.FromArgb(zufall.Next(256), zufall.Next(256), zufall.Next(256)));
    string schlecht = Path.GetTempFileName(), gut = Path.GetTempFileName();

    Assert.True(bild.SpeichereJPG(schlecht, 5));
    Assert.True(Bild.SpeichereJPG(bild.BitMp, gut, 95));

    foreach (string pfad in new[] { schlecht, gut })
      using (Image geladen = Image.FromFile(pfad))
        Assert.Equal((ImageFormat.Jpeg.Guid, 200, 100), (geladen.RawFormat.Guid, geladen.Width, geladen.Height));
    // Quality 5 must compress the same pixels into fewer bytes than quality 95.
    Assert.True(new FileInfo(schlecht).Length < new FileInfo(gut).Length);
    File.Delete(schlecht);
    File.Delete(gut);
  }
}
