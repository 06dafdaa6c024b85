/*
 * Initializes MVVM Light's DispatcherHelper once, in the static constructor, before the
 * application object exists.
 */
using System.Windows;
using GalaSoft.MvvmLight.Threading;

namespace CertifSpec
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        static App()
        {
            DispatcherHelper.Initialize();
        }
    }

}
