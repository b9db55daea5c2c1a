/*
 * Shows a report in a form that hosts a docked ReportViewer and feeds its nested subreports from
 * an STDPosition document. Init stores the document, picks the embedded report, installs one
 * top-level data source and renders it. When a subreport is rendered, the viewer calls the handler
 * wired in the constructor. That handler either loads the document's sorted FDPosition rows or,
 * given a row key, finds that row among the collections it already handed out and loads one of the
 * row's piece collections. The field lastknown_collections carries this state from one subreport
 * call to the next.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;

using BELLERIA.GUI.Win.Objects.STDPosition;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.STDPosition
{
    public class Report : Form
    {
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        private BELLERIA.BLL.Objects.STDPosition.Document document_ = null;

        public BELLERIA.BLL.Objects.STDPosition.Document Document { get { return document_; } set { document_ = value; } }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer { get { return reportViewerControl; } }

        /// <summary>
        /// Collections whose rows were given to subreports since the last top-level FDPosition
        /// load, in the order they were added; null means there is nothing to search.
        /// </summary>
        List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;
        private System.ComponentModel.IContainer components = null;

        public Report()
        {
            InitializeComponent();
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Every branch that cannot serve a subreport sets the list to null, so later keyed lookups
        /// find nothing until "DSFDPosition" is loaded again.
        /// </summary>
        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {

            if (e.Parameters.Count > 0)
            {
                if (e.DataSourceNames.Count > 0)
                {
                    // A blank first parameter value means the subreport has no parent row key, so
                    // it is served from the document itself.
                    if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                    {
                        switch (e.DataSourceNames[0])
                        {
                            case "DSFDPosition":
                                // we hebben een collectie nodig zodat we sorteren kunnen
                                // maar locale rows hebben zijn ook oké
                                BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDPositionCollection);
                                e.DataSources.Add(new ReportDataSource("DSFDPosition", document_.FDPositionCollection.Rows));
                                if (lastknown_collections != null)
                                {
                                    lastknown_collections.Clear();
                                    lastknown_collections = null;
                                }
                                // Starting a new list here drops collections from earlier renders,
                                // so only this rendering's rows are searched.
                                lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                                lastknown_collections.Add(document_.FDPositionCollection);
                                break;
                            default:
                                if (lastknown_collections != null)
                                {
                                    lastknown_collections.Clear();
                                    lastknown_collections = null;
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (lastknown_collections != null)
                        {
                            BELLERIA.BLL.Document.IRow rw = null;
                            // Collections are searched in insertion order, and the first
                            // collection that returns a non-null row for the key wins.
                            foreach (BELLERIA.BLL.Document.IRowCollection collectionCurrent in lastknown_collections)
                            {
                                rw = collectionCurrent[e.Parameters[0].Values[0]];
                                if (rw != null)
                                    break;
                            }

                            if (rw != null)
                            {
                                // The row must implement IPieceCollection, and the piece name is
                                // the data source name without its first two characters; for
                                // example, "DSFDPosition" gives "FDPosition".
                                BELLERIA.BLL.Document.IRowCollection collectionPieceToAdd = ((BELLERIA.BLL.Document.IPieceCollection)rw).PieceByKey(e.DataSourceNames[0].Substring(2));
                                BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(collectionPieceToAdd);
                                e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collectionPieceToAdd.Rows));
                                // Appending the piece collection lets deeper subreports find their
                                // parent rows in it.
                                lastknown_collections.Add(collectionPieceToAdd);
                            }
                        }
                    }
                }
                else
                {
                    // Without a data source name nothing can be served, so the lookup state is
                    // discarded.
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
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        private void Report_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Call this before showing the form. Clearing the data sources first leaves only the given
        /// one, and the document must be set before any subreport asks for FDPosition rows.
        /// </summary>
        public void Init(BELLERIA.BLL.Objects.STDPosition.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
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

        /// <summary>
        /// The form uses Resource.BUTTON_REPORT as both its name and its title.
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
            this.Name = Resource.BUTTON_REPORT;
            this.Text = Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }//InitializeComponent
    }
}
