/*
 * Shows an embedded local report in a form and feeds its subreports from the collections of a
 * stored document. Init stores the document, picks the embedded report resource, binds one named
 * data set and renders. The viewer then raises LocalReport_SubreportProcessing for each subreport.
 * That handler serves a top-level subreport from one of six named document collections. A nested
 * subreport is served by finding its parent row, by key, among the collections already handed out.
 * The handler reads document_, so the document has to be set, through Init or the Document
 * property, before the report renders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.BLL.Common.Utils;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    public class Report : Form
    {
        /// <summary>
        /// Source of every subreport's rows; replaced by each Init call or by the Document setter.
        /// </summary>
        private Document document_ = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built in InitializeComponent, so it is non-null only after that call.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        public Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return this.reportViewerControl; }
        }

        public Report()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the viewer field is still null before
            // it.
            this.reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Collections handed to subreports since the last top-level subreport, in the order
        /// served; nested requests search them for their parent row, and any top-level or unserved
        /// request replaces or drops the list.
        /// </summary>
        private List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Requests without a parameter or without a data source name get no data and reset the
            // known collections.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count>0)
            {
                // Only the first value of the first parameter is read; blank or whitespace marks a
                // top-level subreport, anything else is taken as a parent row key.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    // Each named branch sorts the collection before binding so rows appear in
                    // default order, then starts a fresh list holding only that collection.
                    if (e.DataSourceNames[0] == "DSWorkPlace2_2")
                    {
                        SortHelper.DefaultCollectionSort(document_.WorkPlace2_2Collection);
                        e.DataSources.Add(new ReportDataSource("DSWorkPlace2_2", document_.WorkPlace2_2Collection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WorkPlace2_2Collection);
                    }
                    else if (e.DataSourceNames[0] == "DSWP2_2DocTypes")
                    {
                        SortHelper.DefaultCollectionSort(document_.WP2_2DocTypesCollection);
                        e.DataSources.Add(new ReportDataSource("DSWP2_2DocTypes", document_.WP2_2DocTypesCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WP2_2DocTypesCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSWP2_ADITIONAL_DOCS")
                    {
                        SortHelper.DefaultCollectionSort(document_.WP2_ADITIONAL_DOCSCollection);
                        e.DataSources.Add(new ReportDataSource("DSWP2_ADITIONAL_DOCS", document_.WP2_ADITIONAL_DOCSCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WP2_ADITIONAL_DOCSCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSWP2_FDApplication")
                    {
                        SortHelper.DefaultCollectionSort(document_.WP2_FDApplicationCollection);
                        e.DataSources.Add(new ReportDataSource("DSWP2_FDApplication", document_.WP2_FDApplicationCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WP2_FDApplicationCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSWP2_2Implementation")
                    {
                        SortHelper.DefaultCollectionSort(document_.WP2_2ImplementationCollection);
                        e.DataSources.Add(new ReportDataSource("DSWP2_2Implementation", document_.WP2_2ImplementationCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WP2_2ImplementationCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSWP2_2Libs")
                    {
                        SortHelper.DefaultCollectionSort(document_.WP2_2LibsCollection);
                        e.DataSources.Add(new ReportDataSource("DSWP2_2Libs", document_.WP2_2LibsCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.WP2_2LibsCollection);
                    }
                    else
                    {
                        // An unrecognised top-level name adds no data source, so that subreport
                        // renders without data, and nested lookups find nothing.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else
                {
                    // With no known collections a nested request cannot be resolved and gets no
                    // data source.
                    if (lastknown_collections != null)
                    {
                        BELLERIA.BLL.Document.IRow last_row = null;
                        foreach (BELLERIA.BLL.Document.IRowCollection c in lastknown_collections)
                        {
                            // Looked up by key in each known collection in turn; the first
                            // collection holding the key wins, and child collections added below
                            // are searched too.
                            last_row = c[e.Parameters[0].Values[0]];
                            if (last_row != null)
                                break;
                        }
                        if (last_row != null)
                        {
                            // The row is treated as a piece container; the data source name minus
                            // its first two characters names the child collection, e.g. "DSChild"
                            // selects piece "Child".
                            BELLERIA.BLL.Document.IRowCollection _collection = ((BELLERIA.BLL.Document.IPieceCollection)last_row).PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(_collection);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], _collection.Rows));
                            // Appended so that deeper subreports can find rows of this child
                            // collection as their parents.
                            lastknown_collections.Add(_collection);
                        }
                    }
                    else
                    {
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
            }
            else
            {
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

        /// <summary>
        /// ReportName is the embedded report resource and dsName the data source name the report
        /// expects. Sources are cleared first, so repeated calls do not stack bindings. document_
        /// is assigned before RefreshReport because rendering triggers subreport processing, which
        /// reads it.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;
            this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            this.reportViewerControl.LocalReport.DataSources.Clear();
            this.reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form's Name and title both come from the same localized resource string, and the
        /// viewer fills the whole client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            this.reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportViewerControl.Location = new System.Drawing.Point(0, 0);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.Size = new System.Drawing.Size(620, 297);
            this.reportViewerControl.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 297);
            this.Controls.Add(this.reportViewerControl);
            this.Name = Resource.BUTTON_REPORT;
            this.Text = Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);
        }
    }
}
