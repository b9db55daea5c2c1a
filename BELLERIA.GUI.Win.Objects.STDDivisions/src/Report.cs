/*
 * Hosts a ReportViewer that renders an embedded local report for a division document and supplies
 * its subreports with data when they ask for it. Init binds the top-level data set and refreshes
 * the viewer. Each subreport request then reaches LocalReport_SubreportProcessing. A request with
 * an empty key gets the main collection; a request with a key gets a child collection of the row
 * that key names. lastknown_collections keeps the collections already handed out during one
 * rendering, so a deeper subreport can find its parent row among them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Objects.STDDivisions;

namespace BELLERIA.GUI.Win.Objects.STDDivisions
{
	public class Report : Form
	{
		private Document document_ = null;
		/// <summary>
		/// Collections already given to subreports in the current rendering, searched in insertion
		/// order for a parent row; null between renderings.
		/// </summary>
		private List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;

		public Document Document
		{
			get { return document_; }
			set { document_ = value; }
		}

		public ReportViewer ReportViewer
		{
			get { return reportViewerControl; }
		}


		public Report()
		{
			InitializeComponent();
			// Subreports get their data only through this handler, so it is attached once, right
			// after the viewer is created.
			reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
		}

		private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// A request without parameters or without data source names ends the current chain and
			// clears the tracked collections.
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count>0)
			{
				// An empty first parameter value means no parent row is chosen. Only the
				// "DSSTDivisionMain" name is served then; any other name falls through to the
				// reset below.
				if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					if (e.DataSourceNames[0] == "DSSTDivisionMain")
					{
						SortHelper.DefaultCollectionSort(document_.STDivisionMainCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDivisionMain", document_.STDivisionMainCollection.Rows));
						if(lastknown_collections!=null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						// A top-level request starts a new list holding only the main
						// collection, dropping children of any earlier rendering.
						lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
						lastknown_collections.Add(document_.STDivisionMainCollection);
						return;
					}
				}
				else //đang có chọn parent
				{
					if (lastknown_collections != null)
					{
						BELLERIA.BLL.Document.IRow row = null;
						foreach (BELLERIA.BLL.Document.IRowCollection col in lastknown_collections)
						{
							// Asks each tracked collection by key. The first collection that finds
							// the row ends the search, so collections nearer the main one are
							// checked first.
							row = col[e.Parameters[0].Values[0]];
							if (row != null)
								break;
						}
						if(row!=null)
						{
							// The row is treated as a piece container. The piece name is the data
							// source name without its first two characters, so a name "DSXyz" asks
							// for piece "Xyz".
							BELLERIA.BLL.Document.IRowCollection collection = ((BELLERIA.BLL.Document.IPieceCollection)(object)row).PieceByKey(e.DataSourceNames[0].Substring(2));
							SortHelper.DefaultCollectionSort(collection);
							e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
							// Added to the list so its rows can act as parents at the next nesting
							// level.
							lastknown_collections.Add(collection);
						}
						// Returns even when no row matched; the request then gets no data source,
						// and the tracked list stays as it was.
						return;
					}
				}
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
		/// Clears earlier data sources so only dsName is bound at the top level; the document is
		/// kept for the subreport lookups.
		/// </summary>
		public void Init(Document document,string ReportName,string dsName,System.Collections.IEnumerable dataSet)
		{
			document_ = document;
			reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			reportViewerControl.LocalReport.DataSources.Clear();
			reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
			reportViewerControl.RefreshReport();
		}
        #region Open/Close/Dispose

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

        #region Windows Form Designer generated code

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
			reportViewerControl.Dock = System.Windows.Forms.DockStyle.Fill;
			reportViewerControl.Location = new System.Drawing.Point(0, 0);
			reportViewerControl.Name = "reportViewerControl";
			reportViewerControl.Size = new System.Drawing.Size(620, 297);
			reportViewerControl.TabIndex = 0;
			// 
			// Report
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 297);
			this.Controls.Add(reportViewerControl);
			this.Name = Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.Text = Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
			this.Load += new System.EventHandler(this.Report_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
		#region Private variables

		private System.ComponentModel.IContainer components = null;
        private ReportViewer reportViewerControl;


        #endregion
    }
}
