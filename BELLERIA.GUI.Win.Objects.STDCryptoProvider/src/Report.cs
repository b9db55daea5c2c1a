/*
 * Displays a local report in a form whose report viewer fills the client area, and supplies data
 * to nested subreports from the loaded document. Init stores the document, selects the embedded
 * report, binds one main data source and refreshes. The viewer then raises subreport events. A
 * root subreport starts a chain of tracked collections, and deeper subreports pass a row key that
 * is resolved against that chain. The document must be set before rendering, because the handler
 * reads it.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{

    public class Report : Form
    {

        private ReportViewer reportViewerControl;

        private System.ComponentModel.IContainer components = null;

        private BLL.Objects.STDCryptoProvider.Document document_ = null;

        /// <summary>
        /// Collections bound so far in the current subreport chain, searched in order for the row
        /// whose key a nested subreport passes; null when no chain is active.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public BLL.Objects.STDCryptoProvider.Document Document { get { return document_; } set { document_ = value; } }

        public ReportViewer ReportViewer { get { return reportViewerControl; } }

        public Report()
        {
            InitializeComponent();

            // Subscribed once, so every report shown through Init gets its subreport data from
            // this handler.
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    // A blank key with the root data source starts a new chain: the document's
                    // collection is sorted, bound, and becomes the only tracked collection.
                    if (e.DataSourceNames[0] == "DSSTDCryptoProvider")
                    {
                        SortHelper.DefaultCollectionSort(document_.STDCryptoProviderCollection);
                        e.DataSources.Add(new ReportDataSource("DSSTDCryptoProvider", ((RowCollection)document_.STDCryptoProviderCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.STDCryptoProviderCollection);
                    }
                    else if (lastknown_collections != null)
                    {
                        lastknown_collections.Clear();
                        lastknown_collections = null;
                    }
                }
                else if (lastknown_collections != null)
                {
                    IRow row = null;
                    foreach (IRowCollection collection in lastknown_collections)
                    {
                        // The first tracked collection holding a row with this key wins, in the
                        // order the collections were added.
                        row = collection[e.Parameters[0].Values[0]];
                        if (row != null)
                            break;
                    }
                    if (row != null)
                    {
                        // The child collection is named by the data source name minus its first
                        // two characters, so a source named DSItems selects piece Items.
                        IRowCollection collection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(collection);
                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                        // Tracked so that subreports nested inside this one can find their parent
                        // rows.
                        lastknown_collections.Add(collection);
                    }
                }
                else
                {
                    // A keyed subreport with no active chain gets no data source.
                    if (lastknown_collections != null)
                    {
                        lastknown_collections.Clear();
                        lastknown_collections = null;
                    }
                }
            }
            else
            {
                // Subreports without parameters or data source names get no data and end any
                // active chain.
                if (lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        private void Report_Load(object sender, EventArgs e)
        {

        }

        public void Init(BLL.Objects.STDCryptoProvider.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Existing sources are removed, so only the given data set is bound under dsName.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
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
            this.reportViewerControl = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewerControl
            // 
            this.reportViewerControl.Dock = DockStyle.Fill;
            this.reportViewerControl.Location = new Point(0, 0);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.Size = new Size(620, 297);
            this.reportViewerControl.TabIndex = 0;
            // 
            // Report
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(620, 297);
            this.Controls.Add(this.reportViewerControl);
            this.Name = Resource.BUTTON_REPORT;
            this.Text = Resource.BUTTON_REPORT;
            this.Load += new EventHandler(this.Report_Load);
            this.ResumeLayout(false);
        }
    }
}
