// Stand-in for HtmlLabel of HtmlRenderer.WinForms (an HTML renderer, which is not served here and is not rebuilt):
// only the members the program uses. It renders no HTML layout: the text is shown as plain lines, one per table
// row or block element, with the cells of a row separated by tabs. The column widths of the last table
// (ArtLastTableWidths) are taken from the width attributes of its widest row instead of a layout.
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TheArtOfDev.HtmlRenderer.Core.Dom
{
    /// <summary>
    /// Column widths of the table that an HtmlLabel laid out last.
    /// </summary>
    public static class ArtLastTableWidths
    {
        public static double[] ColumnWidths;
    }
}

namespace TheArtOfDev.HtmlRenderer.WinForms
{
    public class HtmlLabel : Label
    {
        string html_ = string.Empty;

        /// <summary>
        /// CSS applied before the document's own styles; kept, not applied.
        /// </summary>
        public string BaseStylesheet { get; set; }

        public override string Text
        {
            // Label measures and paints what Text returns: the plain lines, not the HTML source.
            get { return base.Text; }
            set
            {
                html_ = value ?? string.Empty;
                base.Text = PlainText(html_);
                TheArtOfDev.HtmlRenderer.Core.Dom.ArtLastTableWidths.ColumnWidths = LastTableWidths(html_);
            }
        }

        /// <summary>
        /// Width attributes of the cells of the last table's row with the most cells; null when
        /// the text has no table or that row has a cell without a width.
        /// </summary>
        static double[] LastTableWidths(string html)
        {
            int start = html.LastIndexOf("<table", System.StringComparison.OrdinalIgnoreCase);
            if (start < 0)
                return null;
            double[] widest = null;
            foreach (Match row in Regex.Matches(html.Substring(start), @"<tr\b.*?(?=<tr\b|</table)", RegexOptions.IgnoreCase | RegexOptions.Singleline))
            {
                MatchCollection cells = Regex.Matches(row.Value, @"<t[dh]\b[^>]*>", RegexOptions.IgnoreCase);
                if (widest != null && cells.Count <= widest.Length)
                    continue;
                double[] widths = new double[cells.Count];
                bool complete = cells.Count > 0;
                for (int i = 0; i < cells.Count && complete; i++)
                {
                    Match width = Regex.Match(cells[i].Value, @"width\s*=\s*""?(\d+(\.\d+)?)", RegexOptions.IgnoreCase);
                    complete = width.Success;
                    if (complete)
                        widths[i] = double.Parse(width.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                if (complete)
                    widest = widths;
            }
            return widest;
        }

        static string PlainText(string html)
        {
            string text = Regex.Replace(html, @"<\s*(style|script)[^>]*>.*?<\s*/\s*\1\s*>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<\s*/\s*t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<\s*(br|/tr|/p|/div|/h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", string.Empty);
            text = Regex.Replace(text, @"[ \t]*\n[ \t]*", "\n");
            return WebUtility.HtmlDecode(text).Trim();
        }
    }
}
