/*
 * Shows an embedded local report for a document. Init sets the report resource and one top-level
 * data source, then refreshes the viewer. Subreport data is supplied on demand by
 * LocalReport_SubreportProcessing. It keeps the collections already handed out in
 * lastknown_collections so that a nested subreport can find its parent row by key and fetch that
 * row's child collection.
 */
using System;

namespace BELLERIA.GUI.Win.Objects.STDSheduleType
{
  public partial class Report : System.Windows.Forms.Form
  {
    /// <summary>
    /// Текущий документ
    /// </summary>
    BELLERIA.BLL.Objects.STDSheduleType.Document document_ = null;

    public BELLERIA.BLL.Objects.STDSheduleType.Document Document
    {
      set { document_ = value; }
      get { return document_; }
    }

    public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
    {
      get { return reportViewerControl; }
    }

    System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection> lastknown_collections = null;


    public Report()
    {
      InitializeComponent();

      reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
    }

    /// <summary>
    /// An empty first parameter with source "DSSTDScheduleTypeMain" yields the sorted main
    /// collection and restarts the known list with it. A non-empty parameter is a row key, and the
    /// child collection of the first matching row is added. Every other case clears the list.
    /// </summary>
    void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
    {

      if (e.Parameters.Count > 0 &&
          e.DataSourceNames.Count > 0)
      {
        // Only the first value of the first parameter is read.
        if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
        {

          if (e.DataSourceNames[0] == "DSSTDScheduleTypeMain")
          {

            BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.STDScheduleTypeMainCollection);
            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDScheduleTypeMain", ((BELLERIA.BLL.Document.RowCollection)document_.STDScheduleTypeMainCollection).Rows));
            if (lastknown_collections != null)
            {
              lastknown_collections.Clear();
              lastknown_collections = null;
            }
            lastknown_collections = new System.Collections.Generic.List<BELLERIA.BLL.Document.IRowCollection>();

            lastknown_collections.Add(document_.STDScheduleTypeMainCollection);

            return;
          }

        }
        else if (lastknown_collections != null)
        {
          BELLERIA.BLL.Document.IRow prow = null;

          foreach (BELLERIA.BLL.Document.IRowCollection item in lastknown_collections)
          {
            // Known collections are searched in the order they were added, and the first hit wins.
            prow = item[e.Parameters[0].Values[0]];

            if (prow != null)
            {
              break;
            }
          }

          if (prow != null)
          {
            // The child collection is named by the data source name minus its first two
            // characters, e.g. "DSItems" gives "Items".
            BELLERIA.BLL.Document.IRowCollection collection = ((BELLERIA.BLL.Document.IPieceCollection)prow).PieceByKey(e.DataSourceNames[0].Substring(2));
            BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(collection);

            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], collection.Rows));

            // Added so deeper subreports can look up rows of this collection; when no row matches,
            // no data source is supplied.
            lastknown_collections.Add(collection);

          }


          return;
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
    /// Clears earlier data sources so that only the given one remains; document_ is kept for
    /// subreport lookups.
    /// </summary>
    public void Init(BELLERIA.BLL.Objects.STDSheduleType.Document document, string ReportName, string dsName, System.Collections.IEnumerable dataSet)
    {
      document_ = document;

      reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;

      reportViewerControl.LocalReport.DataSources.Clear();
      reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));

      reportViewerControl.RefreshReport();
    }


  }
}
