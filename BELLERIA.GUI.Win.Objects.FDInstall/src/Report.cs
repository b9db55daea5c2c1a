/*
 * Shows an embedded local report for an FD install document in a form that holds a ReportViewer,
 * and supplies the data for its subreports as the viewer asks for them. Init stores the document,
 * sets the main report and its one data source, and starts rendering. The viewer then raises
 * SubreportProcessing for each subreport. A subreport with a blank first parameter gets one of
 * three top-level collections of the document and starts a new list of known collections. A
 * subreport with a key gets a piece of the matching row in those collections. Init must run first,
 * because the handler reads the stored document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDInstall;
using Document = BELLERIA.BLL.Objects.FDInstall.Document;

namespace BELLERIA.GUI.Win.Objects.FDInstall
{
    public class Report : Form
    {
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        private System.ComponentModel.IContainer components = null;

        private Document document_ = null;
        public Document Document
        {
            get
            {
                return document_;
            }
            set
            {
                document_ = value;
            }
        }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get
            {
                return this.reportViewerControl;
            }
        }

        /// <summary>
        /// Collections known since the last top-level subreport, searched in order to resolve row
        /// keys and grown as pieces are served; null means there is nothing to resolve keys
        /// against.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public Report()
        {
            InitializeComponent();

            // Subscribing here makes the handler active before Init refreshes the report.
            this.reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Only calls with at least one parameter and one data source name get data; any other
            // call drops the known collections.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A blank first parameter marks a top-level subreport, whose data source name
                // picks which document collection to load.
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSFD_Inst_Build")
                    {
                        // The collection is sorted in place before the viewer reads its rows.
                        SortHelper.DefaultCollectionSort(document_.FD_Inst_BuildCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFD_Inst_Build", document_.FD_Inst_BuildCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        // The new list holds only this collection, so keyed subreports that follow
                        // resolve against it alone.
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FD_Inst_BuildCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSFD_Inst_Section")
                    {
                        SortHelper.DefaultCollectionSort(document_.FD_Inst_SectionCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFD_Inst_Section", document_.FD_Inst_SectionCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FD_Inst_SectionCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSFD_Inst_Common")
                    {
                        SortHelper.DefaultCollectionSort(document_.FD_Inst_CommonCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFD_Inst_Common", document_.FD_Inst_CommonCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FD_Inst_CommonCollection);
                    }
                    else
                    {
                        // An unrecognised top-level name adds no data source and clears the known
                        // collections.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else if (lastknown_collections != null)
                {
                    IRow instance = null;
                    // Collections are searched in the order they were added, and the first row
                    // found for the key wins; a null result counts as not found.
                    foreach(IRowCollection collection in lastknown_collections)
                    {
                        instance = collection[e.Parameters[0].Values[0]];
                        if (instance != null)
                            break;
                    }
                    if (instance != null)
                    {
                        // The piece key is the data source name without its first two characters,
                        // so "DSFD_Inst_Build" would become "FD_Inst_Build"; the row must
                        // implement IPieceCollection.
                        IRowCollection piece = ((IPieceCollection)instance).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(piece);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], piece.Rows));
                        // Adding the piece lets subreports nested inside it find their rows, and
                        // the list keeps growing until the next top-level subreport.
                        lastknown_collections.Add(piece);
                    }
                }
                else
                {
                    // With no known collections the key cannot be resolved, so no data source is
                    // added.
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
        /// ReportName is the name of the embedded report resource; the data sources are cleared
        /// first, so the main report ends up with only the one named dsName.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;

            this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            this.reportViewerControl.LocalReport.DataSources.Clear();
            this.reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));

            // Refreshing renders the report, and rendering raises the subreport events that read
            // document_.
            this.reportViewerControl.RefreshReport();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// the viewer and its other controls.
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
        /// Docks the viewer to fill the form and takes the form's name and title from a resource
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
    }
}
