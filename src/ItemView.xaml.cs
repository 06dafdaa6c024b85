/*
 * WPF user control code-behind whose constructor only loads the layout declared in its XAML.
 */
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace CertifSpec
{
    /// <summary>
    /// Interaction logic for ItemView.xaml
    /// </summary>
    public partial class ItemView : UserControl
    {
        public ItemView()
        {
            // Builds the elements declared in markup; without this call the control stays empty.
            InitializeComponent();            
        }
    }
}
