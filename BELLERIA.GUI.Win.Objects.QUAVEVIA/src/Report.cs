/*
 * Shows an embedded local report in a docked ReportViewer and supplies data for its subreports
 * from a Document. Init stores the document, binds the main data set under the given name and
 * refreshes the viewer. Each subreport request then reaches LocalReport_SubreportProcessing: a
 * blank first parameter selects one of the document's top-level collections by data source name
 * and restarts lastknown_collections with it. A non-blank parameter is treated as a row key,
 * searched in the known collections; the found row's piece is served and appended, so nested
 * sections can resolve keys from it. A keyed subreport therefore only gets data after a top-level
 * one has been served.
 */
using BELLERIA.BLL.Objects.QUAVEVIA;
using Document = BELLERIA.BLL.Objects.QUAVEVIA.Document;
using BELLERIA.BLL.Document;
using Microsoft.Reporting.WinForms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
    public partial class Report : Form
    {
        /// <summary>
        /// Read by the subreport handler; it must be set, through Init or the Document property,
        /// before a blank-key subreport is rendered.
        /// </summary>
        BELLERIA.BLL.Objects.QUAVEVIA.Document document_ = null;
        /// <summary>
        /// Null means no collections are known; a blank-key request replaces it with one top-level
        /// collection, and each served subcollection is appended and searched in insertion order.
        /// </summary>
        List<IRowCollection> lastknown_collections = null; //чтобы не вычислять по нескольку раз одно и тоже

        public Document Document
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

        /// <summary>
        /// Exposes the designer's viewer so callers can change viewer settings beyond what Init
        /// sets.
        /// </summary>
        public ReportViewer ReportViewer
        {
            get
            {
                return reportViewerControl;
            }
        }

        public Report()
        {
            InitializeComponent();

            // Subscribing here routes every subreport request of the local report through the
            // handler below.
            reportViewerControl.LocalReport.SubreportProcessing += new SubreportProcessingEventHandler(LocalReport_SubreportProcessing);
        }

        private void LocalReport_SubreportProcessing(object sender, Microsoft.Reporting.WinForms.SubreportProcessingEventArgs e)
        {
            // Only the first parameter value and the first data source name are used; a request
            // lacking either gets no data and clears the known collections.
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // Blank key: the subreport is a top-level section, matched only by the exact data
                // source names below.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0])) // если нету ключа, то выводим основную коллекцию
                {
                    if (e.DataSourceNames[0] == "DSQUAVEVIA")
                    {
                        // The collection is sorted by the shared helper before its rows are bound,
                        // so the report receives them in default order.
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.QUAVEVIACollection);
                        e.DataSources.Add(new ReportDataSource("DSQUAVEVIA", document_.QUAVEVIACollection.Rows));
                        // The known list restarts with only this collection, so keys from an
                        // earlier top-level section cannot match later keyed subreports.
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.QUAVEVIACollection);
                        
                        return;
                    }

                                        // Same steps as above for the accounts collection: sort,
                                        // bind, restart the known list, return.
                                        if (e.DataSourceNames[0] == "DSQUAVEVIA_Accounts")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.QUAVEVIA_AccountsCollection);
                        e.DataSources.Add(new ReportDataSource("DSQUAVEVIA_Accounts", document_.QUAVEVIA_AccountsCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.QUAVEVIA_AccountsCollection);
                        
                        return;
                    }

                                        if (e.DataSourceNames[0] == "DSQUAVEVIA_DEPARTMENTS")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.QUAVEVIA_DEPARTMENTSCollection);
                        e.DataSources.Add(new ReportDataSource("DSQUAVEVIA_DEPARTMENTS", document_.QUAVEVIA_DEPARTMENTSCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.QUAVEVIA_DEPARTMENTSCollection);
                        
                        return;
                    }

                                        // These names map onto the IXRIFEN_ collections, so the
                                        // data source name and the collection name differ here.
                                        if (e.DataSourceNames[0] == "DSMEI_THERAP_DISTRICT")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.IXRIFEN_THERAP_DISTRICTCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_THERAP_DISTRICT", document_.IXRIFEN_THERAP_DISTRICTCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.IXRIFEN_THERAP_DISTRICTCollection);
                        
                        return;
                    }

                                        if (e.DataSourceNames[0] == "DSMEI_WORK_DISTRICT")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.IXRIFEN_WORK_DISTRICTCollection);
                        e.DataSources.Add(new ReportDataSource("DSMEI_WORK_DISTRICT", document_.IXRIFEN_WORK_DISTRICTCollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.IXRIFEN_WORK_DISTRICTCollection);
                        
                        return;
                    }

                                        if (e.DataSourceNames[0] == "DSQUAVEVIA_TREE")
                    {
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.QUAVEVIA_TREECollection);
                        e.DataSources.Add(new ReportDataSource("DSQUAVEVIA_TREE", document_.QUAVEVIA_TREECollection.Rows));
                        if (lastknown_collections != null)
                        {
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }
                        lastknown_collections = new List<BELLERIA.BLL.Document.IRowCollection>();
                        lastknown_collections.Add(document_.QUAVEVIA_TREECollection);
                        
                        return;
                    }

                                    } else if (lastknown_collections != null) // для субколлекции ищем ключ по всем известным ключам
                {
                    // The first known collection whose indexer returns a row for the key wins;
                    // later collections are not searched.
                    IRow row = null;
                    foreach (IRowCollection collection in lastknown_collections)
                    {
                        row = collection[e.Parameters[0].Values[0]];
                        if (row != null)
                        {
                            break;
                        }
                    }
                    if (row != null) // если ключ нашли
                    {
                        // The piece key is the data source name without its first two characters,
                        // so "DSQUAVEVIA_Accounts" looks up the piece "QUAVEVIA_Accounts". Names for
                        // nested sections must therefore carry a two-character prefix.
                        IRowCollection subcollection = ((IPieceCollection)row).PieceByKey(e.DataSourceNames[0].Substring(2));
                        // The piece is sorted the same way as the top-level collections before its
                        // rows are bound under the requested name.
                        BELLERIA.BLL.Common.Utils.SortHelper.DefaultCollectionSort(subcollection);
                        e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], subcollection.Rows));
                        // Appending lets a subreport nested inside this one look up keys among
                        // these rows; the list keeps growing until the next blank-key request.
                        lastknown_collections.Add(subcollection);
                    }
                    // если ключ не нашли, то выбрасываем его из запроса
                    return;
                }
                // если это субколлекция и известных ключей нету, то выбрасываем ее из запроса
                if (lastknown_collections != null)
                {
                    // Reached by a blank key with an unrecognised data source name, or a non-blank
                    // key with no known collections; no data source is added and the known list is
                    // dropped.
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
            else
            {
                // если это субколлекция и известных ключей нету, то выбрасываем ее из запроса
                if (lastknown_collections != null)
                {
                    // A request with no parameters or no data source names also drops the known
                    // list, so the next keyed subreport finds nothing until a top-level one is
                    // served.
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        /// <summary>
        /// Wired to Load in the designer but empty, so all setup happens in Init.
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ReportName is the embedded resource name of the report; the main data source replaces
        /// any bound before, while lastknown_collections is left as is until the next blank-key
        /// subreport.
        /// </summary>
        public void Init(Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            // Stored first because the subreport handler reads it while the report renders.
            document_ = document;

            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            // Renders the report; subreport requests raised during rendering use the document and
            // data set set above.
            reportViewerControl.RefreshReport();
        }
    }
}
