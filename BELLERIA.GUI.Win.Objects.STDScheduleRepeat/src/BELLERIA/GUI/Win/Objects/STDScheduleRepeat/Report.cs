/*
 * Shows an STDScheduleRepeat document as an embedded local report in a window filled by a
 * ReportViewer. Init stores the document, picks the report resource, replaces the top-level data
 * sources with one named set and refreshes. Subreports get their data on demand. A subreport with
 * a blank first parameter gets the document's sorted main collection, which starts a new list of
 * known collections. A subreport with a key finds the row with that key in the known collections,
 * gets the sorted child collection named by its data source and adds it to the list, so deeper
 * subreports can find their parent rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using BELLERIA.Resources;
using BELLERIA.GUI.Win.Objects.STDScheduleRepeat;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.STDScheduleRepeat
{
  public class Report : System.Windows.Forms.Form
  {
    private BELLERIA.BLL.Objects.STDScheduleRepeat.Document document_ = null;
    public BELLERIA.BLL.Objects.STDScheduleRepeat.Document Document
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

    private Microsoft.Reporting.WinForms.ReportViewer reportViewerControl;
    public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
    {
      get
      {
        return reportViewerControl;
      }
    }
    /// <summary>
    /// Collections already given to subreports, searched in order for parent rows; null until the
    /// main subreport runs and after every reset.
    /// </summary>
    private List<IRowCollection> lastknown_collections = null;        

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public Report()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // Subreports get data only through this handler; without it they would have no data sources.
      reportViewerControl.LocalReport.SubreportProcessing += 
        new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(this.LocalReport_SubreportProcessing);
    }

    void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
    {
      if ( e.Parameters.Count > 0 && e.DataSourceNames.Count > 0 )
      {
        // A blank key marks the root subreport, which is filled from the document itself and not
        // from a parent row.
        if( string.IsNullOrWhiteSpace( e.Parameters[0].Values[0] ) )
        {
            if ( e.DataSourceNames[0] == "DSSTDScheduleRepeatMain" )
            {
              SortHelper.DefaultCollectionSort( document_.STDScheduleRepeatMainCollection );
    
              e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSSTDScheduleRepeatMain",
                (document_.STDScheduleRepeatMainCollection as BELLERIA.BLL.Document.RowCollection).Rows ));

              // Starting a new list drops collections from an earlier rendering, so stale rows are
              // not matched.
              if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
              lastknown_collections = new List<IRowCollection>();
              lastknown_collections.Add(document_.STDScheduleRepeatMainCollection);
              return;
            }
        }
        else if ( lastknown_collections != null )
        { 
          IRow r = null;
          foreach ( IRowCollection col in lastknown_collections )
          {
            // The first collection with a row for this key wins, so earlier collections take
            // precedence when keys repeat.
            r = col[e.Parameters[0].Values[0]];
            if (r != null)
              break;
          }
          if ( r != null )
          {
            // The data source name without its first two characters names the child collection:
            // "DSItems" gives "Items".
            IRowCollection rcol = ((IPieceCollection)(object)r).PieceByKey( e.DataSourceNames[0].Substring(2) );
            SortHelper.DefaultCollectionSort( rcol );
            
            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0],
              rcol.Rows));
              
            lastknown_collections.Add(rcol);
          }
          return;
        }
        // A blank key with any other data source name gets no data and clears the known
        // collections.
        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
      }
      else
      {
        if (lastknown_collections != null) { lastknown_collections.Clear(); lastknown_collections = null; }
      }
    }

    private void Report_Load(object sender, System.EventArgs e)
    {
    }

    public void Init(BELLERIA.BLL.Objects.STDScheduleRepeat.Document document, string ReportName, string dsName, IEnumerable dataSet)
    {
      // The document must be set before rendering, because the root subreport reads its main
      // collection.
      document_ = document;
      reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
      
      reportViewerControl.LocalReport.DataSources.Clear();
      reportViewerControl.LocalReport.DataSources.Add(
        new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet)
      );
      reportViewerControl.RefreshReport();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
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
      this.Name = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
      this.Text = global::BELLERIA.Resources.FD.GUI.Win.Objects.Resource.BUTTON_REPORT;
      this.Load += new System.EventHandler(this.Report_Load);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
