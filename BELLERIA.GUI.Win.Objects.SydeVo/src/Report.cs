/*
 * Shows a document's embedded local report in a ReportViewer form and feeds data to its subreports
 * on demand. Init stores the document, selects the report, replaces the main data source and
 * renders. During rendering the report raises subreport events. A subreport with a blank first
 * parameter gets a sorted top-level collection of the document. A subreport with a key gets the
 * matching row's child collection. Collections handed out are kept in a list so deeper subreports
 * can look up rows by key. The list is reset when an unmatched case arrives.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.SydeVo;
using Document = BELLERIA.BLL.Objects.SydeVo.Document;
using BELLERIA.BLL.Document;
using Microsoft.Reporting.WinForms;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
    /// <summary>
    /// Класс, описывающий контрол для печати отчетов по документу 
    /// </summary>
    public class Report : Form
    {
        /// <summary>
        /// Документ
        /// </summary>
        private Document document_ = null;
        /// <summary>
        /// Read by the subreport handler, so it must be set (normally by Init) before the report
        /// renders.
        /// </summary>
        public Document Document { get { return document_; } set { document_ = value; } }

        /// <summary>
        /// Collections handed to subreports in the current render, searched in insertion order for
        /// keyed rows; null when no chain is active.
        /// </summary>
        private List<IRowCollection> lastknown_collections = null;

        private ReportViewer reportViewerControl;

        public ReportViewer ReportViewer { get { return reportViewerControl; } }

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public Report()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Without this subscription the report's subreports would receive no data sources.
            this.reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }


		/// <summary>
		/// Подготовка источников для subreport-ов
		/// </summary>
        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // A subreport with no parameters or no data source names cannot be resolved, so the
            // collection chain is dropped instead.
            if ((e.Parameters.Count > 0) && (e.DataSourceNames.Count > 0))
            {
                // A blank first parameter value marks a top-level subreport; any other value is
                // treated as a row key.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSSydeVo")
                    {
                        // The collection is sorted in place before its rows are handed over, so
                        // the subreport lists rows in default order.
                        SortHelper.DefaultCollectionSort(document_.SydeVoCollection);
                        e.DataSources.Add(new ReportDataSource("DSSydeVo", ((BELLERIA.BLL.Document.RowCollection)document_.SydeVoCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        // A fresh list holding only this collection starts a new chain, so keys
                        // from an earlier render are not searched.
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.SydeVoCollection);
                        return;
                    }
                    else if (e.DataSourceNames[0] == "DSSydeVo_LOG")
                    {
                        SortHelper.DefaultCollectionSort(document_.SydeVo_LOGCollection);
                        e.DataSources.Add(new ReportDataSource("DSSydeVo_LOG", ((BELLERIA.BLL.Document.RowCollection)document_.SydeVo_LOGCollection).Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.SydeVo_LOGCollection);
                        return;
                    }
                }
                else if (lastknown_collections != null)
                {
                    IRow row = null;
                    foreach (IRowCollection col in lastknown_collections)
                    {
                        // Each remembered collection is tried in order and the first one holding
                        // the key wins, so the top-level collection is checked before any child
                        // collection.
                        row = col[e.Parameters[0].Values[0]];
                        if (row != null)
                        {
                            break;
                        }
                    }
                    if (row != null)
                    {
                        // The child collection is named by the data source name without its first
                        // two characters, so a source named "DSItems" asks the row for piece
                        // "Items".
                        IRowCollection collection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        SortHelper.DefaultCollectionSort(collection);
                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                        // Appending lets later, deeper subreports find rows of this child
                        // collection by key.
                        lastknown_collections.Add(collection);
                    }
                    // An unmatched key adds no data source but keeps the chain for sibling
                    // subreports.
                    return;
                }
                // Reached when the parameter is blank but the data source name is neither known
                // top-level name.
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

		/// <summary>
		/// Инициализация 
		/// </summary>
		public void Init(Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
        {
            document_ = document;
			// ReportName is the name of an embedded report resource.
			reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Clearing first keeps sources from a previous Init out of the new report.
            reportViewerControl.LocalReport.DataSources.Clear();
			reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            
			// Rendering raises the subreport events, which read document_, so the assignment above
			// must come first.
			reportViewerControl.RefreshReport();
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed, and only on an explicit Dispose.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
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
            this.Name = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_REPORT");
            this.Text = BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("BUTTON_REPORT");
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }
    }
}
