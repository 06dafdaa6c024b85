/*
 * Fills the PDF form template with one certificate's values and the stored layout settings, then
 * opens the result with the system's associated viewer. Check and Print share one path: refuse to
 * run while output or template files are held open, stamp Template.pdf field by field with a font
 * and size chosen by DefineFontField, shift each field by the FTop and FLeft offsets, write the
 * values F0–F9, flatten the form and close the streams. Check then overlays the filled page on the
 * first page of Blank.pdf to make Check$.pdf, while Print opens Print$.pdf directly. Settings are
 * read once, when the instance is created. GetRectangleInsert separately reads one field's
 * rectangle from the template.
 */
using System;
using System.Windows;
using System.IO;                                        // for File, Path
using System.Diagnostics;                       // for Process.Start
using iTextSharp.text;                          // для PDF
using iTextSharp.text.pdf;                      // для модификации PDF
using System.Windows.Controls;
using CertifSpec.Model;
using FontFamily = System.Windows.Media.FontFamily;

namespace CertifSpec.ViewModel
{
    // класс для модификации файла PDF
    public class DocPDF
    {
        /// <summary>
        /// Defines our model as a member object...
        /// </summary>
        private readonly ISettingsModel _settings = SettingsModelBuilder.GetNewSettings();

        /// <summary>
        /// The certificate supplies the values for fields F1–F9. Later calls read it directly, so
        /// it must not be null.
        /// </summary>
        public DocPDF(Certificate dip)
        {
            _dip = dip;
            string systemDir = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
            // Registers every font in the system Fonts folder with FontFactory, so that Check and
            // Print can look up a family by name. Registration happens again on each construction.
            FontFactory.RegisterDirectory(systemDir);                  // регистрируем все шрифты в системе
        }
         
