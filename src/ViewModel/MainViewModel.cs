/*
 * Backs the certificate list screen: it holds the records shown in the grid, the record being
 * edited in Dipl and the search text, and exposes the commands the view binds to. Each handler
 * calls IDataService for storage, then refills the bound collection or replaces Dipl so the view
 * refreshes through change notifications. An Id of 0 in Dipl marks an unsaved record, and that
 * value decides whether Save creates or updates and whether New and Delete are enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using CertifSpec.Model;
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using CertifSpec.MessageInfrastructure;
using System.Windows.Input;

namespace CertifSpec.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        #region privat fields
        IDataService _serviceProxy;
        ObservableCollection<Certificate> _Certificates;
        ViewModelBase _currentViewModel;
        Certificate _Dipl;
        String _CertificateFio;

        #endregion
        #region public properties
        /// <summary>
        /// Handlers clear and refill this same instance, so in the code shown the setter runs only
        /// from the constructor.
        /// </summary>
        public ObservableCollection<Certificate> Certificates
        {
            get { return _Certificates; }
            set
            {

                _Certificates = value;
                RaisePropertyChanged("Certificates");
            }
        }

        /// <summary>
        /// Replacing the whole record from New, Save, Delete or the messenger notifies the view.
        /// Edits to its fields do not pass through this setter.
        /// </summary>
        public Certificate Dipl
        {
            get { return _Dipl; }
            set
            {
                _Dipl = value;
                RaisePropertyChanged("Dipl");
            }
        }

        public string CertificateFio
        {
            get { return _CertificateFio; }
            set
            {
                _CertificateFio = value;
                RaisePropertyChanged("CertificateFio");
            }
        }
        #endregion
        #region public Commands
        //get all data
        public RelayCommand ReadAllCommand { get; set; }

        // Save certificate command
        public RelayCommand<Certificate> SaveCommand { get; set; }

        // Delete certificate command
        public RelayCommand<Certificate> DeleteCommand { get; set; }

        // New certificate command
        public RelayCommand NewCommand { get; set; }

        // Search certificates by full name
        public RelayCommand SearchCommand { get; set; }

        // Send certificate command
        public RelayCommand<Certificate> SendCertificateCommand { get; set; }

        #region Команды меню 
        public RelayCommand HelpCommand { get; set; }

        public RelayCommand ParamsCommand { get; set; }

        public RelayCommand PrintCommand { get; set; }

        public RelayCommand CheckCommand { get; set; }
        #endregion

        public ICommand TabSelectionChangedCommand { get; set; }

        #endregion
        /// <summary>
        /// SimpleIoc supplies IDataService from the locator registration. Dipl must exist before
        /// the command predicates run, and before ReceiveCertificate, which returns early on null.
        /// </summary>
        public MainViewModel(IDataService servPxy)
        {
            _serviceProxy = servPxy;
            Certificates = new ObservableCollection<Certificate>();
            Dipl = new Certificate();
            Dipl.F3 = DateTime.Now;

            ReadAllCommand = new RelayCommand(GetCertificates);
            SaveCommand = new RelayCommand<Certificate>(SaveCertificate, CanSaveCertificate);
            DeleteCommand = new RelayCommand<Certificate>(DeleteCertificate, CanDeleteCertificate);
            NewCommand = new RelayCommand(NewCertificate, CanNewCertificate);
            SearchCommand = new RelayCommand(SearchCertificate);

            HelpCommand = new RelayCommand(Help);
            ParamsCommand = new RelayCommand(Params);
            PrintCommand = new RelayCommand(Print);
            CheckCommand = new RelayCommand(Check);

            SendCertificateCommand = new RelayCommand<Certificate>(SendCertificate);
            ReceiveCertificate();

        }

        /// <summary>
        /// Ignores the argument and checks the edited record instead, so Save stays disabled until
        /// both F1 and F4 are non-empty.
        /// </summary>
        private bool CanSaveCertificate(Certificate arg)
        {
            return !String.IsNullOrEmpty(Dipl.F1) && !String.IsNullOrEmpty(Dipl.F4);
        }

        /// <summary>
        /// Enabled only while Dipl has a nonzero Id. New builds a certificate without setting Id,
        /// and Delete uses the same test.
        /// </summary>
        private bool CanNewCertificate()
        {
            return (Dipl.Id == 0 ? false : true);
        }

        /// <summary>
        /// Carries F2, F3 and F5 to F9 over into a fresh record and leaves Id, F1 and F4 unset, so
        /// the next entry starts with those values filled in.
        /// </summary>
        private void NewCertificate()
        {
            var dt = Dipl.F3;
            var f2 = Dipl.F2;
            var f5 = Dipl.F5;
            var f6 = Dipl.F6;
            var f7 = Dipl.F7;
            var f8 = Dipl.F8;
            var f9 = Dipl.F9;

            Dipl = new Certificate
            {
                F2 = f2,
                F3 = dt,
                F5 = f5,
                F6 = f6,
                F7 = f7,
                F8 = f8,
                F9 = f9,
            };
        }

        private bool CanDeleteCertificate(Certificate arg)
        {
            return (Dipl.Id == 0 ? false : true);
        }

        /// <summary>
        /// Returns on No. The store is called only for a record that has an Id, and the form is
        /// reset in either case.
        /// </summary>
        private void DeleteCertificate(Certificate obj)
        {
            MessageBoxResult result = MessageBox.Show("Удалить?", "Потверждение",
                 MessageBoxButton.YesNo,
                 MessageBoxImage.Question);

            if (result == MessageBoxResult.No) return;

            if (obj.Id != 0)
            {
                _serviceProxy.DeleteCertificate(obj);
                Certificates.Remove(Dipl);
            }
            NewCertificate();
        }

        public ViewModelBase CurrentViewModel
        {
            get { return _currentViewModel; }
            set
            {
                if (_currentViewModel == value) return;
                _currentViewModel = value;
                RaisePropertyChanged("CurrentViewModel");
            }
        }

        /// <summary>
        /// Shows the wait cursor during the load and clears the list first, so loading twice
        /// doesn't duplicate rows.
        /// </summary>
        private void GetCertificates()
        {
            using (new WpfWaitCursor())
            {
                Certificates.Clear();
                var certificates = _serviceProxy.GetCertificates();
                foreach (Certificate item in certificates)
                {
                    Certificates.Add(item);
                }
            }
        }

        /// <summary>
        /// With Id 0, CreateCertificate returns the new key, which is written back into the record,
        /// and a nonzero key adds Dipl to the grid. Otherwise the record is updated. The form is
        /// reset afterwards either way.
        /// </summary>
        private void SaveCertificate(Certificate dpl)
        {
            if (dpl.Id == 0)
            {
                dpl.Id = _serviceProxy.CreateCertificate(dpl);
                if (dpl.Id != 0)
                {
                    Certificates.Add(Dipl);
                }
            }
            else
            {
                _serviceProxy.UpdateCertificate(dpl);
            }
            NewCertificate();
            RaisePropertyChanged("Dipl");
        }

        /// <summary>
        /// Reloads all records and keeps those whose F4 starts with the filter. StartsWith is
        /// case-sensitive. A null filter becomes an empty string, which every string starts with,
        /// so an empty box lists everything. For example, "ab" keeps "abc" and drops "xab".
        /// </summary>
        private void SearchCertificate()
        {
            Certificates.Clear();
            var datas = _serviceProxy.GetCertificates().Where(e => e.F4.StartsWith(CertificateFio ?? String.Empty));
            foreach (Certificate item in datas)
            {
                Certificates.Add(item);
            }
        }
        /// <summary>
        /// Null is ignored. Because this instance is also registered for the message, sending a
        /// certificate makes it the edited record.
        /// </summary>
        private void SendCertificate(Certificate dpl)
        {
            if (dpl == null) return;
            Messenger.Default.Send<CertifMessageCommunicator>(new CertifMessageCommunicator() { Dpl = dpl });
        }
        /// <summary>
        /// Called once from the constructor. Every CertifMessageCommunicator received afterwards
        /// replaces Dipl.
        /// </summary>
        private void ReceiveCertificate()
        {
            if (Dipl == null) return;
            Messenger.Default.Register<CertifMessageCommunicator>(this, (dpl) => Dipl = dpl.Dpl);
        }
        private void Help()
        {
            Dialog dlg = new Dialog(typeof(SubHelpViewModel));
            dlg.ShowDialog();
        }
        private void Params()
        {
            Dialog dlg = new Dialog(typeof(ParamsViewModel));
            dlg.ShowDialog();

        }
        /// <summary>
        /// Print and Check both build a DocPDF from the current Dipl, unsaved edits included.
        /// </summary>
        private void Print()
        {
            var doc = new DocPDF(Dipl);
            doc.Print();
        }

        private void Check()
        {
            var doc = new DocPDF(Dipl);
            doc.Check();
        }



    }

}
