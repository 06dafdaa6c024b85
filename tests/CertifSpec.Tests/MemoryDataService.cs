/*
 * Test stand-in for DataService, which needs SQL Server: keeps the certificates in a list and
 * numbers new ones from 1, as the database key would.
 */
using System.Collections.ObjectModel;
using CertifSpec.Model;

namespace CertifSpec.Tests
{
    public class MemoryDataService : IDataService
    {
        public readonly Collection<Certificate> Rows = new Collection<Certificate>();
        public int Updated;

        public ObservableCollection<Certificate> GetCertificates()
        {
            return new ObservableCollection<Certificate>(Rows);
        }

        public int CreateCertificate(Certificate dpl)
        {
            Rows.Add(dpl);
            return Rows.Count;
        }

        public int UpdateCertificate(Certificate dpl)
        {
            Updated++;
            return dpl.Id;
        }

        public int DeleteCertificate(Certificate dpl)
        {
            Rows.Remove(dpl);
            return 0;
        }
    }
}
