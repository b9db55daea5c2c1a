/*
 * Shows an embedded local report in a docked ReportViewer and feeds its subreports from
 * collections of a GALNEVO document. Init stores the document, selects the report resource, binds
 * the main data source and refreshes the viewer. During rendering, LocalReport_SubreportProcessing
 * answers each subreport request. A request with a blank first parameter gets one of three
 * top-level collections and restarts the list of known collections. A request carrying a key finds
 * the matching row in those collections, supplies that row's child piece, and adds the piece to
 * the list for deeper subreports. A document must be set before a top-level subreport is rendered.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.GALNEVO;
using Document = BELLERIA.BLL.Objects.GALNEVO.Document;

using Microsoft.Reporting.WinForms;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.GALNEVO
{
    public partial class Report : Form
    {
        private Document document_ = null;
        /// <summary>
        /// Collections searched in order to resolve a subreport's key parameter to a parent row.
        /// Null until a top-level subreport has been served, and reset whenever a request matches
        /// no known branch.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public Document Document
        {
            get { return this.document_; }
            set { this.document_ = value; }
        }

        public ReportViewer ReportViewer
        {
            get { return this.reportViewerControl; }
        }


        public Report()
        {
            InitializeComponent();
            // Subscribed once here, so every subreport rendered by the local report is routed
            // through the handler below.
            this.reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        #region Events Handler
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Requests lacking a parameter or a data source name discard the known collections, so
            // keyed requests that follow find nothing until a top-level subreport is served again.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A blank first value marks a top-level subreport; any other value is treated as
                // the key of a row in a collection served earlier.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSGALNEVO")
                    {
                        // Sorted before binding so the rows appear in default order; this
                        // collection then becomes the only entry of a fresh known list.
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(this.document_.GALNEVOCollection);
                        e.DataSources.Add(new ReportDataSource("DSGALNEVO", this.document_.GALNEVOCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<IRowCollection>();
                        this.lastknown_collections.Add(this.document_.GALNEVOCollection);
                        return;
                    }
                    if (e.DataSourceNames[0] == "DSMEI_EXPORT_REPORTS")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(this.document_.IXRIFEN_EXPORT_REPORTSCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_EXPORT_REPORTS", this.document_.IXRIFEN_EXPORT_REPORTSCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<IRowCollection>();
                        this.lastknown_collections.Add(this.document_.IXRIFEN_EXPORT_REPORTSCollection);
                        return;
                    }
                    if (e.DataSourceNames[0] == "DSMEI_EXPORT_SET")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(this.document_.IXRIFEN_EXPORT_SETCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_EXPORT_SET", this.document_.IXRIFEN_EXPORT_SETCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<IRowCollection>();
                        this.lastknown_collections.Add(this.document_.IXRIFEN_EXPORT_SETCollection);
                        return;
                    }
                    // An unrecognised top-level data source name adds no data and clears the known
                    // list.
                    if (this.lastknown_collections != null)
                    {
                        this.lastknown_collections.Clear();
                        this.lastknown_collections = null;
                    }
                }
                else
                {
                    if (this.lastknown_collections != null)
                    {
                        IRow row = null;
                        // Collections are searched in the order they were added, and the first one
                        // returning a non-null row for the key wins, so a top-level match takes
                        // precedence over any child collection added later.
                        foreach (IRowCollection collection in this.lastknown_collections)
                        {
                            row = collection[e.Parameters[0].Values[0]];
                            if (row != null) break;

                        }
                        if (row != null)
                        {
                            // The data source name minus its first two characters is the piece
                            // key, so "DSMEI_EXPORT_REPORTS" looks up "IXRIFEN_EXPORT_REPORTS" on the
                            // parent row. The row must implement IPieceCollection or the cast
                            // throws.
                            IRowCollection collection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                            BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(collection);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));

                            // Appending the child collection lets a nested subreport look up keys
                            // of its rows. The list keeps growing until a top-level or unmatched
                            // request resets it.
                            this.lastknown_collections.Add(collection);

                        }
                    }
                }
            }
            else
            {
                if (this.lastknown_collections != null)
                {
                    this.lastknown_collections.Clear();
                    this.lastknown_collections = null;
                }
            }
        }
        #endregion Events Handler

        private void Report_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears any data sources left from an earlier call before adding the new one, so calling
        /// Init again swaps both report and data. dsName must match the dataset name used in the
        /// report definition.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            this.document_ = document;
            this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            this.reportViewerControl.LocalReport.DataSources.Clear();
            this.reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }
    }
}
