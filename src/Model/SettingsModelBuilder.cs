/*
 * Factory that returns a new settings instance, already loaded from the stored settings.
 */
namespace CertifSpec.Model
{
    class SettingsModelBuilder
    {
        public static ISettingsModel GetNewSettings()
        {
            return new SettingsModel();
        }
    }
}
