/*
 * Code-behind that only loads the window XAML, whose DataContext is the Locator resource's Main
 * and which hosts ItemsListView.
 */
using System.Windows.Controls;
using CertifSpec.Model;
using CertifSpec.ViewModel;
using Microsoft.Win32;
using System.Windows;

namespace CertifSpec
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

    }
}
