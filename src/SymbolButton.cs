/*
 * A button that records a double-click in a settable flag, which the symbols dialog reads and then
 * resets.
 */
using System.Windows.Controls;

namespace NotebookUI
{
    internal class SymbolButton : Button
    {
        public bool DoubleClicked { get; set; }

        protected override void OnMouseDoubleClick(System.Windows.Input.MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            this.DoubleClicked = true;
        }
    }
}
