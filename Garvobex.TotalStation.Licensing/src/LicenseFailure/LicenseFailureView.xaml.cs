namespace Garvobex.TotalStation.Licensing.LicenseFailure
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for LicenseFailureView.xaml
    /// </summary>
    public partial class LicenseFailureView : Window
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseFailureView" /> class.
        /// </summary>
        public LicenseFailureView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the view model
        /// </summary>
        public LicenseFailureViewModel ViewModel
        {
            get
            {
                // Reads back through DataContext, so this returns null when the data context holds
                // anything other than a LicenseFailureViewModel, including a value set directly
                // rather than through this property.
                return this.DataContext as LicenseFailureViewModel;
            }
            set
            {
                // Storing the view model as DataContext lets the XAML bindings resolve against it.
                this.DataContext = value;
            }
        }
    }
}
