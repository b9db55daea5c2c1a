/*
 * Shows a ReportViewer that renders an embedded local report and fills its subreports from an
 * FDFilter document. Init must run first: it stores the document, binds the main data set and
 * refreshes the viewer. The subreport handler then reads that document, and it keeps a list of the
 * collections it has already bound so that nested subreports, which pass a row key, can find their
 * parent row and bind one of that row's piece collections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.FDFilter
{
    public partial class Report : Form
    {
        private BLL.Objects.FDFilter.Document document_ = null;
        /// <summary>
        /// Collections bound so far in the current subreport chain, searched in order to resolve
        /// row keys; cleared and dropped when a top-level subreport starts or a call has no
        /// parameters or data sources.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        public BLL.Objects.FDFilter.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public ReportViewer ReportViewer
        {
            get { return this.reportViewerControl; }
        }

        public Report()
        {
            InitializeComponent();
            // Every subreport the viewer needs is filled by this handler.
            this.reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A blank first parameter marks a top-level subreport, chosen by data source name,
                // which restarts the lookup list with the bound collection.
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSFilters")
                    {
                        // Sorted before binding so the subreport lists rows in the helper's
                        // default order.
                        SortHelper.DefaultCollectionSort(document_.FiltersCollection);

                        e.DataSources.Add(new ReportDataSource("DSFilters", ((BELLERIA.BLL.Document.RowCollection)document_.FiltersCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.FiltersCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSFilterFieldGroup")
                    {
                        SortHelper.DefaultCollectionSort(document_.FilterFieldGroupCollection);

                        e.DataSources.Add(new ReportDataSource("DSFilterFieldGroup", ((BELLERIA.BLL.Document.RowCollection)document_.FilterFieldGroupCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.FilterFieldGroupCollection);
                        return;
                    }
                }
                else if (lastknown_collections != null)
                {
                    IRow row = null;
                    foreach (IRowCollection coll in lastknown_collections)
                    {
                        // Looks the row up by key; the first collection that holds a row for the
                        // key wins.
                        row = coll[e.Parameters[0].Values[0]];
                        if (row != null)
                            break;
                    }

                    if (row != null)
                    {
                        // The piece name is the data source name without its first two characters,
                        // so a source named "DSAbc" binds the piece "Abc".
                        var collection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(collection);

                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                        // Added so deeper subreports can also resolve keys against rows of this
                        // collection.
                        lastknown_collections.Add(collection);
                    }
                    // Returns even when no row matched, and then the subreport gets no data
                    // source.
                    return;
                }

                // Reached only when a blank parameter names neither known data source, and the
                // lookup list is dropped.
                if (lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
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

        public void Init(BLL.Objects.FDFilter.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;


            // Removes any sources left from an earlier Init, so only the new data set is bound
            // under dsName.
            this.reportViewerControl.LocalReport.DataSources.Clear();
            this.reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }
    }
}
