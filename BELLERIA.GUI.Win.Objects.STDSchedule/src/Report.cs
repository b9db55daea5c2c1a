/*
 * Shows an STDSchedule document in an embedded local report and feeds its subreports with data on
 * demand. Init stores the document, picks the report resource, binds the main data source and
 * renders. During rendering the subreport handler serves the document's sorted main collection to
 * a subreport whose first parameter is blank. For a subreport whose parameter holds a row key, it
 * looks that key up in the collections already served and supplies that row's child collection.
 * Each served collection is remembered, so subreports nested deeper can find their parent rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

using BELLERIA.BLL.Objects.STDSchedule;
using BELLERIA.BLL.Document;

using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.STDSchedule
{
    public partial class Report : Form
    {
        public Report()
        {
            InitializeComponent();
            // Without this handler, subreports get no data sources and show nothing.
            reportViewerControl.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
        }

        private BELLERIA.BLL.Objects.STDSchedule.Document document_ = null;
        /// <summary>
        /// Collections already served to subreports, searched in order for rows by key; rebuilt
        /// when the main collection is served and dropped on any request the handler cannot match.
        /// </summary>
        private List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;

        public BELLERIA.BLL.Objects.STDSchedule.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0 )
            {
                // A blank first parameter marks a top-level subreport; any other value is treated
                // as a row key.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSTDScheduleMain")
                    {
                        SortHelper.DefaultCollectionSort(document_.STDScheduleMainCollection);
                        // The cast to RowCollection gives access to Rows, which is what the report
                        // binds to.
                        e.DataSources.Add(new ReportDataSource("DSSTDScheduleMain", ((RowCollection)document_.STDScheduleMainCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.STDScheduleMainCollection);

                    }
                    else if (lastknown_collections != null)
                    {
                        lastknown_collections.Clear();
                        lastknown_collections = null;
                    }
                }
                else if(lastknown_collections != null)
                {
                    IRow row = null;
                    foreach (IRowCollection col in lastknown_collections)
                    {
                        // The first collection that returns a row for the key wins, so earlier
                        // collections take precedence on duplicate keys.
                        row = col[e.Parameters[0].Values[0]];
                        if (row != null)
                        {
                            break;
                        }
                    }
                    if (row != null)
                    {
                        // The child collection's key is the data source name minus its first two
                        // characters, e.g. "DSItems" gives "Items".
                        IRowCollection collection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(collection);
                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                        // Remembered so subreports nested inside this one can look up their parent
                        // rows here.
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

        public void Init(BLL.Objects.STDSchedule.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps repeated Init calls from piling up data sources.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }
    }
}
