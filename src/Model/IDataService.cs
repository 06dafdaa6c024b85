using System.Collections.ObjectModel;

namespace CertifSpec.Model
{
    /// <summary>
    /// Репозиторий используемый для работы с БД.
    /// </summary>
    public interface IDataService
    {
        /// <summary>
        /// Получение списка Справок.
        /// </summary>
        ObservableCollection<Certificate> GetCertificates();

        /// <summary>
        /// Создание справки.
        /// </summary>
        /// <param name="dpl"></param>
        int CreateCertificate(Certificate dpl);

        /// <summary>
        /// Обновление справки.
        /// </summary>
        /// <param name="dpl"></param>
        int UpdateCertificate(Certificate dpl);

        /// <summary>
        /// Удаление справки.
        /// </summary>
        /// <param name="dpl"></param>
        int DeleteCertificate(Certificate dpl);
      
    }
}
