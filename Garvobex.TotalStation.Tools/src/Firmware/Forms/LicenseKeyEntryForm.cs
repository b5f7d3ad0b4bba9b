/*
 * Lets the user open a key file, parses it with the supplied function, lists the keys found and
 * hands back the string of the selected key after OK. Browsing refills the list and preselects a
 * key equal to the hint; OK is enabled only while a key is selected.
 */
using System;
using System.Windows.Forms;
using Garvobex.TotalStation.Tools.Firmware.Logic;
using Garvobex.TotalStation.Tools.Properties;

namespace Garvobex.TotalStation.Tools.Firmware.Forms
{
    /// <summary>
    /// Lets the user open a licence key file (*.mkl), lists the keys the parser finds in it, and
    /// returns the key the user picks. A key equal to the hint is preselected.
    /// </summary>
    public partial class LicenseKeyEntryForm : Form
    {
        private readonly string _licenseKeyHint;
        private readonly Func<string, LicenseKey[]> _parseLicenseFile;

        /// <summary>
        /// parseLicenseFile gets the chosen path and returns its keys; any exception it throws is
        /// shown in a message box.
        /// </summary>
        public LicenseKeyEntryForm(string licenseKeyHint, Func<string, LicenseKey[]> parseLicenseFile)
        {
            _licenseKeyHint = licenseKeyHint;
            _parseLicenseFile = parseLicenseFile;
            InitializeComponent();
            Text = Resources.INSTALL_LICENSE_KEY;
            labelFile.Text = Resources.FILE + ":";
            buttonBrowse.Text = Resources.BROWSE + "...";
            buttonCancel.Text = Resources.CANCEL;
            // OK stays disabled until a key is selected in the list.
            buttonOk.Enabled = false;
        }

        /// <summary>
        /// The key of the chosen entry; read it after OK.
        /// </summary>
        public string LicenseKey
        {
            get
            {
                var licenseKey = listBoxKeys.SelectedItem as LicenseKey;
                // Null when nothing is selected, for example after a failed parse left the list
                // empty.
                return licenseKey == null ? null : licenseKey.Key;
            }
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                openFileDialog.CheckFileExists = true;
                openFileDialog.Filter = $"License key files (*.mkl)|*.mkl|{Resources.ALL_FILES} (*.*)|*.*";
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                textBoxFile.Text = openFileDialog.FileName;
                // Keys from an earlier file are dropped before parsing, so a failed parse leaves
                // the list empty.
                listBoxKeys.Items.Clear();

                LicenseKey[] licenseKeys;
                try
                {
                    licenseKeys = _parseLicenseFile(openFileDialog.FileName);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, Resources.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                foreach (LicenseKey licenseKey in licenseKeys)
                {
                    listBoxKeys.Items.Add(licenseKey);
                    // If several keys equal the hint, the last one stays selected. Setting
                    // SelectedItem raises SelectedIndexChanged, which enables OK.
                    if (licenseKey.Key == _licenseKeyHint)
                    {
                        listBoxKeys.SelectedItem = licenseKey;
                    }
                }
            }
        }

        private void OnSelectedKeyChanged(object sender, EventArgs e)
        {
            buttonOk.Enabled = listBoxKeys.SelectedItem != null;
        }
    }
}
