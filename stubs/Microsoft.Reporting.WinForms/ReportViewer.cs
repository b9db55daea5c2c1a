// Stand-in for Microsoft's ReportViewer WinForms control (a report renderer, which is not served here and is not
// rebuilt): only the members the program calls. It renders no report layout; RefreshReport shows the data sources
// that the program hands to the local report, one grid each, and Render gives their rows as tab-separated text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };

        public ReportViewer()
        {
            Controls.Add(pages);
        }

        public LocalReport LocalReport { get; private set; } = new LocalReport();

        public void Reset()
        {
            LocalReport = new LocalReport();
            pages.TabPages.Clear();
        }

        public void RefreshReport()
        {
            pages.TabPages.Clear();
            foreach (ReportDataSource source in LocalReport.DataSources)
            {
                var page = new TabPage(source.Name);
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = source.Value });
                pages.TabPages.Add(page);
            }
        }
    }

    public class LocalReport
    {
        public string ReportEmbeddedResource { get; set; }
        public string ReportDefinition { get; private set; }
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public event SubreportProcessingEventHandler SubreportProcessing;

        public void LoadReportDefinition(TextReader reader)
        {
            ReportDefinition = reader.ReadToEnd();
        }

        /// <summary>The rows of every data source as tab-separated text, whatever the format asked for.</summary>
        public byte[] Render(string format)
        {
            var text = new StringBuilder();
            foreach (ReportDataSource source in DataSources)
            {
                text.AppendLine(source.Name);
                object value = source.Value is System.Data.DataTable table ? table.DefaultView : source.Value;
                if (value is IEnumerable rows)
                    foreach (object row in rows)
                        text.AppendLine(row is System.Data.DataRowView view ? string.Join("\t", view.Row.ItemArray) : Convert.ToString(row));
            }
            return Encoding.UTF8.GetBytes(text.ToString());
        }

        /// <summary>Render(format) with the out values of the full overload: plain text, no streams, no warnings.</summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "text/plain";
            encoding = "utf-8";
            fileNameExtension = "txt";
            streams = new string[0];
            warnings = new Warning[0];
            return Render(format);
        }
    }

    /// <summary>A warning of a render; the stand-in gives none.</summary>
    public class Warning
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value is System.Data.DataSet set && set.Tables.Count > 0 ? set.Tables[0] : value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class ReportParameterInfo
    {
        public IList<string> Values { get; } = new List<string>();
    }

    public class ReportParameterInfoCollection : Collection<ReportParameterInfo> { }

    public delegate void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e);

    public class SubreportProcessingEventArgs : EventArgs
    {
        public IList<string> DataSourceNames { get; } = new List<string>();
        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();
        public ReportParameterInfoCollection Parameters { get; } = new ReportParameterInfoCollection();
    }
}
