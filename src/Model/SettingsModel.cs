/*
 * Holds the print layout settings (a caption, top and left offsets, and three font families with
 * sizes) and persists them in the application settings store. The constructor calls Reload, which
 * assigns every value through the public setters and then clears Modified, so a new instance
 * starts clean. Each setter raises Modified only when the new value differs from the stored one.
 * Save writes back only while Modified is set: SaveSettings copies the values, stores fonts by
 * their Source name, saves the store and clears the flag. DocPDF reads these values to choose
 * fonts and to shift form fields.
 */
using System.Windows.Media;

namespace CertifSpec.Model
{
    /// <summary>
    /// Callers get instances only through SettingsModelBuilder and use them as ISettingsModel.
    /// </summary>
    class SettingsModel : ISettingsModel
    {
        private string _Caption;
        /// <summary>
        /// FTop and FLeft are subtracted from PDF field coordinates in DocPDF, so positive values
        /// move fields down and left.
        /// </summary>
        private int _FTop;
        private int _FLeft;
        private FontFamily _FntTitle;
        private FontFamily _FntText;
        private FontFamily _FntData;
        private double _FntTitleSize;
        private double _FntTextSize;
        private double _FntDataSize;

        public SettingsModel()
        {
            // Reload must run here, or every property would keep its default (null fonts, zero
            // sizes) and SaveSettings would fail on the null fonts.
            Reload();
        }

        public string Caption
        {
            get { return _Caption; }
            set
            {
                // Assigning an equal value returns before Modified is touched, so setting a value
                // to itself never marks the settings dirty; every setter below follows the same
                // pattern.
                if (_Caption == value) return;
                _Caption = value;
                Modified = true;
            }
        }
        public int FTop
        {
            get { return _FTop; }
            set
            {
                if (_FTop == value) return;
                _FTop = value;
                Modified = true;
            }
        }
        public int FLeft
        {
            get { return _FLeft; }
            set
            {
                if (_FLeft == value) return;
                _FLeft = value;
                Modified = true;
            }
        }

        public FontFamily FntTitle
        {
            get { return _FntTitle; }
            set
            {
                if (_FntTitle == value) return;
                _FntTitle = value;
                Modified = true;
            }
        }
        public FontFamily FntText
        {
            get { return _FntText; }
            set
            {
                if (_FntText == value) return;
                _FntText = value;
                Modified = true;
            }
        }
        public FontFamily FntData
        {
            get { return _FntData; }
            set
            {
                if (_FntData == value) return;
                _FntData = value;
                Modified = true;
            }
        }
        public double FntTitleSize
        {
            get { return _FntTitleSize; }
            set
            {
                if (_FntTitleSize == value) return;
                _FntTitleSize = value;
                Modified = true;
            }
        }
        public double FntTextSize
        {
            get { return _FntTextSize; }
            set
            {
                if (_FntTextSize == value) return;
                _FntTextSize = value;
                Modified = true;
            }
        }
        public double FntDataSize
        {
            get { return _FntDataSize; }
            set
            {
                if (_FntDataSize == value) return;
                _FntDataSize = value;
                Modified = true;
            }
        }
        /// <summary>
        /// Set by any setter that changes a value. It is cleared only by Reload and SaveSettings,
        /// and the private setter keeps outside code from clearing it.
        /// </summary>
        public bool Modified { get; private set; }

        /// <summary>
        /// Reached only from Save, and only while Modified is true. All three fonts must be
        /// non-null here because their Source is read.
        /// </summary>
        private void SaveSettings()
        {
            Properties.Settings.Default.Caption = Caption;
            Properties.Settings.Default.FTop = FTop;
            Properties.Settings.Default.FLeft = FLeft;
            // Fonts are stored as family-name strings and rebuilt with new FontFamily instances in
            // LoadSettings.
            Properties.Settings.Default.FntTitle = FntTitle.Source;
            Properties.Settings.Default.FntText = FntText.Source;
            Properties.Settings.Default.FntData = FntData.Source;
            Properties.Settings.Default.FntTitleSize = FntTitleSize;
            Properties.Settings.Default.FntTextSize = FntTextSize;
            Properties.Settings.Default.FntDataSize = FntDataSize;

            Properties.Settings.Default.Save();

            Modified = false;
        }
        
        /// <summary>
        /// Assigns through the public setters, so each value that differs from the field marks
        /// Modified. Reload clears the flag right after this call.
        /// </summary>
        private void LoadSettings()
        {
            Caption = Properties.Settings.Default.Caption;
            FTop = Properties.Settings.Default.FTop;
            FLeft = Properties.Settings.Default.FLeft;
            FntTitle = new FontFamily(Properties.Settings.Default.FntTitle);
            FntText = new FontFamily(Properties.Settings.Default.FntText);
            FntData = new FontFamily(Properties.Settings.Default.FntData);
            FntTitleSize = Properties.Settings.Default.FntTitleSize;
            FntTextSize = Properties.Settings.Default.FntTextSize;
            FntDataSize = Properties.Settings.Default.FntDataSize;
        }
        /// <summary>
        /// Discards unsaved edits by re-reading the store. Afterwards Modified is false, even
        /// though LoadSettings set it along the way.
        /// </summary>
        public void Reload()
        {
            LoadSettings();
            Modified = false;
        }

        /// <summary>
        /// Returns without touching the store when nothing changed since the last load or save, so
        /// repeated calls don't rewrite the settings.
        /// </summary>
        public void Save()
        {
            if (!Modified) return;

            SaveSettings();

        }

	}
}
