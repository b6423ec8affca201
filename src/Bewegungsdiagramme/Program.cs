namespace Bewegungsdiagramme;

using System;
using System.Windows.Forms;


static class Program
{
  /// <summary>
  ///  The main entry point for the application.
  /// </summary>
  [STAThread]
  static void Main()
  {
    // To customize application configuration such as set high DPI settings or default font,
    // see https://aka.ms/applicationconfiguration.
    ApplicationConfiguration.Initialize();
    // Runs Form1 on the STA thread until the window is closed.
    Application.Run(new Form1());
  }
}
