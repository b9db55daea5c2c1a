/*
 * Shows a locally processed report in a docked viewer and feeds its subreports from an in-memory
 * document. Init stores the document, selects the embedded report definition, replaces the main
 * data sources with one named set and refreshes the viewer. Each subreport then raises
 * SubreportProcessing. The handler answers either from the document's account collection or from
 * child collections of rows found earlier. It remembers every collection it has supplied in
 * lastknown_collections, so deeper subreports can look up their parent rows there.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.Common;
using BELLERIA.GUI;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Resources;

using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.STDAccount
{
	public partial class Report : Form
	{
		public Report()
		{
			InitializeComponent();

			// Subscribed once here, so every subreport rendered by this viewer is resolved through
			// LocalReport_SubreportProcessing.
			reportViewerControl.LocalReport.SubreportProcessing += 
				new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
		}

		private BLL.Objects.STDAccount.Document document_ = null;
		public BLL.Objects.STDAccount.Document Document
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
				return reportViewerControl;
			}
		}

		/// <summary>
		/// Collections already handed to subreports in the current chain, searched in order when a
		/// subreport passes a row key; null when no chain is active.
		/// </summary>
		private List<IRowCollection> lastknown_collections = null;

		void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
			{
				// An empty first parameter marks a top-level subreport, which starts a new chain
				// from the document's account collection, so document_ must be set by then.
				if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					switch (e.DataSourceNames[0])
					{
						// Only this name starts a chain, and the list is rebuilt to hold just the
						// account collection; any other name falls through and clears the chain.
						case "DSSTDAcc_Account":
							BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.STDAcc_AccountCollection);
							e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0],
								document_.STDAcc_AccountCollection.Rows));
							if (lastknown_collections != null)
							{
								lastknown_collections.Clear();
								lastknown_collections = null;
							}
							lastknown_collections = new List<IRowCollection>();
							lastknown_collections.Add(document_.STDAcc_AccountCollection);
							return;
                    }
				}
				else
				{
					if (lastknown_collections != null)
					{
						IRow find_row = null;
						// The first collection that holds a row under the passed key wins, and
						// later collections are not searched.
						foreach (IRowCollection item in lastknown_collections)
						{
							find_row = item[e.Parameters[0].Values[0]];
							if (find_row != null)
								break;
						}

						if (find_row != null)
						{
							// The child collection is named by the data source name without its
							// first two characters, e.g. "DSSTDAcc_Account" gives
							// "STDAcc_Account".
							IRowCollection subcollection =
								((IPieceCollection)find_row).PieceByKey(
									e.DataSourceNames[0].Substring(2));
							
							BLL.Common.Utils.SortHelper.DefaultCollectionSort(subcollection);

							ReportDataSource ds = new ReportDataSource(e.DataSourceNames[0],
								subcollection.Rows);
							
							e.DataSources.Add(ds);
							
							// Appended so subreports nested under this one can find their parent
							// rows in it. If no row matched, no data source is added and the chain
							// is kept.
							lastknown_collections.Add(subcollection);
						}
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

		public void Init(BLL.Objects.STDAccount.Document document, string ReportName, string dsName, IEnumerable dataSet)
		{
			document_ = document;

			reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;

			reportViewerControl.LocalReport.DataSources.Clear();
			reportViewerControl.LocalReport.DataSources.Add(
				new ReportDataSource(dsName, dataSet));

			reportViewerControl.RefreshReport();
		}
		
	} // class Report
}
