/*
 * Records the mouse path dragged over picBox and shows it as a value table and as diagrams.
 * Between MouseDown and MouseUp, timer1 adds the latest MouseMove position to a new Pfad every
 * numZeit milliseconds. Stopping derives path length, velocities and accelerations, fills tBox and
 * redraws the diagrams.
 */
using System;
using System.Windows.Forms;
using IOTools;

namespace Bewegungsdiagramme;
public partial class Form1 : Form
{

  Pfad derPfad = new Pfad();
  bool AufzeichnungLaeuft;
  int MomentanX, MomentanY;

  Bild dasBildDia = new Bild();

  public Form1()
  {
    InitializeComponent();

    // The cells in DiagZeichner reach up to 3.2, just below the 3.25 passed here.
    dasBildDia.Initialisiere(picBoxDia, 0, 0, 3.25, 3.25);
    dasBildDia.S.FlipY = true;

  }

  private void bReset_Click(object sender, EventArgs e)
  {
    derPfad.Clear();
    tBox.Clear();
    tabControl1.SelectedIndex = 0;
  }

  private void picBox_MouseDown(object sender, MouseEventArgs e)
  {
    derPfad = new Pfad(DateTime.Now, e.X, e.Y);
    // The first marker uses the position from the last MouseMove, not e.X and e.Y.
    derPfad.Add(MomentanX, MomentanY);
    AufzeichnungLaeuft = true;
    timer1.Interval = (int)numZeit.Value;
    timer1.Enabled = true;
  }

  private void picBox_MouseUp(object sender, MouseEventArgs e)
  {
    AufzeichnungStoppen();
  }

  public void AufzeichnungStoppen()
  {
    AufzeichnungLaeuft = false;
    timer1.Enabled = false;

    derPfad.Durchrechnen();
    tBox.Text = derPfad.ToString();

    DiagZeichner.Zeichne(derPfad, dasBildDia);
    tabControl1.SelectedIndex = 2;
  }

  private void timer1_Tick(object sender, EventArgs e)
  {
    // Recording also stops on its own once more than 1000 markers exist.
    if (derPfad.Messpunkte.Count > 1000)
    {
      AufzeichnungStoppen(); //Fail-Save
      return;
    }

    derPfad.Add(MomentanX, MomentanY);
  }

  private void picBox_MouseMove(object sender, MouseEventArgs e)
  {
    MomentanX = e.X;
    MomentanY = e.Y;
  }

  private void bGlatt_Click(object sender, EventArgs e)
  {
    // Velocities are first recomputed from the unchanged positions, so repeated clicks smooth raw
    // values again. Accelerations then come from the smoothed velocities.
    derPfad.DurchrechnenSV();
    derPfad.GlaettenV((int)numBreite.Value);
    derPfad.DurchrechnenA();
    if (cGlattA.Checked)
    {
      derPfad.GlaettenA((int)numBreite.Value);
    }
    tBox.Text = derPfad.ToString();

    DiagZeichner.Zeichne(derPfad, dasBildDia);


  }

  private void Form1_Resize(object sender, EventArgs e)
  {
    if (this.WindowState != FormWindowState.Minimized && picBoxDia.Height > 50 && picBoxDia.Width > 50)
    {
      dasBildDia.Initialisiere(picBoxDia, 0, 0, 3.25, 3.25);
      dasBildDia.S.FlipY = true;
      DiagZeichner.Zeichne(derPfad, dasBildDia);
    }
  }



  private void bOriginalWerte_Click(object sender, EventArgs e)
  {
    // Recomputing from positions discards any smoothing, since smoothing changed only velocities
    // and accelerations.
    derPfad.Durchrechnen();
    tBox.Text = derPfad.ToString();

    DiagZeichner.Zeichne(derPfad, dasBildDia);
  }
}
