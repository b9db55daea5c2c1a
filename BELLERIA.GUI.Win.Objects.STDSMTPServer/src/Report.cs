/*
 * A window that shows an embedded local report in a ReportViewer and supplies data to its
 * subreports from an SMTP server document. Init stores the document, binds the main data source
 * and refreshes the viewer. During rendering, the SubreportProcessing handler answers each
 * subreport request. It keeps lastknown_collections, the collections already supplied, so a nested
 * subreport can find its parent row by key. Init, or the Document setter, must run before
 * rendering, because the handler reads document_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.STDSMTPServer
{
    /// <summary>
    /// Класс отчета таблиц
    /// </summary>
    public partial class Report : Form
    {
        /// <summary>
        /// Документ список отчетов
        /// </summary>
        public BELLERIA.BLL.Objects.STDSMTPServer.Document Document
        {
            // The handler reads this same field, so setting it changes where subreport data comes
            // from.
            get { return document_; }
            set { document_ = value; }
        }
        /// <summary>
        /// Контрол вывода отчета
        /// </summary>
        public ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }
        /// <summary>
        /// Документ
        /// </summary>
        private BELLERIA.BLL.Objects.STDSMTPServer.Document document_ = null;
        /// <summary>
        /// Последний список коллекций
        /// </summary>
        private List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;

        /// <summary>
        /// Класс списка отчетов
        /// </summary>
        public Report()
        {
            InitializeComponent();
            // Without this subscription subreports would get no data source and render empty.
            reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        /// <summary>
        /// Контроллер загрузки подотчета
        /// </summary>
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // A request with no parameters or no data source names resets tracking and adds no
            // data.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // An empty first parameter value marks a top-level subreport.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSTD_SMTPServerMain")
                    {
                        // The main collection is sorted before binding, so its rows appear in
                        // default order.
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.STD_SMTPServerMainCollection);
                        e.DataSources.Add(new ReportDataSource("DSSTD_SMTPServerMain", document_.STD_SMTPServerMainCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        // Tracking restarts with only the main collection, so later keyed lookups
                        // begin there.
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.STD_SMTPServerMainCollection);
                    }
                    else
                    {
                        // Any other top-level name drops tracking, so subreports nested under it
                        // receive no data.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else
                {
                    // A non-empty value is taken as a parent row key, and the collections are
                    // searched in the order they were added; the first match wins.
                    if (lastknown_collections != null)
                    {
                        BELLERIA.BLL.Document.IRow row = null;
                        foreach (BELLERIA.BLL.Document.IRowCollection collection in lastknown_collections)
                        {
                            row = collection[e.Parameters[0].Values[0]];
                            if (row != null)
                            {
                                break;
                            }
                        }
                        // If no tracked collection holds the key, no data source is added.
                        if (row != null)
                        {
                            // The first two characters of the data source name are dropped to get
                            // the child collection key, so "DSSTD_SMTPServerMain" would become
                            // "STD_SMTPServerMain".
                            BELLERIA.BLL.Document.IRowCollection collection = ((BELLERIA.BLL.Document.IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                            BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(collection);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                            // Adding the child collection lets deeper subreports find their parent
                            // rows in it.
                            lastknown_collections.Add(collection);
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

        /// <summary>
        /// Обработчик загрузки формы
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Инициализация отчета
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="ReportName">Имя отчета</param>
        /// <param name="dsName">Имя набора данных</param>
        /// <param name="dataSet">Набор данных</param>
        public void Init(BELLERIA.BLL.Objects.STDSMTPServer.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps data sources from an earlier Init out of the new report.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            // Refreshing starts rendering, which raises SubreportProcessing and so reads the
            // document stored above.
            reportViewerControl.RefreshReport();
        }
    }
}
