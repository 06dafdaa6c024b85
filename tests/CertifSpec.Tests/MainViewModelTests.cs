/*
 * Tests MainViewModel against a MemoryDataService that keeps rows in a list, so assertions can
 * check both the service's rows and the view model's Certificates collection. xUnit builds a new
 * class instance for each test, so every test starts with an empty service and a fresh view model.
 * The tests cover create versus update on save, which commands are enabled by the form's state,
 * surname search, and loading a picked record into the form.
 */
using System;
using System.Linq;
using CertifSpec.Model;
using CertifSpec.ViewModel;
using Xunit;

namespace CertifSpec.Tests
{
    public class MainViewModelTests
    {
        /// <summary>
        /// Shared with _vm, so a test can seed Rows before a search or check what a save wrote.
        /// </summary>
        private readonly MemoryDataService _service = new MemoryDataService();
        private readonly MainViewModel _vm;

        public MainViewModelTests()
        {
            _vm = new MainViewModel(_service);
        }

        /// <summary>
        /// Sets every field, so a test can tell which fields a reset form keeps; f4 carries the
        /// surname that search filters on.
        /// </summary>
        private static Certificate Filled(int id, string f4)
        {
            return new Certificate
            {
                Id = id, F1 = "Котёл", F2 = "1 год", F3 = new DateTime(2026, 5, 4), F4 = f4,
                F5 = "f5", F6 = "f6", F7 = "f7", F8 = "f8", F9 = "f9"
            };
        }

        [Fact]
        public void SaveCreatesNewRecordAndResetsForm()
        {
            var dpl = Filled(0, "Иванов И.И.");
            _vm.Dipl = dpl;

            _vm.SaveCommand.Execute(dpl);

            // Id 1 is what MemoryDataService returns after the first add, since it answers with
            // Rows.Count.
            Assert.Equal(1, dpl.Id);
            Assert.Same(dpl, _service.Rows.Single());
            Assert.Same(dpl, _vm.Certificates.Single());
            // After a create, the form is a new object with Id, F1 and F4 cleared and the other
            // fields carried over from the saved record.
            var form = _vm.Dipl;
            Assert.NotSame(dpl, form);
            Assert.Equal(0, form.Id);
            Assert.Null(form.F1);
            Assert.Null(form.F4);
            Assert.Equal(new[] { dpl.F2, dpl.F5, dpl.F6, dpl.F7, dpl.F8, dpl.F9 },
                         new[] { form.F2, form.F5, form.F6, form.F7, form.F8, form.F9 });
            Assert.Equal(dpl.F3, form.F3);
        }

        [Fact]
        public void SaveUpdatesRecordWithId()
        {
            var dpl = Filled(7, "Иванов И.И.");
            _vm.Dipl = dpl;

            _vm.SaveCommand.Execute(dpl);

            // Id 7 is nonzero, so the save goes to UpdateCertificate: the call is counted, no row
            // is added and the list stays empty.
            Assert.Equal(1, _service.Updated);
            Assert.Empty(_service.Rows);
            Assert.Empty(_vm.Certificates);
            Assert.Equal(7, dpl.Id);
        }

        [Fact]
        public void CommandsAreEnabledByFormState()
        {
            _vm.Dipl = new Certificate { F1 = "Котёл" };
            Assert.False(_vm.SaveCommand.CanExecute(_vm.Dipl));
            _vm.Dipl = new Certificate { F4 = "Иванов" };
            Assert.False(_vm.SaveCommand.CanExecute(_vm.Dipl));
            _vm.Dipl.F1 = "Котёл";
            Assert.True(_vm.SaveCommand.CanExecute(_vm.Dipl));

            // New and Delete stay disabled while Id is 0, meaning the record has not been saved
            // yet.
            Assert.False(_vm.NewCommand.CanExecute(null));
            Assert.False(_vm.DeleteCommand.CanExecute(_vm.Dipl));
            _vm.Dipl.Id = 3;
            Assert.True(_vm.NewCommand.CanExecute(null));
            Assert.True(_vm.DeleteCommand.CanExecute(_vm.Dipl));
        }

        [Fact]
        public void SearchKeepsSurnamesStartingWithFilter()
        {
            _service.Rows.Add(Filled(1, "Иванов И.И."));
            _service.Rows.Add(Filled(2, "иванов П.П."));
            _service.Rows.Add(Filled(3, "Петров-Иванов"));

            // Only row 1 matches because the filter must start F4 with the same case: row 2
            // differs in case and row 3 has it mid-string.
            _vm.CertificateFio = "Иван";
            _vm.SearchCommand.Execute(null);
            Assert.Equal(new[] { 1 }, _vm.Certificates.Select(c => c.Id));

            _vm.CertificateFio = "";
            _vm.SearchCommand.Execute(null);
            Assert.Equal(new[] { 1, 2, 3 }, _vm.Certificates.Select(c => c.Id));
        }

        [Fact]
        public void SendCertificatePutsRecordIntoForm()
        {
            var picked = Filled(5, "Сидоров");
            _vm.SendCertificateCommand.Execute(picked);
            Assert.Same(picked, _vm.Dipl);

            // A null pick leaves the current form unchanged.
            _vm.SendCertificateCommand.Execute(null);
            Assert.Same(picked, _vm.Dipl);
        }
    }
}
