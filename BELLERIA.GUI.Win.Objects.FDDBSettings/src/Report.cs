/*
 * Renders an embedded local report for a settings document in a ReportViewer and supplies its
 * subreports with data as the viewer asks for them. Init stores the document, picks the report
 * resource, binds the main data source and refreshes the viewer. The viewer then raises
 * SubreportProcessing for each subreport. The handler keeps a chain of collections already handed
 * out, so that a nested subreport can find its parent row by the key passed in its first
 * parameter. An empty key starts a new chain from the document's DBSettingsCollection.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.Resources.FD.GUI.Win.Objects;

using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDDBSettings;

namespace BELLERIA.GUI.Win.Objects.FDDBSettings
{
    public partial class Report : Form
    {
        public BELLERIA.BLL.Objects.FDDBSettings.Document Document { get { return document_; } set { document_ = value; } }

        private BELLERIA.BLL.Objects.FDDBSettings.Document document_ = null;
        /// <summary>
        /// Collections already given to subreports, searched in order for a parent row; null when
        /// no chain is active.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public ReportViewer ReportViewer { get { return reportViewerControl; } }

        public Report()
        {
            InitializeComponent();
            // Subscribed once here, so every subreport this viewer renders goes through the
            // handler.
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if ((e.Parameters.Count > 0) && (e.DataSourceNames.Count > 0))
            {
                // An empty first parameter value marks a root subreport, which takes its rows from
                // the document rather than from a parent row.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSDBSettings")
                    {
                        // Sorted before binding, so the rows appear in the default order.
                        SortHelper.DefaultCollectionSort(document_.DBSettingsCollection);
                        e.DataSources.Add(new ReportDataSource("DSDBSettings", document_.DBSettingsCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        // Restarts the chain with only the root collection, so later child
                        // subreports search from it.
                        lastknown_collections = new List<IRowCollection>() { document_.DBSettingsCollection };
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
                        IRow row_parent = null;

                        // The first collection whose indexer returns a row for the key wins, and
                        // the search stops there.
                        foreach (IRowCollection collection in lastknown_collections)
                        {
                            row_parent = collection[e.Parameters[0].Values[0]];
                            if (row_parent != null)
                                break;
                        }
                        if (row_parent != null)
                        {
                            // The piece key is the data source name without its first two
                            // characters, so "DSFoo" asks for piece "Foo".
                            IRowCollection rows = ((IPieceCollection)row_parent).PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(rows);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], rows.Rows));
                            // Appending the child collection lets deeper subreports find rows
                            // nested under it.
                            lastknown_collections.Add(rows);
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
                // A subreport with no parameters or no data source names discards the chain.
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

        public void Init(BELLERIA.BLL.Objects.FDDBSettings.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            // Must run before rendering, because the subreport handler reads this document.
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Cleared first so that a source from an earlier Init call does not stay bound.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }
    }
}
