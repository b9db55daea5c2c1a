/*
 * Form with a report viewer. Init shows an embedded report with one main data source. Subreport
 * data is supplied on demand by SubreportProcessing, which needs the Document to be set. A
 * top-level subreport, whose first parameter is blank, gets one of the document's collections,
 * sorted and chosen by data source name. A nested subreport finds its parent row by key among the
 * collections handed out so far and uses that row's child piece. lastknown_collections is the
 * state shared between these calls; it starts again with each top-level subreport and grows with
 * each nested one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.STDMessage
{
	/// <summary>
	///  ласс просмотра отчета.
	/// </summary>
	public class Report : System.Windows.Forms.Form
	{
		#region FormDesigner properties

		private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Public Properties...

		/// <summary>
		/// Read by the subreport handler, so it must be set (by Init or this property) before any
		/// subreport is rendered.
		/// </summary>
		private BELLERIA.BLL.Objects.STDMessage.Document document_ = null;
		public BELLERIA.BLL.Objects.STDMessage.Document Document
		{
			get { return document_; }
			set { document_ = value; }
		}

		// —писок отданных в отчет коллекций
		private System.Collections.Generic.List<IRowCollection> lastknown_collections = null;

		// Report Viewer
		public ReportViewer ReportViewer
		{
			get { return reportViewerControl; }
		}
		
		#endregion

		#region Constructor

		public Report() : base()
		{

			InitializeComponent();
			// Without this handler, subreports receive no data.
			reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);

		}
		#endregion

		#region SubreportProcessing...
		/// <summary>
		/// Runs once for each subreport instance. The first parameter holds the parent row key, and
		/// the first data source name decides which rows are supplied.
		/// </summary>
		void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// (03.07.2012) Ёто дл€ того чтобы данные в отчеты куда-то проталкивались
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
			{
				// ≈сли родитель не определен
				if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{

					// Each known name gets the same steps: sort the collection, supply its rows
					// under the same name, and start a new search list with this collection as its
					// only entry.
					if (e.DataSourceNames[0] == "DSSTDMessageMain")
					{
						SortHelper.DefaultCollectionSort(document_.STDMessageMainCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDMessageMain", document_.STDMessageMainCollection.Rows));
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new System.Collections.Generic.List<IRowCollection>();
						lastknown_collections.Add(document_.STDMessageMainCollection);
					}
					else if (e.DataSourceNames[0] == "DSSTDMessageDocs")
					{
						SortHelper.DefaultCollectionSort(document_.STDMessageDocsCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDMessageDocs", document_.STDMessageDocsCollection.Rows));
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new System.Collections.Generic.List<IRowCollection>();
						lastknown_collections.Add(document_.STDMessageDocsCollection);
					}
					else if (e.DataSourceNames[0] == "DSSTDMessageFiles")
					{
						SortHelper.DefaultCollectionSort(document_.STDMessageFilesCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDMessageFiles", document_.STDMessageFilesCollection.Rows));
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new System.Collections.Generic.List<IRowCollection>();
						lastknown_collections.Add(document_.STDMessageFilesCollection);
					}
					else if (e.DataSourceNames[0] == "DSSTDMessageAccRec")
					{
						SortHelper.DefaultCollectionSort(document_.STDMessageAccRecCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDMessageAccRec", document_.STDMessageAccRecCollection.Rows));
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new System.Collections.Generic.List<IRowCollection>();
						lastknown_collections.Add(document_.STDMessageAccRecCollection);
					}
					else if (e.DataSourceNames[0] == "DSSTDMessageDivisionRec")
					{
						SortHelper.DefaultCollectionSort(document_.STDMessageDivisionRecCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDMessageDivisionRec", document_.STDMessageDivisionRecCollection.Rows));
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new System.Collections.Generic.List<IRowCollection>();
						lastknown_collections.Add(document_.STDMessageDivisionRecCollection);
					}
					else
					{
						// An unknown top-level name drops the search list, so nested subreports
						// under it get no data.
						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
					}
				}
				else
				{
					if (lastknown_collections!=null)
					{
						// »щем родител€ 
						BELLERIA.BLL.Document.IRow find_row=null;
						foreach(IRowCollection raw_collection in lastknown_collections)
						{
							// Looks up the parent by key through the collection indexer. The first
							// collection, in the order they were added, that returns a row is
							// used.
							find_row=raw_collection[e.Parameters[0].Values[0]];
							if(find_row != null)
								break;
						}
						// ƒавальчески пробуем выдернуть его пиэс
						if (find_row!=null)
						{
							// The first two characters of the name are removed to get the piece
							// key, so "DSSTDMessageFiles" becomes "STDMessageFiles".
							string ds_name=e.DataSourceNames[0].Substring(2);
							BELLERIA.BLL.Document.IRowCollection raw_collection = ((BELLERIA.BLL.Document.IPieceCollection)find_row).PieceByKey(ds_name);
							SortHelper.DefaultCollectionSort(raw_collection);
							e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], raw_collection.Rows));
							// Added so that deeper subreports can find their parent rows in this
							// child collection.
							lastknown_collections.Add(raw_collection);
						}
					
					}
				}
				
			}
			else
			{
				// Without parameters or data source names, the search list is dropped.
				if(lastknown_collections!=null)
				{
					lastknown_collections.Clear();
					lastknown_collections = null;
				}
			}
		}
		#endregion

		#region Event handlers...

		private void Report_Load(object sender, System.EventArgs e)
		{

		}

		#endregion

		#region Public functions...

		/// <summary>
		/// Replaces every data source with the single one given and redraws the report. ReportName
		/// must be the name of an embedded report resource.
		/// </summary>
		public void Init(BELLERIA.BLL.Objects.STDMessage.Document document, string ReportName, string dsName, IEnumerable dataSet)
		{
			document_ = document;
			this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			this.reportViewerControl.LocalReport.DataSources.Clear();
			this.reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));

			this.reportViewerControl.RefreshReport();

		}

		#endregion

		#region Designer code


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            reportViewerControl = new Microsoft.Reporting.WinForms.ReportViewer();
            SuspendLayout();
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
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(620, 297);
            Controls.Add(reportViewerControl);
            Name = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            Text = BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
            Load += new System.EventHandler(Report_Load);
            ResumeLayout(false);
        }
		#endregion

	}
}
