/*
 * Shows a localization document as a local report in a window that contains a ReportViewer. Init
 * stores the document, loads the embedded report with its main data source and refreshes the
 * viewer. The viewer then raises SubreportProcessing for each subreport instance, and the handler
 * fills that subreport's data from the document. The field lastknown_collections links these calls
 * into a chain. An empty first parameter starts a new chain with a top-level collection, and a
 * non-empty parameter is a row key looked up in the chain to fetch a nested piece collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using BELLERIA.GUI.Win.Objects.FDLocalization;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.FDLocalization
{
	public class Report : Form
	{
		#region Public Properties

		#region Document

		/// <summary>
		/// The subreport handler reads this, so it must be set through Init or the Document
		/// property before the report renders subreports.
		/// </summary>
		private BLL.Objects.FDLocalization.Document document_ = null;
		public BLL.Objects.FDLocalization.Document Document
		{
			get { return document_; }
			set { document_ = value; }
		}

		#endregion  //  Document

		#region ReportViewer

		public ReportViewer ReportViewer
		{
			get { return reportViewerControl; }
		}

		#endregion // ReportViewer

		#endregion // Public Properties

		#region Private fields

		/// <summary>
		/// Holds the top-level collection first, then each piece collection handed to a nested
		/// subreport, in that order; null when no chain is active.
		/// </summary>
		private List<IRowCollection> lastknown_collections = null;

		#endregion  // Private fields

		#region Constructors

		public Report()
		{
			InitializeComponent();
			// Registered once per form, so the handler runs for every subreport instance the
			// viewer processes.
			reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
		}

		#endregion  // Constructors

		#region Event Handlers

		#region LocalReport_SubreportProcessing

		void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// Only the first parameter and the first data source name are used; calls with neither
			// reset the chain.
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
			{
				// A blank key marks a top-level subreport, which picks its collection by data
				// source name instead of by row.
				if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					if (e.DataSourceNames[0] == "DSFDLocalizationInfo")
					{
						// Сортировка векторов обязательна для корректного отображения отчета
						BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.FDLocalizationInfoCollection);
						e.DataSources.Add(new ReportDataSource("DSFDLocalizationInfo", (document_.FDLocalizationInfoCollection as RowCollection).Rows));
						//
						// Запоминаем вектор для проверки коллекции при создании следующего картографического представления подотчета
						//
						if (lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						// Starts a fresh chain holding only this collection, which drops any
						// collections left from an earlier render.
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.FDLocalizationInfoCollection);
						return;
					}
					else if (e.DataSourceNames[0] == "DSLocalizeNameSpace")
					{
						// Сортировка векторов обязательна для корректного отображения отчета
						BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.LocalizeNameSpaceCollection);
						e.DataSources.Add(new ReportDataSource("DSLocalizeNameSpace", (document_.LocalizeNameSpaceCollection as RowCollection).Rows));
						//
						// Запоминаем вектор для проверки коллекции при создании следующего картографического представления подотчета
						//
						if (lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.LocalizeNameSpaceCollection);
						return;
					}
				}
				else if (lastknown_collections != null)
				{
					//
					// Единственно возможный правильный вариант,
					// который был придуман для передачи корректного коллекций в обработчик
					// выборки данных из карт. пред-ия подотчета,
					//	это запоминание при заполнении выборки subreport'a шапки (лучше ПЕРВОГО subreport'а) 
					// использованного вектора данных и использование именно его выборок данных
					// для построения запрашиваемой коллекции данных в карт. пред-нии subreport'a
					//
					IRow current_row = null;
					// Searches collections in the order they were added, and the first one holding
					// a row with this key wins.
					foreach (IRowCollection collection in lastknown_collections)
					{
						// попытка получить строку
						current_row = collection[e.Parameters[0].Values[0]];
						if (current_row != null)
							break;
					}
					if (current_row != null)
					{
						// Strips the first two characters of the data source name to form the
						// piece key, so "DSItems" asks the row for piece "Items".
						IRowCollection pieceCollection = (current_row as IPieceCollection).PieceByKey(e.DataSourceNames[0].Substring(2));
						BLL.Common.Utils.SortHelper.DefaultCollectionSort(pieceCollection);
						e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], pieceCollection.Rows));
						//
						// Запоминаем вектор для проверки коллекции при создании следующего картографического представления подотчета
						//
						lastknown_collections.Add(pieceCollection);
					}
					// Returns even when no row matched; no data source is added and the chain
					// stays as it was.
					return;
				}
				// Reached when the key is blank but the data source name is neither known name, so
				// the chain is cleared.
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

		#endregion // LocalReport_SubreportProcessing

		#region Report_Load

		private void Report_Load(object sender, EventArgs e)
		{
		}

		#endregion // Report_Load

		#endregion // Event Handlers

		#region Methods

		#region Init

		/// <summary>
		/// Replaces all existing data sources with the single dsName source; RefreshReport then
		/// renders the report and raises the subreport events.
		/// </summary>
		public void Init(BLL.Objects.FDLocalization.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
		{
			document_ = document;
			reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			reportViewerControl.LocalReport.DataSources.Clear();
			reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
			reportViewerControl.RefreshReport();
		}

		#endregion //  Init

		#region Designer generated code

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion //  Dispose

		#region InitializeComponent

		/// <summary>
		/// The viewer fills the form, and both the form's name and its caption come from the
		/// BUTTON_REPORT resource string.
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

		#endregion //  InitializeComponent

		#endregion // Designer generated code

		#endregion //  Methods

		#region Fields

		private System.ComponentModel.IContainer components = null;
		private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;

		#endregion // Fields
		
	}
}
