/*
 * Opens the updater window in the language stored in the updater config, or a default set by
 * Globals.defaultRussian, and lets the user switch between Russian and English.
 */
using System.Windows;

namespace GameUpdater
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            // Apply the saved language; nothing is written at start
            string language = IniFiles.GetValue("L2Updater", "Language", Globals.defaultRussian ? "Russian" : "English", IniFiles.GetUpdaterConfigName());
            if (language == "Russian")
                UILanguage.SetRUS(false);
            else
                UILanguage.SetENG(false);

            // InitializeComponent has to come first, because ApplyLanguage sets labels and buttons
            // that it creates.
            InitializeComponent();
            ApplyLanguage();
        }

        //captions and language buttons from the current language
        private void ApplyLanguage()
        {
            fileProgressLabel.Text = UILanguage.GetVariable(10);
            totalProgressLabel.Text = UILanguage.GetVariable(11);
            // Each switch button is tied to the other language, so the Russian button shows while
            // English is active and the reverse.
            rusButton.Visibility = UILanguage.isEngUI();
            engButton.Visibility = UILanguage.isRusUI();
        }

        private void rusButton_Click(object sender, RoutedEventArgs e)
        {
            // Passing true writes the choice to updater.ini, as the tests check, so it is used at
            // the next start.
            UILanguage.SetRUS(true);
            ApplyLanguage();
        }

        private void engButton_Click(object sender, RoutedEventArgs e)
        {
            UILanguage.SetENG(true);
            ApplyLanguage();
        }
    }
}
