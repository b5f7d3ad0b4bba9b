/*
 * Builds a list of interface languages and stores the chosen one's culture name in the user
 * settings. The constructor fills the combo box from GetAvailableLanguages and preselects the
 * entry matching the saved identifier. OnOkClick writes the selected culture's Name back and
 * saves; Cancel leaves the settings untouched.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Common.Dialogs
{
    /// <summary>
    /// Lets the user pick the user interface language. The choice is saved to
    /// Settings.LanguageIdentifier, which ApplicationStarter reads, so it applies from the next
    /// start.
    /// </summary>
    public partial class SelectLanguageDialog : Form
    {
        public SelectLanguageDialog()
        {
            InitializeComponent();
            Text = Resources.SELECT_LANGUAGE;
            labelRestart.Text = Resources.LANGUAGE_APPLIES_AFTER_RESTART;
            buttonCancel.Text = Resources.CANCEL;

            // Items stay CultureInfo objects, which OnOkClick casts back, while the list shows
            // each language's own name.
            comboBoxLanguage.DisplayMember = nameof(CultureInfo.NativeName);
            foreach (CultureInfo culture in GetAvailableLanguages())
            {
                comboBoxLanguage.Items.Add(culture);
            }

            // Case-insensitive match on Name, so a saved "SV" still selects sv; with no match the
            // first item is used.
            CultureInfo current = comboBoxLanguage.Items.Cast<CultureInfo>()
                .FirstOrDefault(c => string.Equals(c.Name, Settings.Default.LanguageIdentifier, StringComparison.OrdinalIgnoreCase));
            // Items[0] always exists because English is yielded first, so this never indexes an
            // empty list.
            comboBoxLanguage.SelectedItem = current ?? comboBoxLanguage.Items[0];
        }

        /// <summary>
        /// English is built in; any other language is available when its satellite resource
        /// assembly lies in a culture-named folder beside this assembly, e.g. sv\.
        /// </summary>
        private static IEnumerable<CultureInfo> GetAvailableLanguages()
        {
            yield return CultureInfo.GetCultureInfo("en");

            var assembly = typeof(SelectLanguageDialog).Assembly;
            string folder = Path.GetDirectoryName(assembly.Location);
            string satelliteFileName = assembly.GetName().Name + ".resources.dll";
            // Without a usable folder only English is offered.
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                yield break;
            }

            // Ordinal, case-insensitive sorting gives a stable order by folder name, e.g. de
            // before sv.
            foreach (string cultureFolder in Directory.GetDirectories(folder).OrderBy(d => d, StringComparer.OrdinalIgnoreCase))
            {
                if (!File.Exists(Path.Combine(cultureFolder, satelliteFileName)))
                {
                    continue;
                }

                CultureInfo culture;
                try
                {
                    // Folders whose names are not cultures throw and are skipped.
                    culture = CultureInfo.GetCultureInfo(Path.GetFileName(cultureFolder));
                }
                catch (CultureNotFoundException)
                {
                    continue;
                }

                // Skips only a plain "en" folder, which would duplicate the built-in entry; an
                // en-US folder is still listed.
                if (culture.Name != "en")
                {
                    yield return culture;
                }
            }
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            var culture = (CultureInfo)comboBoxLanguage.SelectedItem;
            // Stores the culture name, e.g. "sv", which the constructor matches on the next
            // opening.
            Settings.Default.LanguageIdentifier = culture.Name;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
