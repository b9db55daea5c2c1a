/*
 * Shows a journal document as an embedded local report in a window that a docked ReportViewer
 * fills. Init stores the document, selects the embedded report, replaces the main data source and
 * refreshes the viewer. While the report renders, the SubreportProcessing handler gives each
 * subreport its data. A subreport with an empty first parameter gets one of three top-level
 * journal collections and restarts the list of searchable collections. A subreport with a key gets
 * the matching row's piece collection, which is then added to that list. Init must run before
 * rendering, because the handler reads document_.
 */
#region Using

using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDJournal;
using Document = BELLERIA.BLL.Objects.FDJournal.Document;
using Microsoft.Reporting.WinForms;

#endregion

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public class Report : Form
    {
        #region Fields

        private ReportViewer reportViewerControl;
        private Document document_ = null;
        /// <summary>
        /// Collections searched when a keyed subreport asks for a row; null means no keyed lookup
        /// can succeed.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        public Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }

        #endregion

        #region Constructor

        public Report()
        {
            InitializeComponent();

            // Subscribed once here; without it, subreports would get no data.
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Needs at least one parameter and one data source name; otherwise the lookup state is
        /// dropped.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // An empty first parameter marks a top-level subreport; any other value is a row
                // key.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSJournal")
                    {
                        // Rows are sorted before they are handed over, so the report shows them in
                        // the default collection order.
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.JournalCollection);

                        e.DataSources.Add(new ReportDataSource("DSJournal", document_.JournalCollection.Rows));

                        // The previous chain of collections is discarded, so keyed lookups start
                        // from this collection only.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.JournalCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSJournalSrc")
                    {
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.JournalSrcCollection);

                        e.DataSources.Add(new ReportDataSource("DSJournalSrc", document_.JournalSrcCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.JournalSrcCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSJournalColumn")
                    {
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.JournalColumnCollection);

                        e.DataSources.Add(new ReportDataSource("DSJournalColumn", document_.JournalColumnCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.JournalColumnCollection);
                    }
                    else
                    {
                        // An unrecognised source name clears the state, so later keyed subreports
                        // find nothing until a top-level one runs again.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else
                {
                    if (lastknown_collections != null)
                    {
                        IRow row = null;

                        // The first known collection that holds the key wins; later collections
                        // are not searched.
                        foreach (IRowCollection collection in lastknown_collections)
                        {
                            row = collection[e.Parameters[0].Values[0]];

                            if (row != null)
                                break;
                        }

                        if (row != null)
                        {
                            // The piece key is the data source name without its first two
                            // characters; for example, "DSX" gives the key "X".
                            IRowCollection piece = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));

                            BLL.Common.Utils.SortHelper.DefaultCollectionSort(piece);

                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], piece.Rows));

                            // Appended so that subreports nested deeper can find rows in this
                            // piece as well.
                            lastknown_collections.Add(piece);
                        }
                    }
                }
            }
            else
            {
                // A subreport without parameters or data source names resets the chain.
                if (lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        private void Report_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Sets up the report and starts rendering; subreport data is supplied later, through the
        /// handler.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;

            // Cleared first so that the report is left with only the one named data source.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));

            // Starts rendering, and that is when SubreportProcessing is raised for each subreport.
            reportViewerControl.RefreshReport();
        } 

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Fills the form with the viewer and takes the form's name and title from a resource
        /// string.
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
            this.Name = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
