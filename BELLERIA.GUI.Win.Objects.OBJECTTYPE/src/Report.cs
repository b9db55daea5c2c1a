/*
 * A form around a ReportViewer that renders an embedded local report from one data source supplied
 * by the caller, and that fills subreports from the OBJECTTYPE document when the viewer asks for
 * them. Init sets the document, the report resource and the main data source, then refreshes the
 * viewer. Each subreport request goes to LocalReport_SubreportProcessing. An empty first parameter
 * means the request is for a top-level collection named by the data source; that collection is
 * sorted, supplied and remembered in lastknown_collections. A non-empty parameter is a row key,
 * looked up in the remembered collections, and that row's nested collection, named by the data
 * source without its first two characters, is supplied and also remembered.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
    /// <summary>
    /// Report - вывод таблиц для отчетов.
    /// </summary>
    public partial class Report : Form
    {
        #region Доступ к данным, свойства и переменные
        /// <summary>
        /// Source of every subreport collection; it must be set, through Init or the property,
        /// before the report renders subreports.
        /// </summary>
        private BLL.Objects.OBJECTTYPE.Document document_ = null;
        public BLL.Objects.OBJECTTYPE.Document Document
        {
            set { document_ = value; }
            get { return document_; }
        }
        /// <summary>
        /// Свойство для доступа к контролу ReportViewer - для левых рабочих наладок (:
        /// </summary>
        public Microsoft.Reporting.WinForms.ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }
        /// <summary>
        /// Collections supplied so far in the current subreport chain. Nested requests search them
        /// in insertion order, and a new top-level request replaces the whole list.
        /// </summary>
        List<IRowCollection> lastknown_collections = null;
        #endregion
        #region Конструктор
        public Report()
        {
            InitializeComponent();
            // Subscribed once per form, so every subreport of whatever report Init loads goes
            // through the handler below.
            reportViewerControl.LocalReport.SubreportProcessing += new Microsoft.Reporting.WinForms.SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }
        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Both lists are indexed at [0] below, so a request without parameters or data source
            // names only clears the remembered collections and supplies nothing.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // A blank key marks a top-level subreport; any other value is treated as the key
                // of a row in a collection that was supplied earlier.
                if (String.IsNullOrWhiteSpace(e.Parameters[0].Values[0]) == true)
                {
                    if (e.DataSourceNames[0] == "DSOBJECTTYPE")
                    {
                        // Sorted before its Rows are handed over, so the subreport lists rows in
                        // the default sort order; every branch below does the same.
                        SortHelper.DefaultCollectionSort(document_.OBJECTTYPECollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSOBJECTTYPE", document_.OBJECTTYPECollection.Rows));
                        // The previous chain is dropped, and a new list starting with this
                        // collection takes its place, so later nested requests look only under it.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.OBJECTTYPECollection);
                    }
                    else if (e.DataSourceNames[0] == "DSPART")
                    {
                        SortHelper.DefaultCollectionSort(document_.PARTCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSPART", document_.PARTCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.PARTCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSOBJECTMODE")
                    {
                        SortHelper.DefaultCollectionSort(document_.OBJECTMODECollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSOBJECTMODE", document_.OBJECTMODECollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.OBJECTMODECollection);
                    }
                    else if (e.DataSourceNames[0] == "DSINSTANCEVALIDATOR")
                    {
                        SortHelper.DefaultCollectionSort(document_.INSTANCEVALIDATORCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSINSTANCEVALIDATOR", document_.INSTANCEVALIDATORCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.INSTANCEVALIDATORCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSTYPEMENU")
                    {
                        SortHelper.DefaultCollectionSort(document_.TYPEMENUCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSTYPEMENU", document_.TYPEMENUCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.TYPEMENUCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSDOCEVENTS")
                    {
                        SortHelper.DefaultCollectionSort(document_.DOCEVENTSCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSDOCEVENTS", document_.DOCEVENTSCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.DOCEVENTSCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSDOCUIEVENTS")
                    {
                        SortHelper.DefaultCollectionSort(document_.DOCUIEVENTSCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSDOCUIEVENTS", document_.DOCUIEVENTSCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.DOCUIEVENTSCollection);
                    }
                    else if (e.DataSourceNames[0] == "DSDOCSTATUS")
                    {
                        SortHelper.DefaultCollectionSort(document_.DOCSTATUSCollection);
                        e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DSDOCSTATUS", document_.DOCSTATUSCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<IRowCollection>();
                        lastknown_collections.Add(document_.DOCSTATUSCollection);
                    }
                    else
                    {
                        // An unrecognised top-level name supplies no data source and forgets the
                        // chain.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                    }
                }
                else
                {
                    // Example: with key "K1" and data source "DSFOO", each remembered collection
                    // is searched for "K1", and the first match stops the search. That row's
                    // nested collection "FOO" is then supplied under "DSFOO".
                    if (lastknown_collections != null)
                    {
                        IRow row = null;
                        foreach (IRowCollection rc in lastknown_collections)
                        {
                            row = rc[e.Parameters[0].Values[0]];
                            if (row != null) break;
                        }
                        if (row != null)
                        {
                            IRowCollection rc = (row as IPieceCollection).PieceByKey(e.DataSourceNames[0].Substring(2));
                            SortHelper.DefaultCollectionSort(rc);
                            e.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(e.DataSourceNames[0], rc.Rows));
                            // Appended, so subreports nested inside this one can find their parent
                            // rows here. The list keeps growing until the next top-level request.
                            lastknown_collections.Add(rc);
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
                // Requests without parameters or data source names get no data and reset the
                // chain.
                if (lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }
        #endregion

        private void Report_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the document first so that subreport processing during rendering can use it.
        /// Clearing DataSources leaves dsName as the only main source before RefreshReport renders.
        /// </summary>
        public void Init(BLL.Objects.OBJECTTYPE.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource(dsName, dataSet));
            reportViewerControl.RefreshReport();
        }
    }
}
