/*
 * Contract for the editable print settings: a caption, top and left offsets, and three font
 * families with their sizes.
 */
using System.Windows.Media;

namespace CertifSpec.Model
{
    internal interface ISettingsModel
    {
        string Caption { get; set; }

        int FTop { get; set; }

        int FLeft { get; set; }

        FontFamily FntTitle { get; set; }

        double FntTitleSize { get; set; }

        FontFamily FntData { get; set; }

        double FntDataSize { get; set; }

        FontFamily FntText { get; set; }

        double FntTextSize { get; set; }


        /// <summary>
        /// ParamsViewModel enables OK only while this is true.
        /// </summary>
        bool Modified { get; }

        void Reload();

        void Save();
    }
}
