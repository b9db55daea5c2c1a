/*
 * Hosts a ReportViewer that renders a local embedded report for one document and supplies data to
 * its subreports on demand. Init stores the document, sets the embedded report and its single
 * top-level data source, then refreshes the viewer. As each subreport is processed, the viewer
 * raises SubreportProcessing. When the subreport's first parameter is blank, the handler serves
 * one of the document's header collections, chosen by data source name, and restarts the
 * remembered chain with it. When the parameter holds a key, it finds that row in the remembered
 * collections and serves the row's child collection of the same name, appending it so deeper
 * levels can resolve.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.PRIVONEX
{
    public class Report : Form
    {
        /// <summary>
        /// Source of every header collection the subreport handler serves; it stays null until Init
        /// or the Document setter assigns it.
        /// </summary>
        BELLERIA.BLL.Objects.PRIVONEX.Document   document_ = null;
        public BELLERIA.BLL.Objects.PRIVONEX.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        #region Переопределяем алгоритмы построения отчетов.
        
        /// <summary>
        /// Collections already served in the current chain, in the order they were added. Keyed
        /// subreports search them front to back and append the child they serve. The chain is
        /// replaced whenever a header collection is served, and it is dropped on unhandled input.
        /// </summary>
        List<IRowCollection> lastknown_collections = null;

        /// <summary>
        /// Exposes the hosted viewer itself, so changes made by callers act on the same LocalReport
        /// that Init configures.
        /// </summary>
        public ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }

        public Report()
        {
            InitializeComponent();

            // Subscribed once per form, so every subreport the viewer processes goes through the
            // handler below.
            reportViewerControl.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
        }

        /// <summary>
        /// Only the first parameter's first value and the first data source name are read. If there
        /// are no parameters or no data source names, nothing is added and the chain is dropped at
        /// the end.
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A null, empty or whitespace value marks a header-level subreport, whose rows
                // come straight from document_. Any other value is treated as a row key.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    #region Подчиненные объекты шапки объекта.
                    // Each header branch follows the same pattern. It sorts the collection, hands
                    // over its rows under the same name, and then restarts the chain with just
                    // this collection before returning.
                    if (e.DataSourceNames[0] == "DSPRIVONEX")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEXCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX", document_.PRIVONEXCollection.Rows));

                        // Dropping the old list means keys from a previously served collection can
                        // no longer match in later keyed subreports.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEXCollection);
                        return;   
                    }
                    if (e.DataSourceNames[0] == "DSRALDEVIK_PIECE")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_PIECECollection);
                        e.DataSources.Add(new ReportDataSource("DSRALDEVIK_PIECE", document_.RALDEVIK_PIECECollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_PIECECollection);
                        return;   
                    }
                    if (e.DataSourceNames[0] == "DSPRIVONEX_APPROVER")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_APPROVERCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_APPROVER", document_.PRIVONEX_APPROVERCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_APPROVERCollection);
                        return;   
                    }
                    
                    if (e.DataSourceNames[0] == "DSPRIVONEX_DRAROLIO")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_DRAROLIOCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_DRAROLIO", document_.PRIVONEX_DRAROLIOCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_DRAROLIOCollection);
                        return;   
                    }
                    // Here the data source name differs from the collection it serves:
                    // "DSMEI_STATREPORT_MASK" is filled from IXRIFEN_STATREPORT_MASKCollection.
                    if (e.DataSourceNames[0] == "DSMEI_STATREPORT_MASK")
                    {
                        SortHelper.DefaultCollectionSort(document_.IXRIFEN_STATREPORT_MASKCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_STATREPORT_MASK", document_.IXRIFEN_STATREPORT_MASKCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.IXRIFEN_STATREPORT_MASKCollection);
                        return;   
                    }
                    if (e.DataSourceNames[0] == "DSPRIVONEX_MLOG")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_MLOGCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_MLOG", document_.PRIVONEX_MLOGCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_MLOGCollection);
                        return;   
                    }

                    if (e.DataSourceNames[0] == "DSPRIVONEX_HISTORY")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_HISTORYCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_HISTORY", document_.PRIVONEX_HISTORYCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_HISTORYCollection);
                        return;   
                    }
                    if (e.DataSourceNames[0] == "DSPRIVONEX_REF")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_REFCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_REF", document_.PRIVONEX_REFCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_REFCollection);
                        return;   
                    }
                    if (e.DataSourceNames[0] == "DSPRIVONEX_DTABLES")
                    {
                        SortHelper.DefaultCollectionSort(document_.PRIVONEX_DTABLESCollection);
                        e.DataSources.Add(new ReportDataSource("DSPRIVONEX_DTABLES", document_.PRIVONEX_DTABLESCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PRIVONEX_DTABLESCollection);
                        return;   
                    }
                    #endregion
                }
                else if (lastknown_collections != null)
                {
                    IRow r = null;
                    // The search stops at the first collection whose indexer returns a row for the
                    // key, so collections added earlier take precedence when several hold that
                    // key.
                    foreach (IRowCollection c in lastknown_collections)
                    {
                        r = c[e.Parameters[0].Values[0]];
                        if (r != null)
                            break;
                    }
                    // If no collection holds the key, no data source is added. The early return
                    // still keeps the chain intact for later subreports.
                    if (r != null)
                    {
                        // The child table is named by the data source name minus its two-character
                        // prefix, e.g. "DSPRIVONEX_REF" gives "PRIVONEX_REF". The found row must
                        // implement IPieceCollection, or the cast throws.
                        IRowCollection piece = ((IPieceCollection)r).PieceByKey(e.DataSourceNames[0].Substring(2)); // Убираем префикс из двух символов имени источника данных
                        // Child rows are sorted the same way as header rows before the report sees
                        // them.
                        SortHelper.DefaultCollectionSort(piece);
                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], piece.Rows));
                        // Appending lets a subreport nested inside this one find its parent row by
                        // key in the child collection. The list keeps growing until the next
                        // header subreport or a fallthrough resets it.
                        lastknown_collections.Add(piece);
                    }
                    return;
                }
            }
            // Reached when parameters or data source names are missing, or when a blank key names
            // no known header collection. In both cases no data is supplied and the chain is
            // discarded.
            if (lastknown_collections != null)
            {
                lastknown_collections.Clear();
                lastknown_collections = null;
            }
        }
        #endregion Переопределяем алгоритмы построения отчетов.

        /// <summary>
        /// Wired to Load in InitializeComponent but empty; all report setup happens in Init.
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// dsName must match the data set name inside the embedded report definition named by
        /// ReportName. The document is stored first because subreport processing reads document_
        /// once the report refreshes.
        /// </summary>
        public void Init(BELLERIA.BLL.Objects.PRIVONEX.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first stops a repeated Init from leaving data sources from an earlier
            // report alongside the new one.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }

        private System.ComponentModel.IContainer components = null;
        private ReportViewer reportViewerControl;

        /// <summary>
        /// components is released only when disposing is true, that is, when Dispose is called
        /// explicitly rather than from a finalizer.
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
        /// The viewer is docked to fill the whole form. The form's name and caption both come from
        /// the same resource string.
        /// </summary>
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
