/*
 * Shows a local report for an account-group document in a ReportViewer and supplies its subreports
 * with data as they render. Init stores the document, sets the embedded report, replaces the main
 * data source and refreshes; the subreport handler reads that document, so Init must come first.
 * The handler keeps a list of collections already handed out: a keyless subreport named
 * "DSSTDAccountGroup" restarts it with the document's top-level collection, while a keyed one
 * looks the row up there and supplies the named piece of it.
 */
namespace BELLERIA.GUI.Win.Objects.STDAccountGroup
{
	using System;
	using BELLERIA.Resources.FD.GUI.Win.Objects;

	public class Report : System.Windows.Forms.Form
	{
		#region Members
			private global::Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
		#endregion Members

		#region Properties
			public BLL.Objects.STDAccountGroup.Document Document
			{
				get
				{
					return this.document_;
				}
				set
				{
					this.document_ = value;
				}
			}
			public global::Microsoft.Reporting.WinForms.ReportViewer ReportViewer
			{
				get
				{
					return this.reportViewerControl;
				}
			}
		#endregion Properties

		private BLL.Objects.STDAccountGroup.Document document_ = null;
		/// <summary>
		/// Collections already given to subreports, searched in order for keyed rows; null until a
		/// top-level subreport is processed.
		/// </summary>
		private System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;

		/// <summary>
		/// Windows Forms Designer support - do not use.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public Report()
		{
			InitializeComponent();

			// Without this subscription every subreport would render with no data.
			this.reportViewerControl.LocalReport.SubreportProcessing += new global::Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
		}

		/// <summary>
		/// The DataSources are added for the SubReports should be filtered due to a specific Id
		/// </summary>
		private void LocalReport_SubreportProcessing(object sender, global::Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
		{
			if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
			{
				// An empty or whitespace first parameter value marks a top-level subreport; any
				// other value is a row key.
				if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
				{
					if (e.DataSourceNames[0] == "DSSTDAccountGroup")
					{
						// Sorted before being handed over, so rows appear in the default order.
						BLL.Common.Utils.SortHelper.DefaultCollectionSort(this.document_.STDAccountGroupCollection);
						e.DataSources.Add(new global::Microsoft.Reporting.WinForms.ReportDataSource("DSSTDAccountGroup", ((BLL.Document.RowCollection)this.document_.STDAccountGroupCollection).Rows));
						if (this.lastknown_collections != null)
						{
							this.lastknown_collections.Clear();
							this.lastknown_collections = null;
						}
						// Rebuilt holding only the top-level collection, so later keyed lookups
						// start from it.
						this.lastknown_collections = new System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection>();
						this.lastknown_collections.Add(this.document_.STDAccountGroupCollection);
					}
					else if (this.lastknown_collections != null)
					{
						this.lastknown_collections.Clear();
						this.lastknown_collections = null;
					}
				}
				else
				{
					if (this.lastknown_collections != null)
					{
						BLL.Document.IRow row = null;
						// The first collection holding a row with the key wins; if none does, no
						// data source is added.
						foreach (var collection in this.lastknown_collections)
						{
							row = collection[e.Parameters[0].Values[0]];
							if (row != null)
								break;
						}
						if (row != null)
						{
							// The piece key is the data source name minus its first two
							// characters, so "DSAccounts" gives "Accounts"; the cast throws if the
							// row is not an IPieceCollection.
							var subdata = ((BLL.Document.IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
							BLL.Common.Utils.SortHelper.DefaultCollectionSort(subdata);
							e.DataSources.Add(new global::Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], subdata.Rows));
							// Added so nested subreports can find their rows in this piece too.
							this.lastknown_collections.Add(subdata);
						}
					}
				}
			}
			else
			{
				// Without a parameter or data source name the list is dropped.
				if (this.lastknown_collections != null)
				{
					this.lastknown_collections.Clear();
					this.lastknown_collections = null;
				}
			}
		}
		private void Report_Load(object sender, EventArgs e)
		{

		}
		public void Init(BLL.Objects.STDAccountGroup.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
		{
			this.document_ = document;
			this.reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
			// Clearing first means repeated Init calls leave a single main data source.
			this.reportViewerControl.LocalReport.DataSources.Clear();
			this.reportViewerControl.LocalReport.DataSources.Add(new global::Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
			this.reportViewerControl.RefreshReport();
		}

		#region Windows Form Designer generated code 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing) 
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.reportViewerControl = new global::Microsoft.Reporting.WinForms.ReportViewer();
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
			this.Name = Resource.BUTTON_REPORT;
			this.Text = Resource.BUTTON_REPORT;
			this.Load += new System.EventHandler(this.Report_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
