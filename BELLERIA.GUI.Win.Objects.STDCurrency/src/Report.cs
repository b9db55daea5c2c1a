using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace BELLERIA.GUI.Win.Objects.STDCurrency
{
    public partial class Report : Form
    {
        #region Data

        private BLL.Objects.STDCurrency.Document document_ = null;

        //list of grids thet are involved in current document report
        private List<BLL.Document.IRowCollection> lastknown_collections = null;

        #endregion Data

        #region Constructor

        /// <summary>-------------------------------------------------------------
        /// 	Constructs Report Form
        /// </summary>
        /// ---------------------------------------------------------------------
        public Report()
        {
            InitializeComponent();

            // Sub-reports get their data only through this handler; without it nested layouts
            // render empty.
            reportViewerControl.LocalReport.SubreportProcessing += LocalReport_SubreportProcessing;
        }

        private void LocalReport_SubreportProcessing(object sender, SubreportProcessingEventArgs e)
        {
            //form request for empty report or special case if document is empty also
            if (e.Parameters.Count > 0 && e.DataSourceNames.Count > 0)
            {
                // An empty first parameter value marks the top-level request; only the
                // "DSSTDCurrencyMain" source is served then, and any other source name falls
                // through to the cleanup below, leaving the sub-report without data.
                if (string.IsNullOrWhiteSpace(e.Parameters[0].Values[0]))
                {
                    //return full collection on [0] report request if parameter value is not ready yet
                    if (e.DataSourceNames[0] == "DSSTDCurrencyMain")
                    {
                        BLL.Common.Utils.SortHelper.DefaultCollectionSort(document_.STDCurrencyMainCollection);
                        e.DataSources.Add(new ReportDataSource("DSSTDCurrencyMain", document_.STDCurrencyMainCollection.Rows));

                        //cleanup collections if we have lost key row, last know collections clean own
                        if (lastknown_collections != null)
                        {
                            // A new top-level request starts a fresh chain, so collections from an
                            // earlier rendering can no longer satisfy parent lookups.
                            lastknown_collections.Clear();
                            lastknown_collections = null;
                        }

                        //create collections list and prepare to fill all the way untill all collections find
                        //last row from main grid
                        lastknown_collections = new List<BLL.Document.IRowCollection>();
                        // The main collection seeds the chain; each later piece is appended so
                        // deeper sub-reports can find their parent rows.
                        lastknown_collections.Add(document_.STDCurrencyMainCollection);
                        return;
                    }
                }
                else
                {
                    //compare if last know status of object is not null, stay and seek target collection
                    if (lastknown_collections != null)
                    {
                        //find if last known collections have link to parents
                        BLL.Document.IRow refrow = null;
                        // Searches every collection handed out so far, in the order added, so a
                        // nested sub-report can resolve its parent key against rows of the main
                        // grid or of any earlier piece; the first collection holding the key wins.
                        foreach (BLL.Document.IRowCollection col in lastknown_collections)
                        {
                            //parameters is not null as checked earlier
                            refrow = col[e.Parameters[0].Values[0]];
                            if (refrow != null)
                            {
                                break;
                            }
                        }

                        //linked row is found
                        if (refrow != null)
                        {
                            //find if piece is available for rowobjed
                            BLL.Document.IRowCollection piece = ((BLL.Document.IPieceCollection)refrow).PieceByKey(e.DataSourceNames[0].Substring(2));
                            // Rows are sorted before being handed over so the sub-report lists
                            // them in the default order, the same way as the main collection.
                            BLL.Common.Utils.SortHelper.DefaultCollectionSort(piece);
                            e.DataSources.Add(new ReportDataSource(e.DataSourceNames[0], piece.Rows));

                            //add collection for future rows
                            lastknown_collections.Add(piece);
                        }

                        //we are already done
                        return;
                    }
                }

                //cleanup collections if we have lost key row, last know collections clean own
                if (lastknown_collections != null)
                {
                    // Reached when a keyed request arrives with no chain started, or a top-level
                    // request names another source; the chain is dropped so later keyed requests
                    // add no data.
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
            else
            {
                //cleanup collections if report is empty all the way
                if (lastknown_collections != null)
                {
                    lastknown_collections.Clear();
                    lastknown_collections = null;
                }
            }
        }

        #endregion //Constructor

        private void Report_Load(object sender, EventArgs e)
        {
        }

        /// <summary>-------------------------------------------------------------
        /// 	Init form with document
        /// </summary>
        /// ---------------------------------------------------------------------
        public void Init(BLL.Objects.STDCurrency.Document document, string ReportName, string dsName, IEnumerable dataSet)
        {
            // The document must be set before the refresh, since sub-report processing reads its
            // collections.
            document_ = document;
            reportViewerControl.LocalReport.ReportEmbeddedResource = ReportName;
            // Only the given source is kept; sources from a previous Init would otherwise stay
            // attached to the new layout.
            reportViewerControl.LocalReport.DataSources.Clear();
            reportViewerControl.LocalReport.DataSources.Add(new ReportDataSource(dsName, dataSet));
            this.reportViewerControl.RefreshReport();
        }

        #region Properties

        public BLL.Objects.STDCurrency.Document Document
        {
            get { return document_; }
            set { document_ = value; }
        }

        public ReportViewer ReportViewer
        {
            get { return reportViewerControl; }
        }

        #endregion //Properties
    }
}
