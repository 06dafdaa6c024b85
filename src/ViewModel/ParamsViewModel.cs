/*
 * Backs the settings dialog. Every bound property reads and writes straight through to an
 * ISettingsModel from SettingsModelBuilder, so the view model keeps no copies of its own. OK is
 * enabled only while that model reports Modified; it saves and then sends a SwitchToMain message,
 * while Cancel sends the same message without saving.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using CertifSpec.MessageInfrastructure;
using CertifSpec.Model;

namespace CertifSpec.ViewModel
{
    public class ParamsViewModel : ViewModelBase
    {
        /// <summary>
        /// One settings object per dialog instance, created in the constructor and used by every
        /// getter and setter.
        /// </summary>
        private readonly ISettingsModel _settings;
        public ICommand OK { get; private set; }
        public ICommand Cancel { get; private set; }
        public ICommand SelectFontCommand { get; private set; }
        public ICommand Settings { get; private set; }
        public ICommand ComboSelectionChangedCommand { get; private set; }

        public ParamsViewModel()
        {
            _settings = SettingsModelBuilder.GetNewSettings();
            this.SetName("Параметры");

            // OK stays disabled until the settings model reports Modified as true.
            OK = new RelayCommand(() => OkExecute(), CanOkExecute);
            Cancel = new RelayCommand(() => CancelExecute());

        }

        private void OkExecute()
        {
            _settings.Save();
            Messenger.Default.Send<SimpleMessage>(new SimpleMessage { Type = SimpleMessage.MessageType.SwitchToMain });
        }

        private bool CanOkExecute()
        {
            return _settings.Modified;
        }

        /// <summary>
        /// Neither Save nor Reload is called, so edits already written to the settings object stay
        /// in it.
        /// </summary>
        private void CancelExecute()
        {
            Messenger.Default.Send<SimpleMessage>(new SimpleMessage() { Type = SimpleMessage.MessageType.SwitchToMain });
        }

        /// <summary>
        /// Each property writes to the settings model and raises notification only when the value
        /// differs. The text boxes push every keystroke.
        /// </summary>
        public string Caption
        {
            get { return _settings.Caption; }
            set
            {
                if (_settings.Caption == value) return;
                _settings.Caption = value;
                RaisePropertyChanged("Caption");
            }
        }
        /// <summary>
        /// FTop and FLeft are bound to text boxes, and text that doesn't convert to int is rejected
        /// by the binding before it reaches the setter.
        /// </summary>
        public int FTop
        {
            get { return _settings.FTop; }
            set
            {
                if (_settings.FTop == value) return;
                _settings.FTop = value;
                RaisePropertyChanged("FTop");
            }
        }

        public int FLeft
        {
            get { return _settings.FLeft; }
            set
            {
                if (_settings.FLeft == value) return;
                _settings.FLeft = value;
                RaisePropertyChanged("FLeft");
            }
        }

        /// <summary>
        /// The sizes are compared exactly: 10 against 10.0 is equal and skipped, while 10.0001
        /// causes a write.
        /// </summary>
        public Double FntTitleSize
        {
            get { return _settings.FntTitleSize; }
            set
            {
                if (_settings.FntTitleSize == value) return;
                _settings.FntTitleSize = value;
                RaisePropertyChanged("FntTitleSize");
            }
        }
        public Double FntTextSize
        {
            get { return _settings.FntTextSize; }
            set
            {
                if (_settings.FntTextSize == value) return;
                _settings.FntTextSize = value;
                RaisePropertyChanged("FntTextSize");
            }
        }
        public Double FntDataSize
        {
            get { return _settings.FntDataSize; }
            set
            {
                if (_settings.FntDataSize == value) return;
                _settings.FntDataSize = value;
                RaisePropertyChanged("FntDataSize");
            }
        }


        /// <summary>
        /// The three font families come from combo boxes listing the system fonts, and the selected
        /// FontFamily is stored as it is.
        /// </summary>
        public FontFamily FntTitle
        {
            get { return _settings.FntTitle; }
            set
            {
                if (_settings.FntTitle == value) return;
                _settings.FntTitle = value;
                RaisePropertyChanged("FntTitle");
            }
        }
        public FontFamily FntText
        {
            get { return _settings.FntText; }
            set
            {
                if (_settings.FntText == value) return;
                _settings.FntText = value;
                RaisePropertyChanged("FntText");
            }
        }
        public FontFamily FntData
        {
            get { return _settings.FntData; }
            set
            {
                if (_settings.FntData == value) return;
                _settings.FntData = value;
                RaisePropertyChanged("FntData");
            }
        }

    }
}
