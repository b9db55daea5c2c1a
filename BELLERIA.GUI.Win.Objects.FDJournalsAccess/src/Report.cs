/*
 * Shows an embedded local report in a ReportViewer and supplies its subreport data from a
 * journal-access document. Init stores the document, sets the report resource and its single
 * top-level data source, then refreshes the viewer. The viewer then raises SubreportProcessing for
 * each subreport. That handler keeps lastknown_collections across calls, so later subreports keyed
 * by a row identifier can find their parent row. Init must supply a document before subreports
 * render, because the handler reads document_.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.Resources.FD.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;
using static BELLERIA.Common.IconManager;

namespace BELLERIA.GUI.Win.Objects.FDJournalsAccess
{
	public partial class Report : Form
	{
		#region Privates

		private BELLERIA.BLL.Objects.FDJournalsAccess.Document document_ = null;
		/// <summary>
		/// Holds the collections already given to the viewer in the current pass. It is replaced
		/// when a top-level subreport starts and grows as nested piece collections are served.
		/// </summary>
		private List<IRowCollection> lastknown_collections = null; 

		#endregion

		#region Publics

		public BELLERIA.BLL.Objects.FDJournalsAccess.Document Document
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

		public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
		{
			get { return reportViewerControl;}
		}

		#endregion

		#region Constructors

		public Report()
		{
			InitializeComponent();
			// Every report this viewer renders routes its subreport data requests through this
			// handler.
			reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
		}

		private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
		{
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
			{
				// An empty or whitespace first parameter marks a top-level subreport; any other
				// value is treated as a row key to look up in collections already served.
				if(String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					if(e.DataSourceNames[0] == "DSFDJournalAccessMain")
					{
						SortHelper.DefaultCollectionSort(document_.FDJournalAccessMainCollection);
						e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDJournalAccessMain",((RowCollection)document_.FDJournalAccessMainCollection).Rows));

						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						
						// A fresh list means later row lookups search only the collection served
						// here and the pieces added after it.
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.FDJournalAccessMainCollection);

						return;
					}

					if(e.DataSourceNames[0] == "DSFDJournalAccessData")
					{
						SortHelper.DefaultCollectionSort(document_.FDJournalAccessDataCollection);
						e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSFDJournalAccessData",((RowCollection)document_.FDJournalAccessDataCollection).Rows));

						if(lastknown_collections != null)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.FDJournalAccessDataCollection);

						return;
					}	
				}
				else
				{
					if(lastknown_collections != null)
					{
						IRow row = null;
						// Collections are searched in the order they were added and the loop stops
						// at the first match, so a key found in several collections resolves to
						// the earliest one.
						foreach(IRowCollection collection in lastknown_collections)
						{
							row = collection[e.Parameters[0].Values[0]];
							if(row != null)
								break;
						}

						if(row != null)
						{
							// Substring(2) drops the first two characters of the data source name
							// to form the piece key; for example, "DSItems" gives "Items".
							IRowCollection pieceCollection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));

							SortHelper.DefaultCollectionSort(pieceCollection);
							e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], pieceCollection.Rows));
							// Adding the piece collection lets deeper subreports find rows inside
							// it.
							lastknown_collections.Add(pieceCollection);
						}

						return;
					}
				}

				// This is reached when an empty parameter matched neither known data source name,
				// or when a key arrived with no tracked collections.
				if(lastknown_collections != null)
				{
					lastknown_collections.Clear();
					lastknown_collections = null;
				}
			}	
			else 
			{
				// A subreport with no parameters or no data sources also resets the tracking
				// state.
				if(lastknown_collections != null)
				{
					lastknown_collections.Clear();
					lastknown_collections = null;
				}
			}
		}	

		private void Report_Load(object sender, EventArgs e)
		{
			
		}		

		#endregion

		#region CommonMethods
		
		public void Init(BELLERIA.BLL.Objects.FDJournalsAccess.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
		{
			this.document_ = document;
			reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			// Clearing first makes repeated Init calls replace the top-level data source instead
			// of adding to it.
			reportViewerControl.LocalReport.DataSources.Clear();
			reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
			reportViewerControl.RefreshReport();
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

	}
}
