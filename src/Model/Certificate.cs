using System;
using System.ComponentModel.DataAnnotations;

namespace CertifSpec.Model
{
    public class Certificate
    {
        #region Construction

        public Certificate()
        {
        }

        #endregion // Construction

        #region Model Properties
        [Key]
        public int Id { get; set; }                 // Key value is Required
        
        [Required]
        [MaxLength(20)]
        public string F1 { get; set; }              // Объект проверяемый
        
        [Required]
        [MaxLength(20)]
        public string F2 { get; set; }              // Срок действия после окончания периода проверки
        
        [Required]
        public DateTime F3 { get; set; }            // Дата проверки НК

        [MaxLength(50)]
        public string F4 { get; set; }              // Приложение фамилия, инициалы проверяющего(ей) Должность 

        [MaxLength(280)]
        public string F5 { get; set; }              // Сведения об оборудовании
        
        [MaxLength(180)]
        public string F6 { get; set; }              // Сведения о ПСД
        
        [MaxLength(20)]
        public string F7 { get; set; }              // Наличие и вид записи о проверке в паспорте проверяемого объекта
        
        [MaxLength(20)]
        public string F8 { get; set; }              // Фамилия, инициалы ответственного исполнителя

        [MaxLength(20)]
        public string F9 { get; set; }              // Фамилия, инициалы лица (лиц), проводивших проверку НК
        #endregion // Model Properties

    }
}
