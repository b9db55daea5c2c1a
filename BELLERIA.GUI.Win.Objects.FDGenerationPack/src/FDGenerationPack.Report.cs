/*
 * Shows a document of the FD generation pack in a ReportViewer local report and feeds its
 * subreports with rows taken from that document. Init stores the document, picks the embedded
 * report definition, binds the main data source and renders; the viewer then raises
 * SubreportProcessing for each subreport instance. A subreport whose first parameter is blank gets
 * one of the document's eight top-level collections, and that collection starts a new lookup list.
 * A subreport whose parameter holds a row key gets a child piece collection from the first row
 * found with that key in the list, and the child is appended. The handler therefore relies on a
 * parent subreport being processed before the nested subreports keyed to its rows.
 */
using System.Collections.Generic;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    public class Report : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the document given to Init or the setter; the top-level branch of the subreport
        /// handler reads its collections, so it must be set before the report renders.
        /// </summary>
        private BELLERIA.BLL.Objects.FDGenerationPack.Document document_ = null;
        /// <summary>
        /// Setting this directly changes the document used by later subreport events without
        /// reloading the report definition.
        /// </summary>
        public BELLERIA.BLL.Objects.FDGenerationPack.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        /// <summary>
        /// Collections whose rows nested subreports may look up by key; null means nothing is bound
        /// since the last reset. Each top-level subreport rebuilds it with one entry, each nested
        /// subreport grows it, and an event matching neither path drops it.
        /// </summary>
        private IList<IRowCollection> lastknown_collections = null;

        /// <summary>
        /// Gives callers the viewer itself, for example to adjust it after Init.
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }

        public Report()
        {
            this.InitializeComponent();

            // Subscribed once per form, so every subreport of whatever report Init later loads
            // goes through the handler.
            this.reportViewerControl.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
        }

        void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // An event without parameters or data source names cannot be served and only resets
            // the lookup list in the else branch below.
            if ((e.Parameters.Count > 0) && (e.DataSourceNames.Count > 0))
            {
                //Главный запрос
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    //создаем новый ReportDataSource куда входит список значений таблицы.
                    //таблица преобразуется в список

                    #region customcode_SubreportProcessing0
                    #region FDGenPackSettings

                    if (e.DataSourceNames[0] == "DSFDGenPackSettings")
                    {
                        // The collection is sorted in place before binding, so the subreport shows
                        // rows in that order and later key lookups search the same sorted
                        // collection.
                        SortHelper.DefaultCollectionSort(document_.FDGenPackSettingsCollection);

                        // The name added must equal the one the report definition requested, which
                        // is why it repeats the string just compared.
                        e.DataSources.Add(new ReportDataSource("DSFDGenPackSettings", document_.FDGenPackSettingsCollection.Rows));

                        // Any list left by an earlier top-level subreport is discarded, so that
                        // keys resolve only against the collection bound now; a WP subreport after
                        // a Settings subreport sees only WP rows and their pieces.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenPackSettingsCollection);

                        // Returning skips the reset at the end of the outer block, which would
                        // otherwise clear the list just built.
                        return;
                    }

                    #endregion FDGenPackSettings
                    #region FDGenPackWP

                    // Each remaining top-level case follows the same steps; only the data source
                    // name and the document collection differ.
                    if (e.DataSourceNames[0] == "DSFDGenPackWP")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenPackWPCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenPackWP", document_.FDGenPackWPCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenPackWPCollection);

                        return;
                    }

                    #endregion FDGenPackWP
                    #region FDGenPackDoc

                    if (e.DataSourceNames[0] == "DSFDGenPackDoc")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenPackDocCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenPackDoc", document_.FDGenPackDocCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenPackDocCollection);

                        return;
                    }

                    #endregion FDGenPackDoc
                    #region FDGen_FDApp

                    if (e.DataSourceNames[0] == "DSFDGen_FDApp")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGen_FDAppCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGen_FDApp", document_.FDGen_FDAppCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGen_FDAppCollection);

                        return;
                    }

                    #endregion FDGen_FDApp
                    #region FDGenInstallers

                    if (e.DataSourceNames[0] == "DSFDGenInstallers")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenInstallersCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenInstallers", document_.FDGenInstallersCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenInstallersCollection);

                        return;
                    }

                    #endregion FDGenInstallers
                    #region FDGenPackLibs

                    if (e.DataSourceNames[0] == "DSFDGenPackLibs")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenPackLibsCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenPackLibs", document_.FDGenPackLibsCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenPackLibsCollection);

                        return;
                    }

                    #endregion FDGenPackLibs
                    #region FDGenDocToDB

                    if (e.DataSourceNames[0] == "DSFDGenDocToDB")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenDocToDBCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenDocToDB", document_.FDGenDocToDBCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenDocToDBCollection);

                        return;
                    }

                    #endregion FDGenDocToDB
                    #region FDGenPackAPP

                    if (e.DataSourceNames[0] == "DSFDGenPackAPP")
                    {
                        SortHelper.DefaultCollectionSort(document_.FDGenPackAPPCollection);

                        e.DataSources.Add(new ReportDataSource("DSFDGenPackAPP", document_.FDGenPackAPPCollection.Rows));

                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.FDGenPackAPPCollection);

                        return;
                    }

                    #endregion FDGenPackAPP
                    #endregion customcode_SubreportProcessing0
                }
                else
                {
                    // A key parameter arriving while the list is null falls through to the reset
                    // below and receives no data source.
                    if (lastknown_collections != null)
                    {
                        IRow currentRow = null;

                        // Collections are searched in the order they were added, the top-level one
                        // first, then nested pieces; a key present in two collections resolves to
                        // the earlier one.
                        foreach (IRowCollection fdrc in lastknown_collections)
                        {
                            currentRow = fdrc[e.Parameters[0].Values[0]];
                            if (currentRow != null)
                                break;
                        }

                        if (currentRow != null)
                        {
                            // The piece key is the data source name with its "DS" prefix removed,
                            // so a data source named "DSXyz" asks the found row for its piece
                            // "Xyz".
                            IRowCollection collection = ((IPieceCollection)currentRow).PieceByKey(e.DataSourceNames[0].Substring("DS".Length));
                            SortHelper.DefaultCollectionSort(collection);

                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));

                            // Appending the child lets subreports one level deeper find rows in
                            // it; the list keeps growing until the next top-level subreport or
                            // reset.
                            lastknown_collections.Add(collection);
                        }

                        // Also returns when no row matched, so the list survives for later sibling
                        // subreports even though this one gets no data source.
                        return;
                    }
                }

                // Reached when a blank-parameter event names none of the eight data sources, or a
                // keyed event arrives with no list; both cases drop the lookup state.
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

        /// <summary>
        /// Wired to Load in InitializeComponent and does nothing.
        /// </summary>
        private void Report_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// ReportName is the embedded resource name of the report definition, and dsName with
        /// dataSet forms the main report's only data source.
        /// </summary>
        public void Init(BELLERIA.BLL.Objects.FDGenerationPack.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            // Assigned before the refresh so that subreport events raised while the report is
            // processed read the new document.
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps data sources from a previous Init from staying bound next to
            // the new one.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            // Starts processing of the report, during which the viewer raises SubreportProcessing
            // for each subreport.
            reportViewerControl.RefreshReport();
        }

        /// <summary>
        /// Created in InitializeComponent and docked to fill the form; callers reach it through the
        /// read-only ReportViewer property.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        /// <summary>
        /// InitializeComponent leaves this null, so Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be discarded; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes its child controls, which includes the viewer added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
        }
    }
}
