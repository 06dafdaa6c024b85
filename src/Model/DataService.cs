using System.Collections.Generic;
using System.Collections.ObjectModel;       // For ObservableCollection<>
using System.Data.Entity;                   // For Database and MigrateDatabaseToLatestVersion
using System.Data.Entity.Migrations;
using CertifSpec.Migrations;         // For Configuration

namespace CertifSpec.Model
{
    public class DataService : IDataService
    {
        #region Members
        /// <summary>
        /// DbContext created by Entity Framework
        /// </summary>
        private CertifContext context;
        #endregion // Members

        #region Constructor

        public DataService()
        {
            Database.SetInitializer<CertifContext>(new MigrateDatabaseToLatestVersion<CertifContext,  
                                                                                      Configuration>());
            context = new CertifContext("DbContext");
        }
        #endregion // Constructor

        #region Methods - IDataService
        /// <summary>
        /// Returns an ObservableCollection of Certificate
        /// </summary>
        public ObservableCollection<Certificate> GetCertificates()
        {
            var observable = new ObservableCollection<Certificate>();

            // Update ObservableCollection
            foreach (var dpl in context.Certificates)
            {
                observable.Add(dpl);
            }
            return observable;
        }
        /// <summary>
        /// Save a new Certificate record...
        /// </summary>
        public int CreateCertificate(Certificate dpl)
        {
            context.Certificates.Add(dpl);
            context.SaveChanges();
            return dpl.Id;
        }
        /// <summary>
        /// Update a Certificate record...
        /// </summary>
        public int UpdateCertificate(Certificate dpl)
        {
            context.SaveChanges();
            return dpl.Id;
        }
        /// <summary>
        /// Delete the specified Certificate...
        /// </summary>
        public int DeleteCertificate(Certificate dpl)
        {
            context.Certificates.Remove(dpl);
            context.SaveChanges();
            return 0;
        }
        #endregion // Methods - IDataService
    }
}
