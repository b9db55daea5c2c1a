/*
 * Shows an STDMail document as a local report in the embedded viewer and supplies the data for its
 * subreports when the viewer asks for it. Init sets the document, the embedded report definition
 * and the main data source, then refreshes the viewer, which raises SubreportProcessing for each
 * subreport instance. An empty first parameter marks a top-level subreport, served from one of
 * three document collections and starting a new list of known collections. A non-empty parameter
 * is a row key looked up in those collections, and the matching row's piece collection is served
 * and appended so deeper subreports can find their parent.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.STDMail
{
    public partial class Report : Form
    {
        /// <summary>
        /// Exposes the embedded viewer so callers can adjust it beyond what Init sets.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer => reportViewerControl;

        private BELLERIA.BLL.Objects.STDMail.Document? document_ = null;
        public BELLERIA.BLL.Objects.STDMail.Document? Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        /// <summary>
        /// Collections already handed to subreports in the current chain, searched by row key for
        /// nested subreports; reset when a top-level subreport starts or when a request has no
        /// parameter or no data source name.
        /// </summary>
        private List<BELLERIA.BLL.Document.IRowCollection>? lastknown_collections = null;

        public Report()
        {
            InitializeComponent();

            // Subscribing in the constructor, before any Init, routes every subreport render
            // through the handler.
            reportViewerControl.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // An empty or whitespace first parameter value marks a subreport that draws from
                // the document itself rather than from a parent row.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSTDMail_Info")
                    {
                        // document_ must already be set through Init or the Document property; the
                        // null-forgiving operator only silences the warning, so a null here
                        // throws.
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_!.STDMail_InfoCollection);
                        var reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDMail_Info", ((BELLERIA.BLL.Document.RowCollection)document_.STDMail_InfoCollection).Rows);
                        e.DataSources.Add(reportDataSource);

                        // Starting a fresh list means rows of a previously rendered top-level
                        // collection are no longer searched by key.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.STDMail_InfoCollection);

                        return;
                    }
                    if (e.DataSourceNames[0] == "DSSTDMail_Attach")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_!.STDMail_AttachCollection);
                        var reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDMail_Attach", ((BELLERIA.BLL.Document.RowCollection)document_.STDMail_AttachCollection).Rows);
                        e.DataSources.Add(reportDataSource);

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.STDMail_AttachCollection);

                        return;
                    }
                    if (e.DataSourceNames[0] == "DSSTDMail_To")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_!.STDMail_ToCollection);
                        var reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDMail_To", ((BELLERIA.BLL.Document.RowCollection)document_.STDMail_ToCollection).Rows);
                        e.DataSources.Add(reportDataSource);

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.STDMail_ToCollection);

                        return;
                    }
                }
                else if (lastknown_collections != null)
                {
                    BELLERIA.BLL.Document.IRow? parent_row = null;
                    foreach (var collection in lastknown_collections)
                    {
                        // The first collection holding a row with this key wins, so earlier
                        // collections take priority over pieces appended later.
                        parent_row = collection[e.Parameters[0].Values[0]];
                        if (parent_row != null)
                            break;
                    }
                    if (parent_row != null)
                    {
                        // The piece key is the data source name minus its first two characters,
                        // e.g. "DSSTDMail_To" becomes "STDMail_To".
                        var column_view = ((BELLERIA.BLL.Document.IPieceCollection)parent_row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(column_view);
                        var reportDataSource = new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], column_view.Rows);
                        e.DataSources.Add(reportDataSource);
                        // Appending the piece lets a subreport nested inside this one find its
                        // parent row by key.
                        lastknown_collections.Add(column_view);
                    }
                    // If no row matches, the subreport gets no data source, but the known list is
                    // kept for later requests.
                    return;
                }

                // Reached when the parameter is empty but the data source name is none of the
                // three handled names.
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

        public void Init(BELLERIA.BLL.Objects.STDMail.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            this.document_ = document;
            // ReportName is the manifest resource name of the report definition, and dsName must
            // match the dataset name used inside it.
            this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps a repeated Init from leaving the previous main data source
            // attached.
            this.reportViewerControl.LocalReport.DataSources.Clear();
            this.reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }
    }
}
