/*
 * Checks that names set with SetName are kept per instance: two MainViewModel objects get
 * different names, and each DisplayName returns its own.
 */
using CertifSpec.ViewModel;
using Xunit;

namespace CertifSpec.Tests
{
    public class ViewModelBaseExtensionTests
    {
        [Fact]
        public void EachViewModelKeepsItsOwnName()
        {
            var settings = new MainViewModel(new MemoryDataService());
            var help = new MainViewModel(new MemoryDataService());

            settings.SetName("Параметры");
            help.SetName("Help");

            Assert.Equal("Параметры", settings.DisplayName());
            Assert.Equal("Help", help.DisplayName());
        }
    }
}
