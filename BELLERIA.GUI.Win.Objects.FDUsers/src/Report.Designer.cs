using System;

namespace BELLERIA.GUI.Win.Objects.FDUsers
{
    partial class Report : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BELLERIA.BLL.Objects.FDUsers.Document Document
        {
get{ return document_;}
set{ document_=value;}
        }

 public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get{return reportViewerControl;}
        }

 private BELLERIA.BLL.Objects.FDUsers.Document document_=null;
private System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections=null;


        public Report()
        {
            InitializeComponent();
            reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

 private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {

            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
               if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
               {
                   if (e.DataSourceNames[0] == "DSUsers")
                   {
                       BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.UsersCollection);
                       e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSUsers", document_.UsersCollection.Rows));
                       if (lastknown_collections!=null)
                       {
                           lastknown_collections.Clear();
                           lastknown_collections = null;
                       }
                       lastknown_collections = new System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection>();
                       lastknown_collections.Add(document_.UsersCollection);
                   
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
                       BELLERIA.BLL.Document.IRow found_row=null;
                       foreach (var coll in lastknown_collections)
                       {
                          found_row = coll[e.Parameters[0].Values[0]];
                          if (found_row!=null)
                          {
                              break;
                          }
                       }
                       if (found_row!=null)
                       { 
                        var new_coll=((BELLERIA.BLL.Document.IPieceCollection)found_row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(new_coll);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], new_coll.Rows));
                        lastknown_collections.Add(new_coll);
                       }
                       return;

                   }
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
        public void Init(BELLERIA.BLL.Objects.FDUsers.Document document, string ReportName, string dsName, System.Collections.IEnumerable  dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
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
            this.Name = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            this.Load += new System.EventHandler(this.Report_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
    }
}
