/*
 * Shows a local report in a window and supplies every subreport with its rows as the viewer asks
 * for them. Init binds a Document, an embedded report and its main data source, then refreshes,
 * which makes the viewer raise SubreportProcessing for each subreport instance. The handler keeps
 * a list of recently supplied collections. A subreport with a blank first parameter starts that
 * list from a top-level Document collection chosen by data source name. A subreport whose first
 * parameter holds a row key is answered from a piece collection of the row found in that list. The
 * Document must be set before rendering, because the handler reads it without checking for null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.RALDEVIK;
using Document = BELLERIA.BLL.Objects.RALDEVIK.Document;

namespace BELLERIA.GUI.Win.Objects.RALDEVIK
{
    public class Report: Form
    {
        #region Private fields
        /// <summary>
        /// Every subreport collection is read from this document; Init or the Document setter
        /// assigns it.
        /// </summary>
        private Document document_ = null;
        /// <summary>
        /// Null means there is no lookup context. A top-level subreport replaces the list with one
        /// collection, and each keyed subreport that finds its row appends that row's piece
        /// collection, so the list grows until the next reset.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent and docked to fill the form.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
        #endregion

        #region Public properties
        /// <summary>
        /// Swapping the document does not refresh the report; only subreport events raised later
        /// read the new value.
        /// </summary>
        public Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }
        /// <summary>
        /// Read-only, so callers can adjust the viewer but cannot replace it.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }
        #endregion

        #region ctor

        public Report()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the viewer exists only from then on;
            // the handler serves subreports of whatever report Init loads later.
            reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        #endregion

        /// <summary>
        /// Only the first parameter's first value and the first data source name are examined. A
        /// blank value selects a top-level collection by name, and a non-blank value is treated as
        /// a row key looked up in the remembered collections.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // A subreport with no parameters or no data source names clears the context and gets
            // no data. The next line assumes the first parameter carries at least one value.
            if(e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                if(String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if(e.DataSourceNames[0] == "DSRALDEVIK_INFO")
                    {
                        // The collection goes through SortHelper before its rows are handed over,
                        // so the subreport lists them in the helper's default order.
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_INFOCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_INFO", document_.RALDEVIK_INFOCollection.Rows));
                        // The old list is discarded and a new one holding only this collection is
                        // started, so later keyed subreports search only beneath the latest
                        // top-level subreport.
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_INFOCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_DATA")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_DATACollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_DATA", document_.RALDEVIK_DATACollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_DATACollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_Approver")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_ApproverCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_Approver", document_.RALDEVIK_ApproverCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_ApproverCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_COMMENTS")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_COMMENTSCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_COMMENTS", document_.RALDEVIK_COMMENTSCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_COMMENTSCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_LINKED")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_LINKEDCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_LINKED", document_.RALDEVIK_LINKEDCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_LINKEDCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_COLORS")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_COLORSCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_COLORS", document_.RALDEVIK_COLORSCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_COLORSCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_SCAN")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_SCANCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_SCAN", document_.RALDEVIK_SCANCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_SCANCollection);
                    }
                    else if(e.DataSourceNames[0] == "DSRALDEVIK_MLOG")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_MLOGCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRALDEVIK_MLOG", document_.RALDEVIK_MLOGCollection.Rows));
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_MLOGCollection);
                    }
                    else
                    {
                        // An unrecognised name with a blank key also drops the context, so keyed
                        // subreports get no data until a known top-level subreport runs again.
                        if(lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else if(lastknown_collections != null)
                {
                    // The collections are searched in the order they were added, and the first one
                    // that returns a non-null row for the key wins. Earlier collections therefore
                    // shadow later ones that hold the same key.
                    IRow row = null;
                    foreach(var t in lastknown_collections)
                    {
                        row = t[e.Parameters[0].Values[0]];
                        if(row != null) break;
                    }
                    // If no collection holds the key, the subreport gets no data source and the
                    // list stays as it was.
                    if(row != null)
                    {
                        // Dropping the first two characters of the data source name gives the
                        // piece key, so "DSRALDEVIK_INFO" would give "RALDEVIK_INFO". The cast
                        // throws if the found row does not implement IPieceCollection.
                        var pieceCollection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(pieceCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], pieceCollection.Rows));
                        // Appending the piece collection lets deeper subreports find keys of its
                        // rows. For example, a blank-key "DSRALDEVIK_INFO" request leaves the list
                        // as [INFO]. A later "DSRALDEVIK_X" request with key "k1" finds row k1 in
                        // INFO, supplies its piece "RALDEVIK_X", and the list becomes [INFO, X].
                        lastknown_collections.Add(pieceCollection);
                    }
                }
                else
                {
                    // This branch is reached by a keyed request that arrives while no context
                    // exists; that request gets no data source.
                    if(lastknown_collections != null)
                    {
                        lastknown_collections.Clear();
                        lastknown_collections = null;
                    }
                }
            }
            else
            {
                if(lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        #region Private methods

        /// <summary>
        /// Attached to the form's Load event in InitializeComponent; it does nothing.
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region Public methods
        /// <summary>
        /// The order of steps matters. The document is stored before RefreshReport, which starts
        /// rendering and so the subreport events that read it. Clearing the data sources leaves
        /// dsName as the only binding of the main report. The subreport lookup list is not reset
        /// here, so it carries over until a top-level subreport replaces it.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only when called from Dispose(); components is never
        /// assigned here, so that branch is skipped. The base call then releases the form and its
        /// controls, including the viewer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewerControl
            // 
            this.reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerControl.Location = new System.Drawing.Point(0, 0);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.Size = new System.Drawing.Size(620, 297);
            this.reportViewerControl.TabIndex = 0;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 297);
            this.Controls.Add(this.reportViewerControl);
            this.Name = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
