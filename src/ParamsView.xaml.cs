/*
 * Code-behind that only loads the settings XAML, which binds to ParamsViewModel.
 */
using System.Windows.Controls;

namespace CertifSpec
{
    /// <summary>
    /// Interaction logic for ParamsView.xaml
    /// </summary>
    public partial class ParamsView : UserControl
    {
        public ParamsView()
        {
            InitializeComponent();
        }
    }
}
