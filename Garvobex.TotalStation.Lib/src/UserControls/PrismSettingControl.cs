using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Garvobex.TotalStation.Lib.Common;
using Garvobex.TotalStation.Lib.GeoCom;
using Garvobex.TotalStation.Lib.UserControls.Utils;

namespace Garvobex.TotalStation.Lib.UserControls
{
    /// <summary>
    /// Picks the prism for one measuring task: a caption, the list of prism types and, for a user
    /// defined prism, its constant in millimetres. The list holds every prism type, or only the
    /// RCS approved ones, and the standard round prism only when IncludeRoundPrism is set.
    /// </summary>
    public partial class PrismSettingControl : UserControl
    {
        private const double MillimetresPerMetre = 1000.0;

        private PrismSettings _prismSettings = new PrismSettings();
        private bool _includeRoundPrism = true;
        private bool _showOnlyRCSApprovedPrisms;

        public PrismSettingControl()
        {
            InitializeComponent();
            FillPrismTypes();
            ShowPrismSettings();
        }

        public string Description
        {
            get { return labelDescription.Text; }
            set { labelDescription.Text = value; }
        }

        public bool IncludeRoundPrism
        {
            get { return _includeRoundPrism; }
            set
            {
                _includeRoundPrism = value;
                FillPrismTypes();
            }
        }

        public bool ShowOnlyRCSApprovedPrisms
        {
            get { return _showOnlyRCSApprovedPrisms; }
            set
            {
                _showOnlyRCSApprovedPrisms = value;
                FillPrismTypes();
            }
        }

        /// <summary>
        /// Gets a new PrismSettings with the chosen type and, for a user defined prism with a valid
        /// constant, the constant typed in. A type that is not in the list stays as it was set.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PrismSettings SelectedPrismSettings
        {
            get
            {
                var prismSettings = _prismSettings.Copy();
                var selectedItem = comboBoxPrismType.SelectedItem as ComboBoxItem<BAP_PRISMTYPE>;
                if (selectedItem != null)
                {
                    prismSettings.PrismType = selectedItem.Value;
                }
                double constantInMillimetres;
                if (prismSettings.PrismType.IsUserDefined() && TryParseConstant(out constantInMillimetres))
                {
                    prismSettings.UserPrismConstantInMeter = constantInMillimetres / MillimetresPerMetre;
                }
                return prismSettings;
            }
            set
            {
                _prismSettings = value.Copy();
                ShowPrismSettings();
            }
        }

        /// <summary>
        /// False only when a user defined prism is chosen and its constant is not a number; the
        /// box then shows the error.
        /// </summary>
        public bool PrismConstantIsValid
        {
            get { return CheckConstant(); }
        }

        private bool CheckConstant()
        {
            double constantInMillimetres;
            var isValid = !SelectedPrismSettings.PrismType.IsUserDefined() || TryParseConstant(out constantInMillimetres);
            errorProvider.SetError(textBoxConstant, isValid ? string.Empty : Properties.Resources.INVALID_NUMBER);
            return isValid;
        }

        /// <summary>
        /// Both '.' and ',' are taken as the decimal separator.
        /// </summary>
        private bool TryParseConstant(out double constantInMillimetres)
        {
            return double.TryParse(textBoxConstant.Text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out constantInMillimetres);
        }

        private void FillPrismTypes()
        {
            IEnumerable<PrismTypeInfo> prismTypeInfos = _showOnlyRCSApprovedPrisms ? PrismTypeInfo.RCSApprovedPrisms : PrismTypeInfo.All;
            if (!_includeRoundPrism)
            {
                prismTypeInfos = prismTypeInfos.Where(x => x.PrismType != BAP_PRISMTYPE.BAP_PRISM_ROUND);
            }

            comboBoxPrismType.Items.Clear();
            foreach (var prismTypeInfo in prismTypeInfos)
            {
                comboBoxPrismType.Items.Add(new ComboBoxItem<BAP_PRISMTYPE>(prismTypeInfo.Description, prismTypeInfo.PrismType));
            }
            SelectPrismType();
        }

        private void ShowPrismSettings()
        {
            textBoxConstant.Text = (_prismSettings.UserPrismConstantInMeter * MillimetresPerMetre).ToString(CultureInfo.InvariantCulture);
            SelectPrismType();
        }

        private void SelectPrismType()
        {
            comboBoxPrismType.SelectedItem = comboBoxPrismType.Items.Cast<ComboBoxItem<BAP_PRISMTYPE>>()
                .FirstOrDefault(x => x.Value == _prismSettings.PrismType);
            EnableConstant();
        }

        private void EnableConstant()
        {
            var isUserDefined = SelectedPrismSettings.PrismType.IsUserDefined();
            textBoxConstant.Enabled = isUserDefined;
            if (!isUserDefined)
            {
                errorProvider.SetError(textBoxConstant, string.Empty);
            }
        }

        private void OnPrismTypeSelectedIndexChanged(object sender, EventArgs e)
        {
            EnableConstant();
        }

        private void OnConstantValidating(object sender, CancelEventArgs e)
        {
            // Only shows the error; leaving the box is never blocked.
            CheckConstant();
        }
    }
}
