/*
 * Configures Entity Framework migrations for CertifContext, with automatic migrations on and no
 * seed data.
 */
namespace CertifSpec.Migrations
{
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<CertifSpec.Model.CertifContext>
    {
        public Configuration()
        {
            // Model changes can reach the database without a hand-written migration class.
            AutomaticMigrationsEnabled = true;
        }

        protected override void Seed(CertifSpec.Model.CertifContext context)
        {
        }
    }
}
