/*
 * Writes each report in Reports to its own DBF file in the chosen folder, with the export template
 * key deciding what goes in. For one template, exportReport reads the report's JSON data and walks
 * the template's active tables and rows. From these it builds a column list out of the tables'
 * headers and a list of records. It then writes a DBF with two text fields for the table and row
 * codes, plus one numeric field per collected column. The path of each written file is appended to
 * the log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;
using enumBoolean = BELLERIA.BLL.Objects.GALNEVO.enumBoolean;

namespace IXRIFEN.GUI.Helper.dbf
{
    /// <summary>
    /// Окно выгрузки отчётов в DBF по шаблонам выгрузки
    /// </summary>
    public class FormDBFExport : Form
    {
        private BELLERIA.GUI.Win.PathSelect pathSelectFolder;
        private Label labelFolder;
        private Button buttonExport;
        private TextBox textBoxLog;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Выгружаемые отчёты по шаблонам выгрузки
        /// </summary>
        public Dictionary<IXRIFEN_EXPORT_REPORTS, BELLERIA.BLL.Objects.RALDEVIK.Document> Reports = null;

        public FormDBFExport()
        {
            InitializeComponent();
            if (!this.DesignMode)
            {
                this.Icon = IXRIFEN.Resources.IXRIFEN.Resource.GALNEVO;
            }
        }

        /// <summary>
        /// Each report goes to the file &lt;export code&gt;.dbf in the chosen folder.
        /// </summary>
        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Nothing happens unless Reports is set and the folder already exists; no folder is
            // created.
            if (Reports == null || string.IsNullOrWhiteSpace(pathSelectFolder.Path) || !Directory.Exists(pathSelectFolder.Path))
                return;
            var cur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            foreach (var pair in Reports)
            {
                // A template without a report is skipped and produces no file.
                if (pair.Value == null)
                    continue;
                // Example: a template whose MCode is " F12 " writes F12.dbf in the chosen folder.
                string file = Path.Combine(pathSelectFolder.Path, pair.Key.MCode.Trim() + ".dbf");
                exportReport(file, pair.Key, pair.Value);
                textBoxLog.AppendText(file + Environment.NewLine);
            }
            Cursor.Current = cur;
        }

        /// <summary>
        /// One record per exported row of each exported table: the table's and the row's export
        /// codes, then the row's values under the codes of the table's columns.
        /// </summary>
        private void exportReport(string file, IXRIFEN_EXPORT_REPORTS export, BELLERIA.BLL.Objects.RALDEVIK.Document report)
        {
            // The report's JSON is parsed once from the data row at index 0, then searched below
            // by table code and row code.
            IFDJsonable data = JSONHelper.ParseJSON(report.RALDEVIK_DATACollection[0, true].ReportJSONData, "Code");
            // One column list is shared by all tables, so the file gets the union of their column
            // codes, each once in first-seen order. A row of a table without a given column gets
            // null there.
            List<string> columns = new List<string>();
            List<object[]> records = new List<object[]>();
            // records and rows are filled together and stay aligned by index: records[i] holds the
            // codes and rows[i] holds the JSON row whose values fill that same record.
            List<KeyValuePair<IXRIFEN_EXPORT_ROWS, IFDJsonableElement>> rows = new List<KeyValuePair<IXRIFEN_EXPORT_ROWS, IFDJsonableElement>>();
            foreach (IXRIFEN_EXPORT_TABLES export_table in export.IXRIFEN_EXPORT_TABLESCollection.UnfilteredRows)
            {
                if (export_table.IsActive != enumBoolean.Yes)
                    continue;
                var table = export_table.TableRef as LORRANIA_REPORT_TABLE;
                if (table == null)
                    continue;
                foreach (LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                {
                    // Row-code, numbering and comment headers, and headers without a DBCode, get
                    // no field.
                    if (header.HeaderType == enumIXRIFEN_COLUMN_TYPE.RowCode || header.HeaderType == enumIXRIFEN_COLUMN_TYPE.Numeration
                        || header.HeaderType == enumIXRIFEN_COLUMN_TYPE.HeaderComment || string.IsNullOrWhiteSpace(header.DBCode))
                        continue;
                    // Codes are compared trimmed, so "A1 " and "A1" count as one column.
                    if (!columns.Contains(header.DBCode.Trim()))
                        columns.Add(header.DBCode.Trim());
                }
                // A table's columns are collected even when its JSON element is missing, so its
                // headers still become fields.
                IFDJsonable table_data = JSONHelper.FindElement(data, "LORRANIA_REPORT_TABLE", "Code", table.DBCode);
                if (table_data == null)
                    continue;
                foreach (IXRIFEN_EXPORT_ROWS export_row in export_table.IXRIFEN_EXPORT_ROWSCollection.UnfilteredRows)
                {
                    var row = export_row.RowRef as LORRANIA_REPORT_TABLE_ROW;
                    if (export_row.IsActive != enumBoolean.Yes || row == null)
                        continue;
                    var row_data = JSONHelper.FindElement(table_data, "LORRANIA_REPORT_TABLE_ROW", "Code", row.DBCode);
                    if (row_data == null)
                        continue;
                    records.Add(new object[] { export_table.MCode, export_row.MCode });
                    rows.Add(new KeyValuePair<IXRIFEN_EXPORT_ROWS, IFDJsonableElement>(export_row, row_data));
                }
            }

            List<DbfField> fields = new List<DbfField>();
            fields.Add(new DbfCharacterField("TABLE", 20));
            fields.Add(new DbfCharacterField("ROW", 20));
            foreach (var column in columns)
                fields.Add(new DbfNumericDecimalField(column.Length > 10 ? column.Substring(0, 10) : column, 15, 2));
            using (var writer = new DbfWriter(file, fields, null))
            {
                for (int i = 0; i < records.Count; i++)
                {
                    Dictionary<string, object> record = new Dictionary<string, object>();
                    // Values are keyed by each field's Name, so the record uses exactly the names
                    // made above, shortened ones included.
                    record[fields[0].Name] = records[i][0];
                    record[fields[1].Name] = records[i][1];
                    for (int c = 0; c < columns.Count; c++)
                    {
                        decimal? number = null;
                        IFDJsonableProperty value = null;
                        // The value is looked up in the row's properties by the full, untruncated
                        // column code.
                        if (rows[i].Value.PropertiesDictionary.TryGetValue(columns[c], out value) && value != null && value.Value != null)
                        {
                            decimal parsed;
                            // The value is turned into text with the invariant culture and parsed
                            // back. For example, "1,234.50" gives 1234.50 under NumberStyles.Any,
                            // while text such as "n/a" leaves null.
                            if (decimal.TryParse(Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture),
                                System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out parsed))
                                number = parsed;
                        }
                        // Missing, null or unparsable values are written as null.
                        record[fields[2 + c].Name] = number;
                    }
                    writer.Write(record);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pathSelectFolder = new BELLERIA.GUI.Win.PathSelect();
            this.labelFolder = new System.Windows.Forms.Label();
            this.buttonExport = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.Location = new System.Drawing.Point(8, 16);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(113, 13);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = "Папка выгрузки";
            // 
            // pathSelectFolder
            // 
            this.pathSelectFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pathSelectFolder.Description = "";
            this.pathSelectFolder.Location = new System.Drawing.Point(127, 12);
            this.pathSelectFolder.MinimumSize = new System.Drawing.Size(210, 20);
            this.pathSelectFolder.Name = "pathSelectFolder";
            this.pathSelectFolder.Size = new System.Drawing.Size(480, 21);
            this.pathSelectFolder.TabIndex = 1;
            // 
            // buttonExport
            // 
            this.buttonExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExport.Location = new System.Drawing.Point(613, 12);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(75, 21);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Text = "Выгрузить";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxLog.Location = new System.Drawing.Point(12, 42);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLog.Size = new System.Drawing.Size(676, 196);
            this.textBoxLog.TabIndex = 3;
            // 
            // FormDBFExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 250);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.pathSelectFolder);
            this.Controls.Add(this.labelFolder);
            this.Name = "FormDBFExport";
            this.Text = "Выгрузка в DBF";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