        /// <summary>
        /// Maps 0 to an empty string and any other number to its decimal text, e.g. 42 becomes
        /// "42".
        /// </summary>
        private string IntString(int value)
        {
            switch (value)
            {
                case 0:
                    return String.Empty;
                default:
                    return value.ToString();
            }
        }                                       // IntString
        /// <summary>
        /// Picks the font group for a field name by exact, case-sensitive match: "F0" gives 0
        /// (title settings), "F3" gives 1 (data settings), and any other name gives 2 (text
        /// settings).
        /// </summary>
        public int DefineFontField(string fld)
        {
            int currFld = 2;
            if (fld == "F3") currFld = 1;
            if (fld == "F0") currFld = 0;
            return currFld;
        }           // DefineFontField
        /// <summary>
        /// Tries an exclusive read/write open. An IOException means another process holds the file,
        /// and any stream that did open is closed in finally. A missing file also raises an
        /// IOException (FileNotFoundException), so it reports as locked.
        /// </summary>
        private bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;
            try { stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None); }
            catch (IOException)
            {
                return true;
            }
            finally { if (stream != null) stream.Close(); }
            return false;
        }                // IsFileLocked
        /// <summary>
        /// Returns the rectangle of form field fld in Template.pdf, built from the four numbers of
        /// its first widget's Rect entry in stored order. The field must exist in the template. A
        /// stamper is opened just to reach the fields, so Image$.pdf is rewritten on every call.
        /// </summary>
        public static Rectangle GetRectangleInsert(string fld)
        {
            // TrimEnd drops the trailing backslash of the base directory, so joining with
            // "\\Templates" yields a single separator.
            string dirEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\'); 
            string dirPDF = dirEXE + "\\Templates\\Template.pdf";
            string filePDF = dirEXE + "\\Templates\\Image$.pdf";

            PdfReader reader = new PdfReader(dirPDF);
            PdfStamper stamper = new PdfStamper(reader, new FileStream(filePDF, FileMode.Create));
            AcroFields fields = stamper.AcroFields;
            
            // строим матрицу координат реквизита (изображения)
            AcroFields.Item item = fields.GetFieldItem(fld);
            // Only the first widget is read, so a field placed in several spots reports its first
            // position only.
            PdfDictionary widget = item.GetWidget(0);
            PdfArray rect = widget.GetAsArray(PdfName.Rect);
            Rectangle fieldRect = new Rectangle(rect.GetAsNumber(0).FloatValue
                                                , rect.GetAsNumber(1).FloatValue
                                                , rect.GetAsNumber(2).FloatValue
                                                , rect.GetAsNumber(3).FloatValue);
           
           // освобождаем ресурсы
            stamper.Close();
            reader.Close();

            return fieldRect;
        }               // GetRectangleInsert

        /// <summary>
        /// Replaced by the constructor argument before any method runs.
        /// </summary>
        private Certificate _dip = new Certificate();
        /// <summary>
        /// Builds a preview. It fills Template.pdf into Template$.pdf, merges that over Blank.pdf
        /// into Check$.pdf, then opens Check$.pdf. All paths sit in the Templates folder beside the
        /// executable.
        /// </summary>
        public void Check()
        {
            string dirEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            string checkpdfTemplate = dirEXE + "\\Templates\\Blank.pdf";
            string filePDF = dirEXE + "\\Templates\\Template.pdf";
            string fileCHKSav = dirEXE + "\\Templates\\Template$.pdf";
            string fileCHK = dirEXE + "\\Templates\\Check$.pdf";

                // Создаём объект FileInfo (получающий атрибуты файла)
            // во избежании конфликтов проверяем, не заняты ли файлы PDF
            FileInfo file;
            // The lock checks run only when an earlier Check$.pdf exists. If it or the template is
            // held open (say, by a viewer), the user is warned and nothing is written.
            if (File.Exists(fileCHK))
            {
                file = new FileInfo(fileCHK);
                bool isFileLocked = IsFileLocked(file);
                if (isFileLocked)
                {
                    MessageBox.Show("Завершите программу просмотра(печати) документа!!!");
                    return;
                }
                file = new FileInfo(filePDF);
                isFileLocked = IsFileLocked(file);
                if (isFileLocked)
                {
                    MessageBox.Show("Завершите программу просмотра(печати) документа!!!");
                    return;
                }
            }
            // The template is only read. All changes go into Template$.pdf, which is created or
            // overwritten.
            PdfReader readerPDF = new PdfReader(filePDF);
            PdfStamper stamperPDF = new PdfStamper(readerPDF, new FileStream(fileCHKSav, FileMode.Create));
            AcroFields fillPDF = stamperPDF.AcroFields;                                                     // коллекция полей из шаблона PDF
           
            // With no fields, font and position changes are skipped, but the SetField calls below
            // still run.
            if (fillPDF != null && fillPDF.Fields != null && fillPDF.Fields.Count > 0)                      // в случае пустого задания - пропускаем заполнение полей из бланка
            {
                foreach (string fld in fillPDF.Fields.Keys)
                {
                    // Each field starts with the text settings and may switch to the title
                    // settings (F0) or the data settings (F3).
                    float currFontSize = (float)_settings.FntTextSize;
                    FontFamily currFontFamily = new FontFamily(_settings.FntText.ToString());
                    int currFld = DefineFontField(fld);
                    if (currFld == 0)                                                                   // наименование - увеличенный шрифт
                    {
                        currFontFamily = new FontFamily(_settings.FntTitle.ToString());
                        currFontSize = (float)_settings.FntTitleSize;
                    }         
                    if (currFld == 1)                                                                   // плохо читаемые поля
                    {
                        currFontFamily = new FontFamily(_settings.FntData.ToString());
                        currFontSize = (float)_settings.FntDataSize;
                    }

                    // кодировка Unicode
                    string FONT = "arial.ttf";
                    string ttfFullName = Path.Combine(Environment.GetFolderPath(Environment.
                                                                                    SpecialFolder.Fonts), FONT);
                    // Arial from the system Fonts folder is the fallback font. Identity-H encoding
                    // maps any Unicode character, which non-Latin text needs. The file must exist,
                    // or CreateFont throws, and it is loaded again for every field.
                    BaseFont baseFont = BaseFont.CreateFont(ttfFullName, BaseFont.IDENTITY_H, 
                                                                            BaseFont.NOT_EMBEDDED);
                   // замещаем шрифт в ячейках с текстом выбранным, Arial - если его нет среди шрифтов системы
                   Font currFont = FontFactory.GetFont(currFontFamily.Source, BaseFont.IDENTITY_H,
                                                    BaseFont.NOT_EMBEDDED, currFontSize);
                    // When FontFactory can't resolve the chosen family, the font it returns has no
                    // BaseFont, so Arial is used. Font and size are set before the values, so the
                    // appearances built by SetField use them.
                    fillPDF.SetFieldProperty(fld, "textfont", currFont.BaseFont ?? baseFont, null);
                    fillPDF.SetFieldProperty(fld, "textsize", currFontSize, null);
                    
                    // сдвигаем поля влево и вниз
                    AcroFields.Item item = fillPDF.GetFieldItem(fld);
                    PdfDictionary widget = item.GetWidget(0);
                    PdfArray rect = widget.GetAsArray(PdfName.Rect);
                    // The Rect array belongs to the widget, so editing it in place moves the field
                    // in the output. Subtracting FTop from both y values and FLeft from both x
                    // values keeps the size, e.g. [100, 500, 200, 520] with FTop 5 and FLeft 3
                    // becomes [97, 495, 197, 515].
                    rect[1] = new PdfNumber(rect.GetAsNumber(1).FloatValue - _settings.FTop);
                    rect[0] = new PdfNumber(rect.GetAsNumber(0).FloatValue - _settings.FLeft);
                    rect[3] = new PdfNumber(rect.GetAsNumber(3).FloatValue - _settings.FTop);
                    rect[2] = new PdfNumber(rect.GetAsNumber(2).FloatValue - _settings.FLeft);
                }
            }
            // F0 takes the caption from settings. Null text fields are written as empty strings.
            fillPDF.SetField("F0", _settings.Caption);
            fillPDF.SetField("F1", _dip.F1 ?? String.Empty);
            fillPDF.SetField("F2", _dip.F2 ?? String.Empty);
            // The date follows the current culture's short date pattern.
            fillPDF.SetField("F3", _dip.F3.ToShortDateString());
            fillPDF.SetField("F4", _dip.F4 ?? String.Empty);
            fillPDF.SetField("F5", _dip.F5 ?? String.Empty);
            fillPDF.SetField("F6", _dip.F6 ?? String.Empty);
            fillPDF.SetField("F7", _dip.F7 ?? String.Empty);
            fillPDF.SetField("F8", _dip.F8 ?? String.Empty);
            fillPDF.SetField("F9", _dip.F9 ?? String.Empty);
    
            // Flattening turns the fields into fixed page content when the stamper closes, so the
            // output has no editable form.
            stamperPDF.FormFlattening = true;
            // закрываем потоки
            stamperPDF.Close();
            readerPDF.Close();
            // Blank.pdf is drawn first and the filled page on top of it, giving Check$.pdf.
            MergeTwoPdfsToSingle(checkpdfTemplate, fileCHKSav, fileCHK);

            // The path is handed to Process.Start, so the file opens in the system's associated
            // PDF application. Disposing the Process object releases only the handle and leaves
            // the viewer running.
            using (Process Proc = new Process())
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                procInfo.WindowStyle = ProcessWindowStyle.Normal;
                procInfo.FileName = fileCHK;
                Proc.StartInfo = procInfo;
                Proc.Start();
            }
        }

        /// <summary>
        /// Writes a single page with the first page of each input drawn at the origin, the second
        /// over the first. Readers and the document are closed in finally, and any exception is
        /// rethrown.
        /// </summary>
        public static void MergeTwoPdfsToSingle(string inputFile1, string inputFile2, string outputFile)
        {
            //Read input PDFs
            PdfReader pdfReader1 = new PdfReader(inputFile1);            
            PdfReader pdfReader2 = new PdfReader(inputFile2);
            
            //Create Document and PdfWriter
            Document document = new Document();
            try
            {
                PdfWriter pdfWriter = PdfWriter.GetInstance(document, new FileStream(outputFile, FileMode.Create));
                document.Open();
                PdfContentByte pdfContentByte = pdfWriter.DirectContent;
                // The output page takes the size of the first input's first page, so a larger
                // second page is cut to that size.
                document.SetPageSize(pdfReader1.GetPageSize(1));
                document.NewPage();
                PdfImportedPage page1 = pdfWriter.GetImportedPage(pdfReader1, 1);               // first page
                PdfImportedPage page2 = pdfWriter.GetImportedPage(pdfReader2, 1);               // second page
                // Drawing order sets the stacking: page2 lands on top of page1.
                pdfContentByte.AddTemplate(page1, 0, 0);
                pdfContentByte.AddTemplate(page2, 0, 0);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                document.Close();
                pdfReader1.Close();
                pdfReader2.Close();
            }
        }
        /// <summary>
        /// Same fill as Check, but without the blank overlay. The flattened form goes straight to
        /// Print$.pdf, which is then opened.
        /// </summary>
        public void Print()
        {
            string dirEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\');
            string filePDF = dirEXE + "\\Templates\\Template.pdf";
            string filePRI = dirEXE + "\\Templates\\Print$.pdf";

            // Создаём объект FileInfo (получающий атрибуты файла)
            // во избежании конфликтов проверяем, не заняты ли файлы PDF
            FileInfo file;
            // Lock checks run only when an earlier Print$.pdf exists. They cover it and the
            // template, and a warning stops the method before any file is written.
            if (File.Exists(filePRI))
            {
                file = new FileInfo(filePRI);
                bool isFileLocked = IsFileLocked(file);
                if (isFileLocked)
                {
                    MessageBox.Show("Завершите программу просмотра(печати) документа!!!");
                    return;
                }
                file = new FileInfo(filePDF);
                isFileLocked = IsFileLocked(file);
                if (isFileLocked)
                {
                    MessageBox.Show("Завершите программу просмотра(печати) документа!!!");
                    return;
                }
            }

            PdfReader readerPDF = new PdfReader(filePDF);
            // Print$.pdf is created or overwritten; the template stays unchanged.
            PdfStamper stamperPRN = new PdfStamper(readerPDF, new FileStream(filePRI, FileMode.Create));

            AcroFields fillPDF = stamperPRN.AcroFields;                                                     // коллекция полей из шаблона PDF

            if (fillPDF!= null && fillPDF.Fields != null && fillPDF.Fields.Count > 0)                       // в случае пустого задания - пропускаем заполнение полей из бланка
            {
                foreach (string fld in fillPDF.Fields.Keys)
                {
                    // Fonts and offsets are applied exactly as in Check, so the preview and the
                    // printed copy share one layout.
                    float currFontSize = (float)_settings.FntTextSize;
                    FontFamily currFontFamily = new FontFamily(_settings.FntText.ToString());
                    int currFld = DefineFontField(fld);
                    if (currFld == 0)                                                                   // наименование - увеличенный шрифт
                    {
                        currFontFamily = new FontFamily(_settings.FntTitle.ToString());
                        currFontSize = (float)_settings.FntTitleSize;
                    }
                    if (currFld == 1)                                                                   // плохо читаемые поля
                    {
                        currFontFamily = new FontFamily(_settings.FntData.ToString());
                        currFontSize = (float)_settings.FntDataSize;
                    }
                    // кодировка Unicode
                    string FONT = "arial.ttf";
                    string ttfFullName = Path.Combine(Environment.GetFolderPath(Environment.
                                                                                    SpecialFolder.Fonts), FONT);
                    BaseFont baseFont = BaseFont.CreateFont(ttfFullName, BaseFont.IDENTITY_H,
                                                                            BaseFont.NOT_EMBEDDED);
                    // замещаем шрифт в ячейках с текстом выбранным, Arial - если его нет среди шрифтов системы
                    Font currFont = FontFactory.GetFont(currFontFamily.Source, BaseFont.IDENTITY_H,
                                                    BaseFont.NOT_EMBEDDED, currFontSize);
                    fillPDF.SetFieldProperty(fld, "textfont", currFont.BaseFont ?? baseFont, null);
                    fillPDF.SetFieldProperty(fld, "textsize", currFontSize, null);

                    // сдвигаем поля влево и вниз
                    AcroFields.Item item = fillPDF.GetFieldItem(fld);
                    PdfDictionary widget = item.GetWidget(0);
                    PdfArray rect = widget.GetAsArray(PdfName.Rect);
                    rect[1] = new PdfNumber(rect.GetAsNumber(1).FloatValue - _settings.FTop);
                    rect[0] = new PdfNumber(rect.GetAsNumber(0).FloatValue - _settings.FLeft);
                    rect[3] = new PdfNumber(rect.GetAsNumber(3).FloatValue - _settings.FTop);
                    rect[2] = new PdfNumber(rect.GetAsNumber(2).FloatValue - _settings.FLeft);
                }
            }
            // Values are written after the font properties, so their appearances use the chosen
            // font and size.
            fillPDF.SetField("F0", _settings.Caption);
            fillPDF.SetField("F1", _dip.F1 ?? String.Empty);
            fillPDF.SetField("F2", _dip.F2 ?? String.Empty);
            fillPDF.SetField("F3", _dip.F3.ToShortDateString());
            fillPDF.SetField("F4", _dip.F4 ?? String.Empty);
            fillPDF.SetField("F5", _dip.F5 ?? String.Empty);
            fillPDF.SetField("F6", _dip.F6 ?? String.Empty);
            fillPDF.SetField("F7", _dip.F7 ?? String.Empty);
            fillPDF.SetField("F8", _dip.F8 ?? String.Empty);
            fillPDF.SetField("F9", _dip.F9 ?? String.Empty);

            // Flattening takes effect when the stamper closes, leaving static text in Print$.pdf.
            stamperPRN.FormFlattening = true;
            // закрываем потоки
            stamperPRN.Close();
            readerPDF.Close();


            // Opens Print$.pdf in the system's associated application, from which the user prints.
            using (Process Proc = new Process())
            {
                ProcessStartInfo procInfo = new ProcessStartInfo();
                procInfo.WindowStyle = ProcessWindowStyle.Normal;
                procInfo.FileName = filePRI;
                Proc.StartInfo = procInfo;
                Proc.Start();
            }
        }                // Print 
    }       // DocPDF
}
