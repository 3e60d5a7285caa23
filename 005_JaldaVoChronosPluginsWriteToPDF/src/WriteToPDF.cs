/*
 * Renders text, given inline or read from a text file, into a PDF and saves it to File, either
 * replacing that file or adding the new pages after its existing ones. Execute drives each run: it
 * removes the target when Append is false, gathers text through GetTextToAdd, then DumpTextToPdf
 * builds the document via PrepareDoc and AddOldStyleMetadata, encrypts and saves it, and finally
 * the input file may be deleted. The font list attribute enumerates installed WPF font families,
 * which the constructor also uses to choose a default font. All settings are plain properties read
 * during Execute, so they must be set before it runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Text;
using System.Windows.Media; // needs a reference to PresentationCore.dll for Fonts
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.Rendering;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.IO;
using PdfSharpCore.Pdf.Security;
using JaldaVo.Chronos.Plugin;

namespace JaldaVo.Chronos.Plugins.WriteToPDF
{
    /// <summary>
    /// Enumerates System.Windows.Media.Fonts.SystemFontFamilies; it is applied to FontFamily and is
    /// also instantiated directly by the constructor to read the first family.
    /// </summary>
    public class FontListAttribute : System.Attribute, System.Collections.IEnumerable
    {
        public System.Collections.IEnumerator GetEnumerator()
        {
            return Fonts.SystemFontFamilies.GetEnumerator();
        }
    }

    [TaskCategory(TaskCategory.miscellaneous)]
    public class WriteToPDF : ITask, INeedToCheckForJITLinks, IHaveRunlogOutput
    {
        /// <summary>
        /// Name of destination file
        /// </summary>
        public string File { get; set; }
        /// <summary>
        /// What should be used as input?
        /// Verbatim: Text
        /// Textfile: Filename
        /// </summary>
        public enum InputTypes
        {
            Verbatim,
            Textfile,
        }
        public InputTypes InputType { get; set; }
        /// <summary>
        /// Holds the literal text when InputType is Verbatim and a file path when it is Textfile;
        /// InputType starts as Verbatim, the enum's zero value.
        /// </summary>
        public string Input { get; set; }

        [InvisibleByDefault] public bool DeleteSourceFileAfterPDFCreation { get; set; }
        [InvisibleByDefault] public Orientation Orientation { get; set; }
        [InvisibleByDefault] public string Author { get; set; }
        [InvisibleByDefault] public string Comment { get; set; }
        [InvisibleByDefault] public string Subject { get; set; }
        [InvisibleByDefault] public string Title { get; set; }
        [InvisibleByDefault] public string Keywords { get; set; }
        public PageFormat PageFormat { get; set; } = PageFormat.A4;
        [InvisibleByDefault] [FontList] public string FontFamily { get; set; }
        [InvisibleByDefault] public System.Drawing.FontStyle FontStyle { get; set; }
        /// <summary>
        /// Defaults to true, so an existing target keeps its pages unless this is turned off.
        /// </summary>
        public bool Append { get; set; } = true;

        [InvisibleByDefault] public int FontSize { get; set; } = 10;

        /// <summary>
        /// Constructor
        /// </summary>

        public WriteToPDF()
        {
            // If no system font family is found, MoveNext returns false and FontFamily stays null.
            var fontListAttribute = new FontListAttribute();
            IEnumerator fontFamilies = fontListAttribute.GetEnumerator();
            if (fontFamilies.MoveNext())
            {
                FontFamily = fontFamilies.Current.ToString(); // default to first possible member of System.Windows.Media.Fonts.SystemFontFamilies (!= Fonts.SystemFontFamilies ...)
            }
            Author = String.Format(@"{0}\{1}", System.Environment.UserDomainName,
                                               System.Environment.UserName);
        }

        public void PreValidate()
        {
        }

        public void PostValidate()
        {
        }

        /// <summary>
        /// In the shown code this is raised only when the source file cannot be deleted.
        /// </summary>
        public event Action<string> WriteToRunlog;

        /// <summary>
        /// The GUID string is the owner password set on every saved PDF.
        /// </summary>
        private static Guid mOpenSesame = new Guid("1E53814F-ADBE-4D2B-AB43-439C480B0215");

        public void Execute()
        {
            // Deleting first makes the existence check in DumpTextToPdf fail, so the output starts
            // with no old pages; with Append true the file is kept and its pages are imported.
            if (System.IO.File.Exists(File) && !Append)
            { // delete it since Append is false
                System.IO.File.Delete(File);
            }
            StringBuilder input = GetTextToAdd();
            DumpTextToPdf(input, File);
            // Reached only after the PDF was saved without throwing, and only for Textfile input,
            // since Verbatim input has no file to remove.
            if (DeleteSourceFileAfterPDFCreation && InputType == InputTypes.Textfile)
            {
                DeleteInputFile();
            }
        }

        private void DeleteInputFile()
        {
            try
            {
                System.IO.File.Delete(Input);
            }
            catch (Exception ex)
            {
                // A failed delete is reported to the run log instead of failing the task; with no
                // subscriber the message is dropped.
                WriteToRunlog?.Invoke(String.Format("Could not delete source file {0}: {1}", Input, ex.Message));
            }
        }

        internal void DumpTextToPdf(StringBuilder input, string filename)
        {
            Document doc = PrepareDoc(input);

            PdfDocumentRenderer render = new PdfDocumentRenderer(true)
                                             { // unicode support needs both!
                Document = doc
                                             };
            PdfDocument pdf_doc = new PdfDocument();

            if (Append && System.IO.File.Exists(filename)) // add existing PDF pages to output
            {
                // Import mode lets pages be copied into a new document; the existing file is
                // encrypted by an earlier run with an owner password only, so it opens without a
                // password (PdfSharpCore 1.3.67 decrypts its streams wrongly when given the owner password).
                PdfDocument existing_doc = PdfReader.Open(filename, PdfDocumentOpenMode.Import);
                foreach (PdfPage page in existing_doc.Pages)
                {
                    // Old pages go in before rendering, so the rendered text lands after them.
                    pdf_doc.AddPage(page);
                }
            }

            AddOldStyleMetadata(pdf_doc);

            // Giving the renderer this document makes RenderDocument add its pages to the imported
            // ones instead of to a fresh document.
            render.PdfDocument = pdf_doc;
            // Encryption with only an owner password lets readers open the file freely while
            // modifying and assembling are refused; it also lets the next appending run open the
            // file in import mode.
            pdf_doc.SecuritySettings.DocumentSecurityLevel = PdfDocumentSecurityLevel.Encrypted128Bit;
            pdf_doc.SecuritySettings.PermitModifyDocument = false;
            pdf_doc.SecuritySettings.PermitAssembleDocument = false;
            pdf_doc.SecuritySettings.OwnerPassword = mOpenSesame.ToString();
            render.RenderDocument();
            render.Save(filename);
        }

        private void AddOldStyleMetadata(PdfDocument pdfDoc)
        {
            pdfDoc.Info.Author = this.Author;
            // Reflects this run, even when older pages were carried over.
            pdfDoc.Info.CreationDate = DateTime.Now;
            pdfDoc.Info.Creator = "Chronos";
            pdfDoc.Info.Title = this.Title;
            pdfDoc.Info.Subject = this.Subject;
            pdfDoc.Info.Keywords = this.Keywords;
        }

        private Document PrepareDoc(StringBuilder input)
        {
            Document doc = new Document();
            Section section = doc.AddSection();

            // Set the page format and orientation of the section
            section.PageSetup.PageFormat = this.PageFormat;
            section.PageSetup.Orientation = this.Orientation;

            Paragraph para = section.AddParagraph();
            para.Format.Font.Size = this.FontSize;
            para.Format.Font.Name = this.FontFamily;
            // FontStyle is a flags enum, so each bit is tested on its own; Bold | Italic (value 3)
            // sets both Bold and Italic.
            para.Format.Font.Bold = (this.FontStyle & System.Drawing.FontStyle.Bold) != 0;
            para.Format.Font.Italic = (this.FontStyle & System.Drawing.FontStyle.Italic) != 0;
            if ((this.FontStyle & System.Drawing.FontStyle.Underline) != 0)
                para.Format.Font.Underline = Underline.Single;
            // The whole text becomes one paragraph with the format set above.
            para.AddText(input.ToString());
            return doc;
        }

        private StringBuilder GetTextToAdd()
        {
            StringBuilder input = new StringBuilder();
            if (InputType == InputTypes.Verbatim) input.Append(Input);
            // Both checks are plain ifs; an InputType outside the two known values leaves the
            // builder empty and an empty paragraph is rendered.
            if (InputType == InputTypes.Textfile)
            {
                // FileMode.Open throws when the file is missing, and the exception leaves Execute
                // before any PDF is written.
                using (FileStream fs = new FileStream(Input, FileMode.Open, FileAccess.Read))
                using (StreamReader sr = new StreamReader(fs))
                {
                    input.Append(sr.ReadToEnd());
                }
            }
            return input;
        }

        public string GetTaskAction()
        {
            // A null File is shown as "(empty)".
            return String.Format("Writes to PDF file {0}", File ?? "(empty)");
        }

        /// <summary>
        /// Set by the host; the private getter means only this class can read it.
        /// </summary>
        public JITCheckerDelegate JITChecker { private get; set; }
    }
}
