// Stands in for the NReco.PdfGenerator library (HtmlToPdfConverter, PageMargins), which the package
// registry does not serve. Like the original it drives wkhtmltopdf, here Debian's /usr/bin/wkhtmltopdf:
// the HTML goes through a temp file, and the PDF is read back from another. Sizes are in millimetres.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace NReco.PdfGenerator
{
    public class PageMargins
    {
        public float? Top { get; set; }
        public float? Bottom { get; set; }
        public float? Left { get; set; }
        public float? Right { get; set; }
    }

    public class HtmlToPdfConverter
    {
        public PageMargins Margins { get; set; }
        public float? PageWidth { get; set; }
        public float? PageHeight { get; set; }

        public byte[] GeneratePdf(string htmlContent)
        {
            string htmlFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            string pdfFile = Path.ChangeExtension(htmlFile, ".pdf");
            try
            {
                File.WriteAllText(htmlFile, htmlContent);
                string args = "-q";
                if (PageWidth.HasValue) args += " --page-width " + Mm(PageWidth);
                if (PageHeight.HasValue) args += " --page-height " + Mm(PageHeight);
                if (Margins != null)
                {
                    if (Margins.Top.HasValue) args += " -T " + Mm(Margins.Top);
                    if (Margins.Bottom.HasValue) args += " -B " + Mm(Margins.Bottom);
                    if (Margins.Left.HasValue) args += " -L " + Mm(Margins.Left);
                    if (Margins.Right.HasValue) args += " -R " + Mm(Margins.Right);
                }
                args += " \"" + htmlFile + "\" \"" + pdfFile + "\"";

                ProcessStartInfo psi = new ProcessStartInfo("wkhtmltopdf", args)
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardError = true
                };
                using (Process process = Process.Start(psi))
                {
                    string error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    // A missing or empty PDF raises a plain Exception carrying the exit code and
                    // the tool's error output, where NReco throws its own WkHtmlToPdfException.
                    if (!File.Exists(pdfFile) || new FileInfo(pdfFile).Length == 0)
                        throw new Exception("wkhtmltopdf exited with code " + process.ExitCode + ": " + error);
                }
                return File.ReadAllBytes(pdfFile);
            }
            finally
            {
                if (File.Exists(htmlFile)) File.Delete(htmlFile);
                if (File.Exists(pdfFile)) File.Delete(pdfFile);
            }
        }

        private static string Mm(float? value)
        {
            return value.Value.ToString(CultureInfo.InvariantCulture) + "mm";
        }
    }
}
