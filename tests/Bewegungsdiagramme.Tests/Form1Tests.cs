// Windows Forms under Mono wants one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Bewegungsdiagramme.Tests;

using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Thread = System.Threading.Thread;
using System.Windows.Forms;
using IOTools;
using Xunit;


/// <summary>
/// Drives Form1 through its designer-made controls: their protected On... methods raise the same
/// events that Windows Forms raises for the mouse, the timer and the buttons.
/// </summary>
public class Form1Tests
{
  /// <summary>
  /// The designer fields and the On... handlers are non-public instance members, so they are
  /// reached through reflection.
  /// </summary>
  const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

  /// <summary>
  /// A renamed field makes GetField return null, and the test fails there.
  /// </summary>
  static T Feld<T>(Form1 f, string name) => (T)typeof(Form1).GetField(name, Privat).GetValue(f);

  /// <summary>
  /// The method is looked up by name and exact argument type, so the MouseEventArgs overload is the
  /// one invoked for the mouse.
  /// </summary>
  static void Ausloesen(object quelle, string methode, EventArgs e) =>
    quelle.GetType().GetMethod(methode, Privat, null, new[] { e.GetType() }, null).Invoke(quelle, new object[] { e });

  /// <summary>
  /// Left button, one click, at x, y relative to picBox.
  /// </summary>
  static void Maus(Form1 f, string methode, int x, int y) =>
    Ausloesen(Feld<PictureBox>(f, "picBox"), methode, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

  static void Tick(Form1 f) => Ausloesen(Feld<Timer>(f, "timer1"), "OnTick", EventArgs.Empty);

  static void Klick(Form1 f, string knopf) => Ausloesen(Feld<Button>(f, knopf), "OnClick", EventArgs.Empty);

  static string Tabelle(Form1 f) => Feld<TextBox>(f, "tBox").Text;

  /// <summary>
  /// Table rows with empty lines dropped; the first row is the header.
  /// </summary>
  static string[] Zeilen(Form1 f) => Tabelle(f).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

  static Marker[] Messpunkte(Form1 f) => Feld<Pfad>(f, "derPfad").Messpunkte.ToArray();

  /// <summary>
  /// Moves to and presses on the first point, then moves to each further point and lets the timer
  /// tick there about 15 ms later; releases unless told not to.
  /// </summary>
  static Form1 Aufgezeichnet(bool loslassen, params Point[] punkte)
  {
    Form1 f = new();
    Maus(f, "OnMouseMove", punkte[0].X, punkte[0].Y);
    Maus(f, "OnMouseDown", punkte[0].X, punkte[0].Y);
    foreach (Point p in punkte.Skip(1))
    {
      Maus(f, "OnMouseMove", p.X, p.Y);
      Thread.Sleep(15);
      Tick(f);
    }
    // Without the release, recording goes on, which the 1000-marker test relies on.
    if (loslassen)
      Maus(f, "OnMouseUp", punkte[punkte.Length - 1].X, punkte[punkte.Length - 1].Y);
    return f;
  }

  /// <summary>
  /// (130, 230) appears twice, so one step of the default path has no movement.
  /// </summary>
  static Form1 Aufgezeichnet() =>
    Aufgezeichnet(true, new Point(100, 200), new Point(110, 190), new Point(130, 230), new Point(130, 230),
                  new Point(170, 210), new Point(180, 180), new Point(220, 170), new Point(225, 175));

  [Fact]
  public void Aufzeichnung_fuellt_Wertetabelle_und_zeigt_Diagramme()
  {
    using Form1 f = Aufgezeichnet(true, new Point(100, 200), new Point(110, 190), new Point(130, 230));

    string[] zeilen = Zeilen(f);
    Assert.Equal("t \t x \t y \t s \t vx \t vy \t vs \t ax \t ay \t as", zeilen[0]);
    // Columns 1 and 2 hold x and y relative to the press point, with y counting upward. (110, 190)
    // gives 110 - 100 = 10 and 200 - 190 = 10. (130, 230) gives 30 and 200 - 230 = -30.
    Assert.Equal(new[] { "0\t0", "10\t10", "30\t-30" },
                 zeilen.Skip(1).Select(z => string.Join("\t", z.Split('\t'), 1, 2)));
    // After recording ends, the third tab (index 2) is shown.
    Assert.Equal(2, Feld<TabControl>(f, "tabControl1").SelectedIndex);
  }

  [Fact]
  public void Aufzeichnung_stoppt_nach_1000_Markern_von_selbst()
  {
    using Form1 f = Aufgezeichnet(false, new Point(100, 200), new Point(110, 190));
    Timer timer = Feld<Timer>(f, "timer1");
    // The bound of 1000 ends the loop even if the timer never turns itself off.
    for (int i = 0; i < 1000 && timer.Enabled; i++)
      Tick(f);

    Assert.False(timer.Enabled);
    Assert.Equal(1002, Zeilen(f).Length);
    Assert.Equal(2, Feld<TabControl>(f, "tabControl1").SelectedIndex);
  }

  [Fact]
  public void Diagramme_zeichnen_neun_Kurven_und_ein_leerer_Pfad_eine_weisse_Flaeche()
  {
    using Form1 f = Aufgezeichnet();
    Bitmap bild = (Bitmap)Feld<PictureBox>(f, "picBoxDia").Image;
    // The diagram image is cut into 3 by 3 cells, and each cell must contain at least one pure red
    // pixel.
    int b = bild.Width / 3, h = bild.Height / 3;
    for (int spalte = 0; spalte < 3; spalte++)
      for (int zeile = 0; zeile < 3; zeile++)
        Assert.True(Enumerable.Range(spalte * b, b).Any(x => Enumerable.Range(zeile * h, h)
                      .Any(y => bild.GetPixel(x, y).ToArgb() == Color.Red.ToArgb())), $"Zelle {spalte}, {zeile}");

    Bild dasBildDia = Feld<Bild>(f, "dasBildDia");
    // Drawing an empty Pfad must leave the image white; every third pixel in both directions is
    // sampled.
    DiagZeichner.Zeichne(new Pfad(), dasBildDia);
    for (int x = 0; x < dasBildDia.BitMp.Width; x += 3)
      for (int y = 0; y < dasBildDia.BitMp.Height; y += 3)
        Assert.Equal(Color.White.ToArgb(), dasBildDia.BitMp.GetPixel(x, y).ToArgb());

    // A click without moving leaves all values zero; each time axis lies in the middle of its cell.
    using Form1 g = Aufgezeichnet(true, new Point(100, 200));
    Bild still = Feld<Bild>(g, "dasBildDia");
    for (int spalte = 0; spalte < 3; spalte++)
      for (int zeile = 0; zeile < 3; zeile++)
        Assert.Equal(Color.Black.ToArgb(), still.BitMp.GetPixel(5 + still.S.pX(1.1 * spalte + 0.5), -5 + still.S.pY(1.1 * zeile + 0.5)).ToArgb());
  }

  /// <summary>
  /// Selectors for the x, y and s components of velocity and acceleration.
  /// </summary>
  static readonly Func<Marker, double>[] V = { m => m.vX, m => m.vY, m => m.vS };
  static readonly Func<Marker, double>[] A = { m => m.aX, m => m.aY, m => m.aS };

  /// <summary>
  /// The mean of each value over markers i - breite / 2 to i + breite / 2, as far as they exist.
  /// </summary>
  static double[][] Mittel(Form1 f, Func<Marker, double>[] werte, int breite)
  {
    Marker[] m = Messpunkte(f);
    // The window is |k - i| <= breite / 2, so breite 4 averages up to five markers and fewer at
    // the ends. At i = 0 only markers 0 to 2 are used.
    return werte.Select(w => m.Select((_, i) => m.Where((_, k) => Math.Abs(k - i) <= breite / 2).Average(w)).ToArray()).ToArray();
  }

  static void AssertWerte(double[][] erwartet, Form1 f, Func<Marker, double>[] werte)
  {
    for (int i = 0; i < werte.Length; i++)
      Assert.Equal(erwartet[i], Messpunkte(f).Select(werte[i]), new Genau());
  }

  class Genau : System.Collections.Generic.IEqualityComparer<double>
  {
    /// <summary>
    /// Relative tolerance of 1e-9 for |a| above 1, absolute below.
    /// </summary>
    public bool Equals(double a, double b) => Math.Abs(a - b) <= 1e-9 * Math.Max(1, Math.Abs(a));
    /// <summary>
    /// A constant hash sends every pair to Equals.
    /// </summary>
    public int GetHashCode(double a) => 0;
  }

  [Fact]
  public void Glaetten_mittelt_Geschwindigkeiten_und_auf_Wunsch_Beschleunigungen()
  {
    using Form1 f = Aufgezeichnet();
    // The expected velocities are averaged from the unsmoothed values.
    double[][] v = Mittel(f, V, 4);

    Klick(f, "bGlatt");
    AssertWerte(v, f, V);
    string tabelle = Tabelle(f);
    Assert.Equal(Feld<Pfad>(f, "derPfad").ToString(), tabelle);
    Klick(f, "bGlatt");
    // A second click gives the same table, so smoothing without cGlattA does not average the
    // averages again.
    Assert.Equal(tabelle, Tabelle(f));

    // The expected accelerations come from the current values, after velocity smoothing.
    double[][] a = Mittel(f, A, 4);
    Feld<CheckBox>(f, "cGlattA").Checked = true;
    Klick(f, "bGlatt");
    // The velocities still match the first averages, so checking cGlattA adds acceleration
    // smoothing without smoothing velocities twice.
    AssertWerte(v, f, V);
    AssertWerte(a, f, A);
  }

  [Fact]
  public void Originalwerte_verwerfen_die_Glaettung()
  {
    using Form1 f = Aufgezeichnet();
    string original = Tabelle(f);
    Feld<CheckBox>(f, "cGlattA").Checked = true;
    Klick(f, "bGlatt");
    Assert.NotEqual(original, Tabelle(f));

    // bOriginalWerte must give back the exact table from before smoothing.
    Klick(f, "bOriginalWerte");
    Assert.Equal(original, Tabelle(f));
  }

  [Fact]
  public void Reset_leert_Pfad_und_Tabelle_und_zeigt_die_erste_Seite()
  {
    using Form1 f = Aufgezeichnet();
    Klick(f, "bReset");

    Assert.Empty(Messpunkte(f));
    Assert.Equal("", Tabelle(f));
    // Reset returns to the first tab.
    Assert.Equal(0, Feld<TabControl>(f, "tabControl1").SelectedIndex);
  }

  [Fact]
  public void Groesseres_Fenster_zeichnet_in_neuer_Groesse_aber_nicht_minimiert()
  {
    using Form1 f = Aufgezeichnet();
    PictureBox picBoxDia = Feld<PictureBox>(f, "picBoxDia");
    Bitmap vorher = Feld<Bild>(f, "dasBildDia").BitMp;
    f.WindowState = FormWindowState.Minimized;
    f.Size = new Size(f.Width + 200, f.Height + 100);
    // While the form is minimised, resizing keeps the old bitmap.
    Assert.Same(vorher, Feld<Bild>(f, "dasBildDia").BitMp);

    f.WindowState = FormWindowState.Normal;
    f.Show();
    f.Size = new Size(f.Width + 200, f.Height + 100);
    Bitmap bild = Feld<Bild>(f, "dasBildDia").BitMp;
    Assert.True(bild.Width > vorher.Width && bild.Height > vorher.Height);
    // After a visible resize, the new bitmap matches the display area of picBoxDia and becomes its
    // image.
    Assert.Equal(picBoxDia.DisplayRectangle.Size, bild.Size);
    Assert.Same(bild, picBoxDia.Image);
  }

}
