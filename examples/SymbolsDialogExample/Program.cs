using System;
using NotebookUI;

namespace SymbolsDialogExample
{
    /// <summary>
    /// Plays the notebook host's part: creates the Insert Symbols dialog and shows it. Done, or
    /// closing the window, hides the dialog, which ends ShowDialog and so the example.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var dialog = new SymbolsDialog();
            dialog.ShowDialog();
        }
    }
}
