/*
 * Runs the WriteToPDF task twice on one output file through PluginHost: first with verbatim text,
 * then with a text file to append. PdfSharpCore then checks the result: the file is encrypted, has
 * one page per run with that run's text, and the source text file is gone. Page text is recovered
 * by decoding the glyph codes of the page's Tj operators.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using ChronosHostExample;
using JaldaVo.Chronos.Plugin;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Content;
using PdfSharpCore.Pdf.Content.Objects;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace JaldaVo.Chronos.Plugins.WriteToPDF.Tests
{
    public class WriteToPDFTests
    {
        private readonly PluginHost mHost = new PluginHost();
        private readonly List<string> mRunlog = new List<string>();

        private void RunTask(params string[] parameters)
        {
            var task = (ITask)mHost.Create(typeof(WriteToPDF), mRunlog.Add);
            // Each parameter is split at its first '=' only, so a value may contain '='.
            // Append=true is added to every run, which makes the second run add to the first file.
            foreach (string parameter in parameters.Concat(new[] { "FontSize=10", "PageFormat=A4", "Append=true" }))
            {
                string[] nameValue = parameter.Split(new[] { '=' }, 2);
                mHost.SetParameter(task, nameValue[0], nameValue[1]);
            }
            mHost.Run(task, mRunlog.Add);
        }

        [Fact]
        public void WritesTextThenAppendsTextFileToEncryptedPdf()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string pdf = Path.Combine(folder, "out.pdf");
            string textFile = Path.Combine(folder, "in.txt");
            File.WriteAllText(textFile, "appended");

            RunTask("File=" + pdf, "InputType=Verbatim", "Input=verbatim");
            RunTask("File=" + pdf, "InputType=Textfile", "Input=" + textFile, "DeleteSourceFileAfterPDFCreation=true");

            // Encrypted with the task's owner password: only that opens the file for changes.
            Assert.Throws<PdfReaderException>(() => PdfReader.Open(pdf, PdfDocumentOpenMode.Modify));
            Assert.Equal(2, PdfReader.Open(pdf, "1e53814f-adbe-4d2b-ab43-439c480b0215", PdfDocumentOpenMode.Modify).PageCount);
            // Import mode opens the file without a password, so no password is needed for reading.
            PdfDocument document = PdfReader.Open(pdf, PdfDocumentOpenMode.Import);
            Assert.Equal(new[] { "verbatim", "appended" }, document.Pages.Cast<PdfPage>().Select(PageText));
            Assert.False(File.Exists(textFile));
        }

        /// <summary>The page's text: its Tj glyph codes mapped through the font's ToUnicode map.</summary>
        private static string PageText(PdfPage page)
        {
            var unicode = new Dictionary<int, char>();
            PdfDictionary fonts = page.Resources.Elements.GetDictionary("/Font");
            foreach (string key in fonts.Elements.Keys)
            {
                PdfDictionary cmap = fonts.Elements.GetDictionary(key).Elements.GetDictionary("/ToUnicode");
                // Matches three adjacent four-digit hex codes, as in a bfrange entry; two-code
                // bfchar entries do not match.
                foreach (Match range in Regex.Matches(Encoding.ASCII.GetString(cmap.Stream.UnfilteredValue), "<(\\w{4})><(\\w{4})><(\\w{4})>"))
                {
                    int[] v = Enumerable.Range(1, 3).Select(i => System.Convert.ToInt32(range.Groups[i].Value, 16)).ToArray();
                    for (int glyph = v[0]; glyph <= v[1]; glyph++)
                    {
                        // Maps the range onto consecutive characters: for <0003><0005><0041>,
                        // glyphs 3, 4 and 5 become 'A', 'B' and 'C'.
                        unicode[glyph] = (char)(v[2] + glyph - v[0]);
                    }
                }
            }
            var text = new StringBuilder();
            foreach (COperator op in ContentReader.ReadContent(page).OfType<COperator>().Where(o => o.Name == "Tj"))
            {
                string codes = ((CString)op.Operands[0]).Value;
                // Glyph codes are two characters, high byte first. A trailing odd character is
                // skipped, and a code missing from the map throws.
                for (int i = 0; i + 1 < codes.Length; i += 2)
                {
                    text.Append(unicode[(codes[i] << 8) | codes[i + 1]]);
                }
            }
            return text.ToString();
        }
    }
}
