namespace App.Controls
{
    using System;

    /// <summary>
    /// The program's start, as the Visual Basic application model has it: My.Application runs and
    /// creates the main window (Reports2.MainForm) in OnCreateMainForm.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            MyServices.Application.Run(args);
        }
    }
}
