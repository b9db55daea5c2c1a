/*
 * Shows an embedded local report in a docked ReportViewer and supplies data to its subreports on
 * demand. Init stores the document, picks the report resource, binds the main data source and
 * refreshes. Each nested subreport then raises a processing event whose first parameter is a row
 * key. An empty key with the main data source name starts a fresh chain of known collections. A
 * non-empty key is looked up in that chain, and the matching row's child piece becomes the
 * subreport's data.
 */
namespace BELLERIA.GUI.Win.Objects.STDScheduleStop
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Windows.Forms;
    using BELLERIA.Resources.FD.GUI.Win.Objects;
    using BELLERIA.BLL.Objects.STDScheduleStop;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.BLL.Document;
    using Document = BELLERIA.BLL.Objects.STDScheduleStop.Document;

    public partial class Report : Form
    {
        private Document document_ = null;
        /// <summary>
        /// Collections already handed to subreports, searched in order to find the parent row of a
        /// nested subreport; null when no chain is active.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public Report()
        {
            InitializeComponent();

            // Subreports get no data from Init, so every subreport data source is added by this
            // handler.
            reportViewerControl.LocalReport.SubreportProcessing +=
                new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // An empty or whitespace key marks a top-level subreport that reads the document's
                // main collection.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSTDScheduleStopMain")
                    {
                        // Sorts the collection in place before its rows are bound.
                        SortHelper.DefaultCollectionSort(document_.STDScheduleStopMainCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDScheduleStopMain", ((RowCollection)document_.STDScheduleStopMainCollection).Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        // Restarts the chain, so later key lookups only see collections bound
                        // since this top-level subreport.
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.STDScheduleStopMainCollection);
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
                else
                {
                    if (lastknown_collections != null)
                    {
                        IRow crow = null;

                        foreach (var c in lastknown_collections)
                        {
                            // The first collection holding a row with this key supplies the parent
                            // row.
                            crow = c[e.Parameters[0].Values[0]];

                            if (crow != null)
                                break;
                        }

                        if (crow != null)
                        {
                            // The piece key is the data source name minus its first two
                            // characters, so "DSStops" gives "Stops"; the cast requires the row to
                            // implement IPieceCollection.
                            IRowCollection collection = ((IPieceCollection)crow).PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(collection);
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], collection.Rows));
                            // Appending lets subreports nested below this one find their parent
                            // rows in this collection.
                            lastknown_collections.Add(collection);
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

        public void Init(Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;

            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps repeated Init calls from stacking data sources.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));

            this.reportViewerControl.RefreshReport();
        }
    }
}
