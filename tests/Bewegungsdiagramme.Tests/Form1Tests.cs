namespace Bewegungsdiagramme.Tests;

using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;


/// <summary>
/// Drives Form1 through its designer-made controls: their protected On... methods raise the same
/// events that Windows Forms raises for the mouse and the timer.
/// </summary>
public class Form1Tests
{
  const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

  static T Feld<T>(Form1 f, string name) => (T)typeof(Form1).GetField(name, Privat).GetValue(f);

  static void Ausloesen(object quelle, string methode, EventArgs e) =>
    quelle.GetType().GetMethod(methode, Privat, null, new[] { e.GetType() }, null).Invoke(quelle, new object[] { e });

  static void Maus(Form1 f, string methode, int x, int y) =>
    Ausloesen(Feld<PictureBox>(f, "picBox"), methode, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

  static void Tick(Form1 f) => Ausloesen(Feld<Timer>(f, "timer1"), "OnTick", EventArgs.Empty);

  static string[] Zeilen(Form1 f) =>
    Feld<TextBox>(f, "tBox").Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

  [Fact]
  public void Aufzeichnung_fuellt_Wertetabelle_und_zeigt_Diagramme()
  {
    using Form1 f = new();
    Maus(f, "OnMouseMove", 100, 200);
    Maus(f, "OnMouseDown", 100, 200);
    Maus(f, "OnMouseMove", 110, 190);
    Tick(f);
    Maus(f, "OnMouseMove", 130, 230);
    Tick(f);
    Maus(f, "OnMouseUp", 130, 230);

    string[] zeilen = Zeilen(f);
    Assert.Equal("t \t x \t y \t s \t vx \t vy \t vs \t ax \t ay \t as", zeilen[0]);
    Assert.Equal(4, zeilen.Length);
    Assert.Equal(new[] { "0", "0" }, new[] { zeilen[1].Split('\t')[1], zeilen[1].Split('\t')[2] });
    Assert.Equal(new[] { "10", "10" }, new[] { zeilen[2].Split('\t')[1], zeilen[2].Split('\t')[2] });
    Assert.Equal(new[] { "30", "-30" }, new[] { zeilen[3].Split('\t')[1], zeilen[3].Split('\t')[2] });
    Assert.Equal(2, Feld<TabControl>(f, "tabControl1").SelectedIndex);
  }
}
