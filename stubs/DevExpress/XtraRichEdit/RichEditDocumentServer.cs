// Plain stand-in for DevExpress's rich-text document server (not served here): takes HTML and gives back its plain text.
using System.Net;
using System.Text.RegularExpressions;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export;

namespace DevExpress.XtraRichEdit
{
    public class RichEditDocumentServer
    {
        public string HtmlText { get; set; }

        public Document Document => new Document(HtmlText);
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentRange
    {
    }

    public class Document
    {
        private readonly string html;

        public Document(string html)
        {
            this.html = html ?? string.Empty;
        }

        public DocumentRange Range { get; } = new DocumentRange();

        /// <summary>
        /// Range and options are ignored here, unlike DevExpress; the tags are stripped, with line
        /// breaks at br and at closing block tags.
        /// </summary>
        public string GetText(DocumentRange range, PlainTextDocumentExporterOptions options)
        {
            string text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|li|tr|h[1-6])>", "\r\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}

namespace DevExpress.XtraRichEdit.Export
{
    public class PlainTextDocumentExporterOptions
    {
        public bool ExportBulletsAndNumbering { get; set; }
    }
}
