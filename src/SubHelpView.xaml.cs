/*
 * Code-behind for a help user control; the constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace CertifSpec
{
    public partial class SubHelpView : UserControl
    {
        public SubHelpView()
        {
            InitializeComponent();
        }
    }
}
