/*
 * Loads the help document for a document viewer. The XPS file is opened read-only from the folder
 * of the exe, and its fixed document sequence is published through XpsDoc. Cleanup closes it.
 */
using System;
using System.Windows.Documents;
using GalaSoft.MvvmLight;
using System.Windows.Xps.Packaging;
using System.IO;
using CertifSpec.MessageInfrastructure;
using GalaSoft.MvvmLight.Command;

namespace CertifSpec.ViewModel
{
    public class SubHelpViewModel : ViewModelBase
    {
        #region private fields
        private  IDocumentPaginatorSource _xpsDoc;
        private XpsDocument _doc;
        #endregion
        #region public properties
        public IDocumentPaginatorSource XpsDoc
        {
            get { return _xpsDoc; }
            set
            {
                _xpsDoc = value;
                RaisePropertyChanged("XpsDoc");
            }
        }
        #endregion
        public SubHelpViewModel()
        {
            this.SetName("Help");
            _doc = new XpsDocument(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HelpCertificate.xps"), FileAccess.Read);
            XpsDoc = _doc.GetFixedDocumentSequence();

        }
        public override void Cleanup()
        {
            _doc.Close();
            base.Cleanup();
        }
    }
}
