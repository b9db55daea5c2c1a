/*
 * Copies values from an Excel workbook into a report's stored JSON data. The report's template
 * gives the pages, tables, columns and rows with their Excel positions. The matching JSON element
 * is found by Code for each page, by DBCode for each table, and by the row's DBCode for each JSON
 * row; every column value of that row is then read from the sheet. A table's extra-cell records
 * can move a cell's source address. The updated JSON is written back to the report data and saved,
 * and Excel is quit.
 */
using System;
using System.Linq;

using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;

using IXRIFEN.Resources;

using BELLERIA.GUI.Win.Actions.GUIDocumentActionBase;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using BELLERIA.JSON;

using System.Collections;

namespace TelleMex
{
    /// <summary>
    /// Заполнение JSON данных отчета значениями ячеек из книги Excel
    /// </summary>
    public class ReportLoader
    {
        public bool LoadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, string path)
        {
            // Forwards with showMessages set to true.
            return LoadReport(report, path, true);
        }

        public bool LoadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, string path, bool showMessages)
        {
            bool bRes = false;
            Excel.Application ExcelApp = null;
            // Returns false without starting Excel when the report or path is missing, and the
            // same happens for a missing template.
            if(report == null || string.IsNullOrWhiteSpace(path))
            {
                return bRes;
            }
            BELLERIA.BLL.Objects.PRIVONEX.Document template = (BELLERIA.BLL.Objects.PRIVONEX.Document) report.RALDEVIK_INFOCollection[0, true].PrivoNexRef;

            if(template == null)
            {
                return bRes;
            }
            //Исходные данные
            RALDEVIK_DATA RaldeVikData = report.RALDEVIK_DATACollection[0, true];
            if(RaldeVikData == null)
            {
                MessageBox.Show(IXRIFEN.Resources.TelleMex.Resource.ERROR_NO_DATA); //Нет данных для заполнения
                return bRes;
            }
            //Книга Excel
            if (ExcelApp == null) ExcelApp = new Excel.ApplicationClass();
            if (ExcelApp == null)
            {
                MessageBox.Show(IXRIFEN.Resources.TelleMex.Resource.ERROR_NO_EXCEL); //Нет Excel
                return bRes;
            }
            // Alerts are off so Excel dialogs do not stop the automated open and quit.
            ExcelApp.DisplayAlerts = false;

            // Opens the workbook read-only; the third argument is ReadOnly.
            Excel.Workbook xlw = ExcelApp.Workbooks.Open(path, Type.Missing, true, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

            // The parsed tree is changed in place below and serialized again at the end, so the
            // stored JSON keeps every property that is not overwritten.
            IFDJsonable jReport = JSONHelper.ParseJSON(RaldeVikData.ReportJSONData, "Code");
            JsonableElement jReportElement = (JsonableElement)jReport;

            //Страницы
            foreach(RALDEVIK_PIECE PageitemD in template.RALDEVIK_PIECECollection.UnfilteredRows)
            {
                JsonableElement jReportPage = null; //Элемент JSON для страницы отчета
                foreach (IFDJsonableElement jItem in jReportElement.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                {
                    JsonableElement jpage = (JsonableElement)jItem;
                    if(jpage.PropertiesDictionary["Code"].Value.ToString() == PageitemD.Code)
                    {
                        jReportPage = jpage;
                        break;
                    }
                }

                // Sheets are addressed by the page's ExcelSheet value.
                Excel.Worksheet worksheet = (Excel.Worksheet)xlw.Sheets[PageitemD.ExcelSheet];
                //Store for peace extra cells
                //Таблицы
                foreach (LORRANIA_REPORT_TABLE TableItemD in PageitemD.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    JsonableElement jReportTable = null; //Элемент JSON для текущей таблицы
                    foreach (IFDJsonableElement jItem in jReportPage.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        JsonableElement jTable = (JsonableElement)jItem;
                        if(jTable.PropertiesDictionary["Code"].Value.ToString() == TableItemD.DBCode)
                        {
                            jReportTable = jTable;
                            break;
                        }
                    }

                    // Keyed by the header DBCode followed by the row DBCode, so "C3" and "R10"
                    // give "C3R10". Hashtable.Add throws if two records give the same key.
                    Hashtable xCellLoad = new Hashtable();
                    foreach (IXRIFEN_RPORT_EXTRA_CELLS extcell in TableItemD.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                    {
                        //Ячейка без перемещения не учитывается
                        if (extcell.NewColumnIndex > 0 || extcell.NewRowIndex > 0)
                        {
                            xCellLoad.Add(((LORRANIA_REPORT_TABLE_HEADER)extcell.HeaderRef).DBCode + ((LORRANIA_REPORT_TABLE_ROW)extcell.RowRef).DBCode, extcell);
                        }
                    }

                    //Строки таблицы
                    foreach (LORRANIA_REPORT_TABLE_HEADER th in TableItemD.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                    {
                        foreach (LORRANIA_REPORT_TABLE_ROW tr in TableItemD.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                        {
                            foreach (IFDJsonableElement jItem in jReportTable.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                            {
                                JsonableElement jRow = (JsonableElement)jItem;
                                if(jRow.Code == tr.DBCode)
                                {
                                    string sourceCellKey = th.DBCode + tr.DBCode;
                                    //Новый адрес
                                    int NewColumnIndex = th.ExcelIndex;
                                    int NewRowIndex = tr.ExcelIndex;
                                    // A moved cell replaces only the nonzero parts of its address.
                                    // Take a column at Excel index 3, a row at 10 and an extra
                                    // cell with NewColumnIndex 5 and NewRowIndex 0: the value is
                                    // read from column 5, row 10.
                                    if (xCellLoad.ContainsKey(sourceCellKey)) //Колонка ячейки передвинута согласно доп. настройкам
                                    {
                                        IXRIFEN_RPORT_EXTRA_CELLS xCell = (IXRIFEN_RPORT_EXTRA_CELLS)xCellLoad[sourceCellKey];
                                        if (xCell.NewColumnIndex > 0)
                                        {
                                            NewColumnIndex = xCell.NewColumnIndex;
                                        }
                                        if (xCell.NewRowIndex > 0)
                                        {
                                           NewRowIndex = xCell.NewRowIndex;
                                        }
                                    }
                                        
                                    object value = ExcelInteropHelper.GetCellValueObject(worksheet, NewColumnIndex, NewRowIndex);
                                    // A value whose text contains -2146826281 is stored as null
                                    // instead of its own value.
                                    if (value != null && value.ToString().Contains("-2146826281"))
                                    {
                                        jRow.PropertiesDictionary[th.DBCode].Value = null;
                                    }
                                    else jRow.PropertiesDictionary[th.DBCode].Value = value;
                                    // Only the first JSON row with this code is filled.
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Nothing here catches exceptions, so a failure from Excel or the JSON code leaves the
            // method by exception instead of returning false.
            RaldeVikData.ReportJSONData = jReport.GetJSON();
            RaldeVikData.Save();
            ExcelApp.Quit();
            ExcelApp = null;
            bRes = true;


            return bRes;
        }

    }
}
