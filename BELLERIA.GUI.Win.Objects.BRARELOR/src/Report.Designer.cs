namespace BELLERIA.GUI.Win.Objects.BRARELOR
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using BELLERIA.BLL.Document;
	using BELLERIA.BLL.Objects.BRARELOR;
	using BELLERIA.Common;
    using BELLERIA.GUI.Win.Common;
    using BELLERIA.Resources.FD.GUI.Win.Objects;
	using Microsoft.Reporting.WinForms;
	using BELLERIA.BLL.Common.Utils;
	using Document = BELLERIA.BLL.Objects.BRARELOR.Document;

	public class Report : Form
	{
		private System.ComponentModel.IContainer components = null;
        private ReportViewer reportViewerControl;
		private Document document_ = null;
		public Document Document
        {
            get
            {
                return document_;
            }
            set
            {
                document_ = value;
            }
        }
		public ReportViewer ReportViewer
		{
			get
			{
				return this.reportViewerControl;
			}
		}

		private List<IRowCollection> lastknown_collections = null;
		public Report()
        {
            InitializeComponent();
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            // Protokole parametre parent satir id'si geliyor. Parametre id'ye gore direk sub report collection'u yolluyoruz.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    if (e.DataSourceNames[0] == "DSBRARELOR")
                    {
                        SortHelper.DefaultCollectionSort(document_.BRARELORCollection);
                        e.DataSources.Add(new ReportDataSource("DSBRARELOR", document_.BRARELORCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.BRARELORCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSBRARELOR_ITEM")
                    {
                        SortHelper.DefaultCollectionSort(document_.BRARELOR_ITEMCollection);
                        e.DataSources.Add(new ReportDataSource("DSBRARELOR_ITEM", document_.BRARELOR_ITEMCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.BRARELOR_ITEMCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSBRARELOR_NORM")
                    {
                        SortHelper.DefaultCollectionSort(document_.BRARELOR_NORMCollection);
                        e.DataSources.Add(new ReportDataSource("DSBRARELOR_NORM", document_.BRARELOR_NORMCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.BRARELOR_NORMCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSRALDEVIK_BLOCK")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_BLOCKCollection);
                        e.DataSources.Add(new ReportDataSource("DSRALDEVIK_BLOCK", document_.RALDEVIK_BLOCKCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_BLOCKCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSRALDEVIK_CONTROLS")
                    {
                        SortHelper.DefaultCollectionSort(document_.RALDEVIK_CONTROLSCollection);
                        e.DataSources.Add(new ReportDataSource("DSRALDEVIK_CONTROLS", document_.RALDEVIK_CONTROLSCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.RALDEVIK_CONTROLSCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSMEI_RULE_CALCULATIONS")
                    {
                        SortHelper.DefaultCollectionSort(document_.IXRIFEN_RULE_CALCULATIONSCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_RULE_CALCULATIONS", document_.IXRIFEN_RULE_CALCULATIONSCollection.Rows));
                        if (lastknown_collections != null)
                    	{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.IXRIFEN_RULE_CALCULATIONSCollection);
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
                        IRow row = null;
                        foreach (IRowCollection collection in lastknown_collections)
                        {
                            row = collection[e.Parameters[0].Values[0]];
                            if (row != null)
                            {
                                break;
                            }
                        }
                        if (row != null)
                        {
                            IPieceCollection pieceCollection = (IPieceCollection)row;
                            IRowCollection collection = pieceCollection.PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(collection);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
                            lastknown_collections.Add(collection);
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

		public void Init(Document document, string ReportName, string dsName, IEnumerable dataSet)
		{
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
			reportViewerControl.RefreshReport();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.reportViewerControl = new ReportViewer();
            this.SuspendLayout();
            // 
            // reportViewerControl
            // 
            this.reportViewerControl.Dock = DockStyle.Fill;
            this.reportViewerControl.Location = new Point(0, 0);
            this.reportViewerControl.Name = "reportViewerControl";
            this.reportViewerControl.Size = new System.Drawing.Size(620, 297);
            this.reportViewerControl.TabIndex = 0;
            // 
			// Report
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 297);
			this.Controls.Add(this.reportViewerControl);
            this.Name = Resource.BUTTON_REPORT;
            this.Text = Resource.BUTTON_REPORT;
            this.Load += new EventHandler(Report_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
