/*
 * Runs a symbol-picker window that passes a chosen character to a native insert function. Each
 * time it is shown, it rebuilds its tabs of character buttons and re-translates its captions.
 * Clicking a symbol stores it and enables Insert, while a double-click inserts it at once. Closing
 * only hides the window, so the same instance is reused.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Windows.Media;
using static LocalizationWrapper.LocalizerWrapper;
using static NotebookUI.StringTranslator;

namespace NotebookUI
{
    /// <summary>
    /// Interaction logic for SymbolsDialog.xaml
    /// </summary>
    public partial class SymbolsDialog : Window
    {
        private const string DLL_NAME = "NotebookUIWrapper-vc141-mt-x86.dll";
        /// <summary>
        /// Native receiver of the chosen symbol, passed as a UTF-16 string using cdecl.
        /// </summary>
        [DllImport(DLL_NAME, EntryPoint = "OnInsertActionReceived", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        private static extern void OnInsertActionReceived([MarshalAs(UnmanagedType.LPWStr)] string arguments);

        /// <summary>
        /// Holds the last clicked symbol and keeps it after an insert or a tab change.
        /// </summary>
        private string _symbolToInsert = "";

        public SymbolsDialog()
        {
            InitializeComponent();
        }

        private void DoneButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Cancelling the close keeps the window alive for later shows, matching Done.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Disabling Insert after sending stops the same symbol from being sent again until another
        /// button is clicked.
        /// </summary>
        private void InsertButton_Click(object sender, RoutedEventArgs e)
        {
            OnInsertActionReceived(_symbolToInsert);
            var sendingButton = sender as Button;
            if (sendingButton != null && sendingButton.Name == "InsertButton")
            {
                sendingButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Fires on hide as well, so it returns early then; clearing stops tabs from piling up on
        /// repeated shows.
        /// </summary>
        private void VisibleChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!this.IsVisible) return;
            this.AllTabs.Items.Clear();
            // Each key is a short sample shown as the tab header, and each value lists the
            // characters that become that tab's buttons.
            var symbols = new Dictionary<string, string>
                {
                    { "±≦∞", "∞+−×÷Ʃ∏∐π±∓¼½¾√∛∜℉℃=≠≟≅≈≭≤≥≦≧≨≩≮≯≰≱≡≢≪≫°∟∠∢∡⊾∥∦∝∆∇" },
                    { "∴∀∃", "∀∃∄∈∋∉∌∴∵∨∧⇒∎¬" },
                    { "⊄∩⊂", "∅⊂⊃⊄⊅⊆⊇⊈⊉⊊⊋∪∩ℇℵ∁" },
                    { "∫∮", "∫∬∭∮∯∰∱∲∳∂" },
                    { "αβγ", "αβγδεζηθικλμνξοπρςστυφχψωΑΒΓΔΕΖΗΘΙΚΛΝΞΟΠΡΣΤΥΦΧΨΩ" }
                };
            foreach (var symbolSet in symbols)
            {
                var tab = new TabItem();
                var scrollViewer = new ScrollViewer();
                var wrapPanel = new WrapPanel();

                this.AllTabs.Items.Add(tab);
                tab.Content = scrollViewer;
                scrollViewer.Content = wrapPanel;
                var symbolSequence = symbolSet.Value;
                // Each char becomes one button, and every listed symbol fits in a single UTF-16
                // unit.
                for (int i = 0; i < symbolSequence.Length; ++i)
                {
                    char symbol = symbolSequence[i];
                    var symbolButton = new SymbolButton();
                    symbolButton.FontSize += 6;
                    symbolButton.Content = symbol;
                    symbolButton.Width = 32;
                    var brushConverter = new BrushConverter();
                    // The same brush for background and border, with zero thickness, blends the
                    // buttons into the panel.
                    var themeBackgroundColor = (Brush)brushConverter.ConvertFrom("#FFF9F9F9");
                    symbolButton.Background = themeBackgroundColor;
                    symbolButton.BorderBrush = themeBackgroundColor;
                    symbolButton.BorderThickness = new Thickness(0);
                    symbolButton.Click += SymbolButtonHandler;
                    wrapPanel.Children.Add(symbolButton);
                }
                var tabHeader = new TextBlock();
                tabHeader.Text = symbolSet.Key;
                tabHeader.FontSize += 4;
                tab.Header = tabHeader;
                tab.MouseLeftButtonUp += groupTab_MouseLeftButtonUp;
            }
            // The freshly built buttons carry no selection, so Insert starts disabled.
            this.AllTabs.SelectedIndex = 0;
            this.InsertButton.IsEnabled = false;
            this.InsertButton.Content = GetTranslatedString("Insert");
            this.DoneButton.Content = GetTranslatedString("Done");
            this.Title = GetTranslatedString("Insert Symbols");
        }

        private void SymbolButtonHandler(object sender, RoutedEventArgs e)
        {
            var button = sender as SymbolButton;
            if (button != null)
            {
                this._symbolToInsert = button.Content.ToString();
                this.InsertButton.IsEnabled = true;
                // The button sets this flag on the second press, so the Click on release inserts
                // directly and then clears both the flag and Insert.
                if (button.DoubleClicked)
                {
                    OnInsertActionReceived(this._symbolToInsert);
                    this.InsertButton.IsEnabled = false;
                    button.DoubleClicked = false;
                }
            }
        }

        /// <summary>
        /// Switching tabs disables Insert, though the earlier symbol stays stored.
        /// </summary>
        private void groupTab_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            (sender as TabItem).Focus();
            InsertButton.IsEnabled = false;
        }
    }
}
