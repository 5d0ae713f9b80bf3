/*
 * Edits add-in settings in a window: a trace level picked from the names of the TracerLevel
 * values, and an images folder path. The constructor fills the trace-level list, then copies any
 * stored values into the fields. Saving writes both fields back, serializes the configuration and
 * closes; cancel closes without saving.
 */
using System;
using System.Linq;
using System.Windows;
using MetaVideoEditorEvolved.Helper;

namespace ReaderMediaBrowser
{
    /// <summary>
    /// Logique d'interaction pour Option.xaml
    /// </summary>
    public partial class Option : Window
    {
        /// <summary>
        /// May be null; buttonSave_Click then creates a new instance before saving.
        /// </summary>
        private ConfigurationAddIn configurationAddIn;

        public Option(ConfigurationAddIn configurationAddIn)
        {
            this.configurationAddIn = configurationAddIn;

            // Initialize GUI ============================

            InitializeComponent();

            // Items are enum member names, so the trace level is kept as text rather than a
            // number.
            this.comboBoxTraceLevel.ItemsSource = Enum.GetNames(typeof (TracerLevel)).ToList();

            // Set actual value in GUI
            if (this.configurationAddIn != null)
            {
                this.PathImagesByName.Text = this.configurationAddIn.PathImagesByName;

                this.comboBoxTraceLevel.Text = this.configurationAddIn.TraceLevel;
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            if (this.configurationAddIn == null)
            {
                // Lets the window save even when it was opened without existing settings.
                this.configurationAddIn = new ConfigurationAddIn();
            }

            this.configurationAddIn.TraceLevel = this.comboBoxTraceLevel.Text;
            this.configurationAddIn.PathImagesByName = this.PathImagesByName.Text;

            // save modification
            ConfigurationManager.Serialize(this.configurationAddIn);

            // close window
            Close();
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // close window
            Close();
        }

        private void buttonBrowse_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new System.Windows.Forms.FolderBrowserDialog();

            var result = dlg.ShowDialog();

            // The path box changes only when the user confirms with OK.
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                this.PathImagesByName.Text = dlg.SelectedPath;
            }
        }
    }
}
