/*
 * The static constructor points ServiceLocator at SimpleIoc and registers the data service and
 * MainViewModel. Main, bound as the window's DataContext, resolves through that container.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using CertifSpec.Model;

namespace CertifSpec.ViewModel
{
    public class ViewModelLocator
    {
        static ViewModelLocator()
        {
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<IDataService, DataService>();
            SimpleIoc.Default.Register<MainViewModel>();
        }

        public MainViewModel Main
        {
            get { return ServiceLocator.Current.GetInstance<MainViewModel>(); }
        }

        public static void Cleanup()
        {
        }
    }
}
