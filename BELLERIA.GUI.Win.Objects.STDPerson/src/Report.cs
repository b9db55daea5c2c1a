/*
 * Shows a local report embedded as a resource in a ReportViewer and supplies subreport data from a
 * person document. Init stores the document, loads the report with its main data source and
 * refreshes it. Each subreport request is answered through lastknown_collections. An empty key
 * yields one of five top-level collections and starts the list anew. A key is looked up as a row
 * in the listed collections, and that row's nested collection is yielded and appended, so deeper
 * subreports can find their rows too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using BELLERIA.GUI.Win.Objects;
using BELLERIA.BLL.Document;
using Microsoft.Reporting.WinForms;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.STDPerson
{
	public partial class Report : Form
	{
		private BELLERIA.BLL.Objects.STDPerson.Document document_ = null;
		/// <summary>
		/// Collections already given to subreports, searched in order when a subreport passes a row
		/// key; null or empty means no keyed lookup can succeed.
		/// </summary>
		private List<IRowCollection> lastknown_collections = null;

		/// <summary>
		/// Depends on document_ having been set by Init or the Document property before the report
		/// renders.
		/// </summary>
		private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
		{
			// A request with no parameters or no data source names gets no data and resets the
			// list.
			if((e.Parameters.Count > 0) && (e.DataSourceNames.Count > 0))
			{
				// An empty or whitespace first parameter value marks a top-level subreport,
				// answered straight from the document.
				if(String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					if("DSSTDPersonMain" ==  e.DataSourceNames[0])
					{
						SortHelper.DefaultCollectionSort(document_.STDPersonMainCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDPersonMain",((RowCollection)document_.STDPersonMainCollection).Rows));
						if(null != lastknown_collections)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						// Restarting the list with only this collection confines later keyed
						// lookups to this source and the collections nested under it.
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.STDPersonMainCollection);
						return;
					}
					else if("DSSTDPersonPassport" ==  e.DataSourceNames[0])
					{
						SortHelper.DefaultCollectionSort(document_.STDPersonPassportCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDPersonPassport",((RowCollection)document_.STDPersonPassportCollection).Rows));
						if(null != lastknown_collections)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.STDPersonPassportCollection);
						return;
					}
					else if("DSSTDPersonPhones" ==  e.DataSourceNames[0])
					{
						SortHelper.DefaultCollectionSort(document_.STDPersonPhonesCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDPersonPhones",((RowCollection)document_.STDPersonPhonesCollection).Rows));
						if(null != lastknown_collections)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.STDPersonPhonesCollection);
						return;
					}
					else if("DSSTDPersonEMails" ==  e.DataSourceNames[0])
					{
						SortHelper.DefaultCollectionSort(document_.STDPersonEMailsCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDPersonEMails",((RowCollection)document_.STDPersonEMailsCollection).Rows));
						if(null != lastknown_collections)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.STDPersonEMailsCollection);
						return;
					}
					else if("DSSTDPersonDocuments" ==  e.DataSourceNames[0])
					{
						SortHelper.DefaultCollectionSort(document_.STDPersonDocumentsCollection);
						e.DataSources.Add(new ReportDataSource("DSSTDPersonDocuments",((RowCollection)document_.STDPersonDocumentsCollection).Rows));
						if(null != lastknown_collections)
						{
							lastknown_collections.Clear();
							lastknown_collections = null;
						}
						lastknown_collections = new List<IRowCollection>();
						lastknown_collections.Add(document_.STDPersonDocumentsCollection);
						return;
					}
				}
				else if(null != lastknown_collections)
				{
					// The first collection whose key indexer returns a row wins; if none does,
					// nothing is added and the subreport gets no data.
					IRow lastknown_row = null;
					foreach(var collection in lastknown_collections)
					{
						lastknown_row = collection[e.Parameters[0].Values[0]];
						if(null != lastknown_row)
							break;
					}
					if(null != lastknown_row)
					{
						// Substring(2) drops the first two characters of the source name to form
						// the piece key, so "DSSTDPersonPhones" asks for "STDPersonPhones"; the
						// row must implement IPieceCollection.
						IRowCollection collection = ((IPieceCollection)lastknown_row).PieceByKey(e.DataSourceNames[0].Substring(2));
						SortHelper.DefaultCollectionSort(collection);
						e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], collection.Rows));
						// Appending lets a subreport nested one level deeper find rows of this
						// collection by key.
						lastknown_collections.Add(collection);
					}
					return;
				}

				// Reached when the key is empty but the source name matches none of the five known
				// names, so no data is given.
				if(null != lastknown_collections)
				{
					lastknown_collections.Clear();
					lastknown_collections = null;
				}
				return;
			}

			if(null != lastknown_collections)
			{
				lastknown_collections.Clear();
				lastknown_collections = null;
			}
		}

		public BLL.Objects.STDPerson.Document Document
		{
			set
			{
				document_ = value;
			}
			get
			{
				return document_;
			}
		}

		public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
		{
			get
			{
				return this.reportViewerControl;
			}
		}

		public Report()
		{
			this.InitializeComponent();
			// Without this handler the report's subreports would receive no data.
			this.reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(this.LocalReport_SubreportProcessing);
		}

		private void Report_Load(object sender, EventArgs e)
		{
		}

		public void Init(BLL.Objects.STDPerson.Document document, string ReportName, string dsName, IEnumerable dataSet)
		{
			document_ = document;
			this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			// Clearing first keeps a repeated Init from leaving an earlier data source on the
			// report.
			this.reportViewerControl.LocalReport.DataSources.Clear();
			this.reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
			this.reportViewerControl.RefreshReport();
		}
	}
}
