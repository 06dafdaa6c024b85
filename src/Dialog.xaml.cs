using System;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using CertifSpec.ViewModel;
using CertifSpec.MessageInfrastructure;

namespace CertifSpec
{
        /// <summary>
        /// Interaction logic for Dialog.xaml
        /// </summary>
    public partial class Dialog : Window
        {
            public Dialog(Type vmType)
            {
                InitializeComponent();
                // register the message...
                Messenger.Default.Register<SimpleMessage>(this, ConsumeMessage);
                //
                // create our viewmodel and set it as our content...
                //
                GalaSoft.MvvmLight.ViewModelBase vm = Activator.CreateInstance(vmType) as GalaSoft.MvvmLight.ViewModelBase;
                this.item.Content = vm;
                this.Title = vm.DisplayName();
                this.Closed += (sender, e) => vm.Cleanup();
            }

            /// <summary>
            /// This method is called by the Messenger class when the message comes in...
            /// </summary>
            private void ConsumeMessage(SimpleMessage message)
            {
                switch (message.Type)
                {
                    case SimpleMessage.MessageType.SwitchToMain:
                        ExecuteMainWindowCommand();
                        break;
                }
            }

            /// <summary>
            /// This method simply closes this window...
            /// </summary>
            private void ExecuteMainWindowCommand()
            {
                this.Close();
            }
        }
}
