using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.FDTypeList;
using Document = BELLERIA.BLL.Objects.FDTypeList.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.Resources.FD.GUI.Win.Objects;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    public class Report : System.Windows.Forms.Form
    {
        private Document document_ = null;
        private List<IRowCollection> lastknown_collections = null;

        public Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return this.reportViewerControl; }
        }

        public Report()
        {
            InitializeComponent();
            // Subscribed once here. Every Init on this form reuses the same handler.
            this.reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // A subreport with an empty first parameter asks for a top-level list, and that list
            // starts a new lookup chain. A non-empty parameter is a row key that is looked up in
            // the collections already served.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSTypeList")
                    {
                        // Сортируем, иначе отчет из подчиненных коллекций вытаскивает данные в произвольном порядке. Проблема разгребется при сохранении и открытии (оттуда данные в коллекции приходят уже в отсортированном порядке).
                        SortHelper.DefaultCollectionSort(((IRowCollection)document_.TypeListCollection));

                        // The data source name must match the name the report requested. The cast
                        // to RowCollection gives access to Rows.
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSTypeList", ((BELLERIA.BLL.Document.RowCollection)document_.TypeListCollection).Rows));

                        // Начиная с уровня коллекции строк. Кидает в список все коллекции, ведь каждое действие с это коллекцией (как запись в БД) реально работает именно с этой коллекцией.
                        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(((IRowCollection)document_.TypeListCollection));
                    }
                    else if (e.DataSourceNames[0] == "DSJournalList")
                    {
                        // Сортируем, иначе отчет из подчиненных коллекций вытаскивает данные в произвольном порядке. Проблема разгребется при сохранении и открытии (оттуда данные в коллекции приходят уже в отсортированном порядке).
                        SortHelper.DefaultCollectionSort(((IRowCollection)document_.JournalListCollection));

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSJournalList", ((BELLERIA.BLL.Document.RowCollection)document_.JournalListCollection).Rows));

                        // Начиная с уровня коллекции строк. Кидает в список все коллекции, ведь каждое действие с это коллекцией (как запись в БД) реально работает именно с этой коллекцией.
                        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(((IRowCollection)document_.JournalListCollection));
                    }
                    else if (e.DataSourceNames[0] == "DSRegisteredProceduresList")
                    {
                        // Сортируем, иначе отчет из подчиненных коллекций вытаскивает данные в произвольном порядке. Проблема разгребется при сохранении и открытии (оттуда данные в коллекции приходят уже в отсортированном порядке).
                        SortHelper.DefaultCollectionSort(((IRowCollection)document_.RegisteredProceduresListCollection));

                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSRegisteredProceduresList", ((BELLERIA.BLL.Document.RowCollection)document_.RegisteredProceduresListCollection).Rows));

                        // Начиная с уровня коллекции строк. Кидает в список все коллекции, ведь каждое действие с это коллекцией (как запись в БД) реально работает именно с этой коллекцией.
                        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(((IRowCollection)document_.RegisteredProceduresListCollection));
                    }
                    else
                    {
                        // An unknown top-level data source ends the chain, so later keyed lookups
                        // find nothing.
                        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
                    }
                    
                }
                else
                {
                    // Загрузка вещей из начального материала, что хранится в lastknown_collections.
                    if (lastknown_collections != null)
                    {
                        IRow detail_row = null;

                        // Searched in the order the collections were added, and the first
                        // collection that contains the key wins. If the same key exists in two
                        // collections, the earlier one is used.
                        foreach (IRowCollection c in lastknown_collections)
                        {
                            detail_row = c[e.Parameters[0].Values[0]];

                            if (detail_row != null) break;
                        }

                        // If no collection holds the key, no data source is added for this
                        // subreport.
                        if (detail_row != null)
                        {
                            // Strips the two-character prefix from the data source name to get the
                            // piece key, e.g. "DSJournalList" gives "JournalList".
                            IRowCollection selected_collection = ((IPieceCollection)detail_row).PieceByKey(e.DataSourceNames[0].Substring(2));

                            // Сортируем, иначе отчет из подчиненных коллекций вытаскивает данные в произвольном порядке. Проблема разгребется при сохранении и открытии (оттуда данные в коллекции приходят уже в отсортированном порядке).
                            SortHelper.DefaultCollectionSort(selected_collection);

                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], selected_collection.Rows));

                            // Appended so that a deeper nested subreport can find its parent row
                            // here. The list grows with every subreport that is served.
                            lastknown_collections.Add(selected_collection);
                        }
                    }
                }
            }
            else
            {
                // Without parameters or data source names the chain is dropped, so stale rows are
                // not looked up.
                if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
            }
        }

        private void Report_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// document_ must be set before RefreshReport, because the subreport handler reads the
        /// document's collections.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;

            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;


            // Clears the sources first, so a repeated Init does not keep the data source of the
            // previous report.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }

        #region Windows Form Designer generated code

        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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

        #endregion
    }
}
