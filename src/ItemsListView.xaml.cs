/*
 * Code-behind that only loads the list XAML, whose bindings reach MainViewModel through the
 * inherited DataContext.
 */
using System.Windows.Controls;

namespace CertifSpec
{
    /// <summary>
    /// Interaction logic for ItemsListView.xaml
    /// </summary>
    public partial class ItemsListView : UserControl
    {
        public ItemsListView()
        {
            InitializeComponent();
        }




    }
}
