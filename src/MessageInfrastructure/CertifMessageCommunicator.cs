/*
 * Messenger payload carrying one certificate. MainViewModel both sends it and handles it by making
 * that certificate Dipl.
 */
using CertifSpec.Model;
using System.Windows;

namespace CertifSpec.MessageInfrastructure
{
    public class CertifMessageCommunicator
    {
        public Certificate Dpl { get; set; }

        public CertifMessageCommunicator() { }
    }
}
