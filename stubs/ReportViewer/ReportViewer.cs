// Stand-in for Microsoft.Reporting.WinForms (the ReportViewer control), which has no package for
// net48 under Mono. Only the members FormProductionTestReport_01/_02 call. It is no report
// renderer: it reads the .rdlc embedded in the calling assembly, fills each body Textbox whose
// value is "=Parameters!Name.Value" with that parameter's value (other values as written), shows
// the resulting lines in a read-only text box, and renders them as a plain PDF of Helvetica text.
// It has no toolbar, so ReportExport is never raised by the viewer itself.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }
    public enum ZoomMode { Percent, PageWidth, FullPage }
    public sealed class Warning { }
    public sealed class ReportExportEventArgs : CancelEventArgs { }
    public delegate void ExportEventHandler(object sender, ReportExportEventArgs e);

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Values.Add(value); }
        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
    }

    public sealed class ServerReport
    {
        /// <summary>
        /// Only a token is kept; unlike the real ServerReport, nothing here connects to a report
        /// server.
        /// </summary>
        public string BearerToken { get; set; }
    }

    public sealed class LocalReport
    {
        string sResource;
        Assembly aResources;
        readonly Dictionary<string, string> dcValues = new Dictionary<string, string>();

        public string ReportPath { get; set; }
        public string DisplayName { get; set; }

        /// <summary>Name of a manifest resource of the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return sResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sResource = value; aResources = Assembly.GetCallingAssembly(); }
        }

        XDocument Definition()
        {
            Stream s = string.IsNullOrEmpty(sResource) ? null : aResources.GetManifestResourceStream(sResource);
            if (s == null)
                throw new InvalidOperationException("The report definition for report '" + sResource + "' has not been specified.");
            using (s) return XDocument.Load(s);
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            HashSet<string> declared = new HashSet<string>();
            foreach (XElement p in Definition().Descendants())
                if (p.Name.LocalName == "ReportParameter") declared.Add((string)p.Attribute("Name"));
            foreach (ReportParameter p in parameters)
            {
                if (p == null) throw new ArgumentNullException("parameters");
                if (!declared.Contains(p.Name))
                    throw new ArgumentException("The report parameter '" + p.Name + "' does not exist.");
                dcValues[p.Name] = p.Values.Count > 0 ? p.Values[0] : null;
            }
        }

        /// <summary>The text of the body's textboxes, in document order, with parameters filled in.</summary>
        internal List<string> Lines()
        {
            List<string> lines = new List<string>();
            foreach (XElement tb in Definition().Descendants())
            {
                if (tb.Name.LocalName != "Textbox") continue;
                StringBuilder sb = new StringBuilder();
                foreach (XElement v in tb.Descendants())
                {
                    if (v.Name.LocalName != "Value") continue;
                    Match m = Regex.Match(v.Value.Trim(), @"^=\s*Parameters!(\w+)\.Value$");
                    string sValue;
                    sb.Append(m.Success ? (dcValues.TryGetValue(m.Groups[1].Value, out sValue) ? sValue : "") : v.Value);
                }
                lines.Add(sb.ToString());
            }
            return lines;
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // The real LocalReport also renders Excel, Word and image formats and reads page size
            // and margins from deviceInfo; here only PDF is accepted and deviceInfo is ignored.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Rendering extension '" + format + "' is not supported.");
            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return SimplePdf.Write(Lines());
        }
    }

    public class ReportViewer : UserControl
    {
        readonly TextBox txtReport = new TextBox();

        public ReportViewer()
        {
            txtReport.Multiline = true;
            txtReport.ReadOnly = true;
            txtReport.ScrollBars = ScrollBars.Both;
            txtReport.WordWrap = false;
            txtReport.Dock = DockStyle.Fill;
            Controls.Add(txtReport);
        }

        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        /// <summary>
        /// The value is stored but never read; the real viewer zooms its page with it.
        /// </summary>
        public ZoomMode ZoomMode { get; set; }
        public DisplayMode DisplayMode { get; private set; }
        public event ExportEventHandler ReportExport;

        /// <summary>
        /// This only records the mode. The real viewer switches to a print-layout page view, but
        /// this one shows the same text either way.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode) { DisplayMode = mode; }

        /// <summary>Shows the report's lines, or the error the report gives, as the real viewer does.</summary>
        public void RefreshReport()
        {
            // Runs at once on the calling thread, where the real viewer processes the report in
            // the background and raises RenderingComplete.
            try { txtReport.Lines = LocalReport.Lines().ToArray(); }
            catch (Exception ex) { txtReport.Text = ex.Message; }
        }
    }

    /// <summary>A minimal PDF 1.4: A4 pages of 12 pt Helvetica lines (WinAnsi), uncompressed.</summary>
    static class SimplePdf
    {
        const int iLinesPerPage = 50;

        internal static byte[] Write(List<string> lines)
        {
            int iPages = Math.Max(1, (lines.Count + iLinesPerPage - 1) / iLinesPerPage);
            List<byte[]> objects = new List<byte[]>();   // object n is objects[n - 1]
            StringBuilder kids = new StringBuilder();
            for (int p = 0; p < iPages; p++) kids.Append(4 + 2 * p).Append(" 0 R ");
            objects.Add(Latin1("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin1("<< /Type /Pages /Kids [" + kids + "] /Count " + iPages + " >>"));
            objects.Add(Latin1("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int p = 0; p < iPages; p++)
            {
                StringBuilder sb = new StringBuilder("BT /F1 12 Tf 14 TL 50 792 Td\n");
                for (int i = p * iLinesPerPage; i < Math.Min(lines.Count, (p + 1) * iLinesPerPage); i++)
                    sb.Append('(').Append(lines[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                sb.Append("ET");
                byte[] content = Latin1(sb.ToString());
                objects.Add(Latin1("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>"));
                objects.Add(Concat(Latin1("<< /Length " + content.Length + " >>\nstream\n"), content, Latin1("\nendstream")));
            }
            MemoryStream ms = new MemoryStream();
            Put(ms, Latin1("%PDF-1.4\n"));
            long[] offsets = new long[objects.Count];
            for (int n = 0; n < objects.Count; n++)
            {
                offsets[n] = ms.Position;
                Put(ms, Concat(Latin1((n + 1) + " 0 obj\n"), objects[n], Latin1("\nendobj\n")));
            }
            long xref = ms.Position;
            StringBuilder tail = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long o in offsets) tail.Append(o.ToString("0000000000")).Append(" 00000 n \n");
            tail.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            Put(ms, Latin1(tail.ToString()));
            return ms.ToArray();
        }

        // WinAnsi agrees with Latin-1 for the letters a Portuguese report uses; others become '?'.
        static byte[] Latin1(string s)
        {
            byte[] b = new byte[s.Length];
            for (int i = 0; i < s.Length; i++) b[i] = s[i] < 256 && (s[i] < 0x80 || s[i] >= 0xA0) ? (byte)s[i] : (byte)'?';
            return b;
        }

        static byte[] Concat(params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (byte[] p in parts) Put(ms, p);
            return ms.ToArray();
        }

        static void Put(Stream s, byte[] b) { s.Write(b, 0, b.Length); }
    }
}
