/*
 * Shows a form with a report viewer that renders an embedded report for a STDScheduleRepeatPeriod
 * document and supplies data to its subreports on demand. Init stores the document, picks the
 * report resource, sets one main data source and refreshes the viewer. The subreport handler
 * hooked in the constructor works in passes. When the first parameter value is blank, it sorts and
 * supplies the main collection and starts a list of known collections. When a key is given, it
 * finds that row in the known collections, then sorts, supplies and records the row's child
 * collection. The list lives between handler calls, so a blank-key call for the main source must
 * come before any keyed call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Reporting.WinForms;

#line hidden
namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeatPeriod
{
    public class Report : System.Windows.Forms.Form
    {
        /// <summary>
        /// The subreport handler reads this document's main collection without a null check, so it
        /// must be set through Init or the setter before subreports render.
        /// </summary>
        private BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document document_ = null;

        /// <summary>
        /// Collections already handed to subreports in the current rendering, searched in order for
        /// a keyed parent row; null means no first pass has run or state was reset.
        /// </summary>
        private List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;

        #region Public Properties
        public BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document Document
        {
            get {  return document_; }
            set {  document_ = value;  }
        }


        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
           get {  return reportViewerControl;  }
        }


        #endregion

        #region Private Function

        public Report()
        {
            InitializeComponent();
            // Without this subscription, subreports get no data from this form.
            reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);


        }

        void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Calls with no parameters or no data source names fall through to the reset at the
            // end.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
             {
                 // первый проход
                 if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                 {
                     // запишем источник данных первого прохода

                     if (e.DataSourceNames[0] == "DSSTDScheduleRepeatPeriodMain")
                     {

                         // Версия 24: Перед выводом на отчет, нужно всегда сортировать коллекцию объекта по первичному ключу
                         BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.STDScheduleRepeatPeriodMainCollection);


                         e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDScheduleRepeatPeriodMain", document_.STDScheduleRepeatPeriodMainCollection.Rows));

                         if (lastknown_collections != null)
                         {
                             lastknown_collections.Clear();
                             lastknown_collections = null;
                         }

                         // Any earlier rendering's list is replaced, so key lookups start with the
                         // main collection only.
                         lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                         lastknown_collections.Add(document_.STDScheduleRepeatPeriodMainCollection);
                         return;
                     }
                 }
                 else
                 {
                     // второй проход
                     // в последней известной коллекции нужно найти строку по ключу с табоицы

                     if (lastknown_collections != null)
                     {
                         BELLERIA.BLL.Document.IRow find_obj = null;
                         foreach (BELLERIA.BLL.Document.IRowCollection c in lastknown_collections)
                         {
                             // The first collection that returns a row for the key wins, so
                             // earlier entries, starting with the main collection, take priority.
                             find_obj = c[e.Parameters[0].Values[0]];
                             if (find_obj != null) break;
                         }

                         if (find_obj != null)
                         {
                             // The child is picked by the data source name minus its first two
                             // characters, e.g. "DSSTDScheduleRepeatPeriodMain" gives
                             // "STDScheduleRepeatPeriodMain".
                             BELLERIA.BLL.Document.IRowCollection subcollection =
                                 // вычисльный столбец - с приставкой Piece
                             (find_obj as BELLERIA.BLL.Document.IPieceCollection).PieceByKey
                                 (e.DataSourceNames[0].Substring(2)); // обрежем лишние два символа в имени техблицы "DS"

                             // Версия 24: Перед выводом на отчет, нужно всегда сортировать коллекцию объекта по первичному ключу
                             BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(subcollection);


                             e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], subcollection.Rows));

                             // Recorded so deeper subreports can find their parent rows in this
                             // child collection.
                             lastknown_collections.Add(subcollection);
                         }
                         // If no row matched, nothing is supplied and the list is kept unchanged.
                         return;
                     }

                 }
             }



             // очистка для первого прохода или если что то где то не так пошло
             if (lastknown_collections != null)
             {
                 // Reached for a blank key with another data source name, or a keyed call before
                 // any first pass, and clears state for the next rendering.
                 lastknown_collections.Clear();
                 lastknown_collections = null;
             }
        }


        #endregion

        private void Report_Load(object sender, EventArgs e)
        {
        }

        public void Init(BELLERIA.BLL.Objects.STDScheduleRepeatPeriod.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;

            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            // All earlier data sources are dropped for this single one, and subreport data comes
            // only from the handler.
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            // Refreshing starts rendering, which in turn raises the subreport events.
            reportViewerControl.RefreshReport();
            
        }

        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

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
    }
}
