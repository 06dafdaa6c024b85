using System.Data.Entity;           // For DbContext

namespace CertifSpec.Model
{
    class CertifContext : DbContext
    {
        // Make sure your connection string is defined in the App.config file...
        public CertifContext(string connString) : base(connString) { }

        public CertifContext() : base("name=dbContext") { }

        /// <summary>
        /// Required to create the Certificates table...
        /// </summary>
        public DbSet<Certificate> Certificates { get; set; }
    }
}
