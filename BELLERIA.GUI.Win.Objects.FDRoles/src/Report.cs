/*
 * Shows a report stored as an embedded resource in a ReportViewer and feeds its subreports with
 * rows from an FDRoles document. Init must run first: it stores the document, sets the report,
 * replaces the main data source and refreshes the viewer. The viewer then raises
 * SubreportProcessing once per subreport. A subreport whose first parameter is blank gets one of
 * five top-level document collections, and one whose parameter holds a key gets a child piece of
 * the row with that key. The lastknown_collections list, shared across these calls, holds the
 * collections searched for such rows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.FDRoles
{
    public partial class Report : Form
    {
        /// <summary>
        /// Set by Init or the Document property; the subreport handler reads its collections
        /// without a null check, so it must be set before the report renders.
        /// </summary>
        private BLL.Objects.FDRoles.Document document_ = null;
        public BLL.Objects.FDRoles.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        /// <summary>
        /// Collections searched in order for the owner row of a keyed subreport: the top-level
        /// collection chosen last, then every piece collection added after it. Null until a
        /// top-level subreport is processed, and set back to null when a call matches nothing.
        /// </summary>
        private List<BLL.Document.IRowCollection> lastknown_collections = null;

        /// <summary>
        /// Exposes the viewer so callers can adjust it beyond what Init sets.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }

        #region Constructor, Destructor
        public Report()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent, because that call creates the viewer; without
            // this handler, subreports receive no data.
            this.reportViewerControl.LocalReport.SubreportProcessing +=
                new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Calls with no parameters or no data source names only drop the shared list.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A blank first parameter value marks a top-level subreport; any other value is
                // the key of the row whose children the subreport lists.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSFDRolesActivity")
                    {
                        // Отсортируем по умолчанию
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDRolesActivityCollection);

                        // The collection is sorted before its rows are handed over. The list is
                        // then replaced by a new one holding only this collection, so later keyed
                        // lookups start from it; the other four branches follow the same steps.
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDRolesActivity", document_.FDRolesActivityCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<BLL.Document.IRowCollection>();
                        this.lastknown_collections.Add(document_.FDRolesActivityCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSFDRoleMembers")
                    {
                        // Отсортируем по умолчанию
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDRoleMembersCollection);

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDRoleMembers", document_.FDRoleMembersCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<BLL.Document.IRowCollection>();
                        this.lastknown_collections.Add(document_.FDRoleMembersCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSFDRoleDocuments")
                    {
                        // Отсортируем по умолчанию
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDRoleDocumentsCollection);

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDRoleDocuments", document_.FDRoleDocumentsCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<BLL.Document.IRowCollection>();
                        this.lastknown_collections.Add(document_.FDRoleDocumentsCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSFDRolesWorkPlace")
                    {
                        // Отсортируем по умолчанию
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDRolesWorkPlaceCollection);

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDRolesWorkPlace", document_.FDRolesWorkPlaceCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<BLL.Document.IRowCollection>();
                        this.lastknown_collections.Add(document_.FDRolesWorkPlaceCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSFDRoleJournals")
                    {
                        // Отсортируем по умолчанию
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDRoleJournalsCollection);

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDRoleJournals", document_.FDRoleJournalsCollection.Rows));
                        if (this.lastknown_collections != null)
                        {
                            this.lastknown_collections.Clear();
                            this.lastknown_collections = null;
                        }
                        this.lastknown_collections = new List<BLL.Document.IRowCollection>();
                        this.lastknown_collections.Add(document_.FDRoleJournalsCollection);
                        return;
                    }
                }
                else
                {
                    // If no top-level subreport has created the list, control falls through to the
                    // reset below, which then has nothing to clear.
                    if(this.lastknown_collections != null)
                    {
                        BLL.Document.IRow ownerRow = null;
                        // Collections are tried in list order and the first non-null row wins, so
                        // a key found in several collections resolves to the earliest one.
                        foreach (var collection in this.lastknown_collections)
                        {
                            ownerRow = collection[e.Parameters[0].Values[0]];
                            if (ownerRow != null)
                                break;
                        }
                        if (ownerRow != null)
                        {
                            // The piece key is the data source name without its first two
                            // characters, e.g. "DSFDRoleMembers" gives "FDRoleMembers". The owner
                            // row must implement IPieceCollection, or the cast throws
                            // InvalidCastException.
                            BLL.Document.IRowCollection piece_collection = ((BLL.Document.IPieceCollection)ownerRow).PieceByKey(e.DataSourceNames[0].Substring(2));
                            BLL.Common.Utils.SortHelper.DefaultCollectionSort(piece_collection);
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], piece_collection.Rows));
                            // Appending the piece lets subreports nested inside this one find
                            // their owner rows in it.
                            this.lastknown_collections.Add(piece_collection);
                        }
                        // When no row matches, this call adds no data source and leaves the list
                        // unchanged.
                        return;
                    }
                }

                // Reached when a blank-parameter name matches none of the five data sources. The
                // list is dropped, so keyed subreports find no rows until a top-level one sets it
                // again.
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
                    this.lastknown_collections.Clear();
                    this.lastknown_collections = null;
                }
            }
        }

        private void Report_Load(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// ReportName is the embedded resource name, and dsName with dataSet becomes the only main
        /// data source once earlier ones are cleared. RefreshReport starts rendering, which raises
        /// the subreport events that read document_.
        /// </summary>
        public void Init(BLL.Objects.FDRoles.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;

            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }
    }
}
