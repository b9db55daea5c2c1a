/*
 * Copies an Excel template stored on a report's linked statistics document to the given path, then
 * opens that copy in a hidden Excel instance and fills it from the report's JSON data. For each
 * piece, the JSON element with the same code is found. Within it, each table's element is found
 * the same way, and values are taken from it by row code and header code. A cell's position comes
 * from the header and row Excel indexes, unless an extra-cell entry for that header and row gives
 * a positive replacement. A name from a linked document may also be written to one configured
 * cell. The method returns true only once the workbook has been saved.
 */
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using System;
using System.Collections;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using AddInResources = IXRIFEN.Resources.TelleMex.Resource;

namespace TelleMex
{
    public class ReportUnloader
    {

        /// <summary>
        /// Same as the three-argument overload, passing true for showMessages.
        /// </summary>
        public bool UnloadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, String path)
        {
            return UnloadReport(report, path, true);
        }

        public bool UnloadReport(BELLERIA.BLL.Objects.RALDEVIK.Document report, String path, bool showMessages)
        {
            Boolean result = false;
            Excel.Application excel = null;
            // A null report or a blank path returns false before anything is written to disk.
            if (report == null || string.IsNullOrWhiteSpace(path))
                return result;
            // A direct cast, so a reference of a different document type throws, while a null
            // reference passes through to the check below.
            BELLERIA.BLL.Objects.PRIVONEX.Document statReport_doc = (BELLERIA.BLL.Objects.PRIVONEX.Document)report.RALDEVIK_INFOCollection[0, true].PrivoNexRef;
            if (statReport_doc == null)
                return result;

            PRIVONEX statReportData = statReport_doc.PRIVONEXCollection[0, true];
            // The template is written to the path before the data row is checked, so the file
            // exists even when the method later returns false.
            statReportData.FIELD_ExcelFile.SaveFile(path);

            RALDEVIK_DATA reportData = report.RALDEVIK_DATACollection[0, true];
            if (reportData == null)
            {
                // Without a data row, the saved template stays unfilled and the method returns
                // false.
                MessageBox.Show(AddInResources.ERROR_NO_DATA);
                return result;
            }
            if (excel == null)
                excel = new Excel.ApplicationClass();

            if (excel == null)
            {
                MessageBox.Show(AddInResources.ERROR_NO_EXCEL);
                return result;
            }

            // With alerts off, Save and Quit run without dialogs. The instance stays hidden, and
            // any workbooks it already had open are closed before the template is opened.
            excel.DisplayAlerts = false;
            excel.Visible = false;
            excel.Workbooks.Close();

            Excel.Workbook workbook = excel.Workbooks.Open(path);

            // Parses the stored report JSON with "Code" as the key property; the result is cast to
            // JsonableElement for dictionary access.
            BELLERIA.JSON.IFDJsonable dataJsonable = JSONHelper.ParseJSON(reportData.ReportJSONData, "Code");

            JsonableElement data = (JsonableElement)dataJsonable;

            //replace DRAROLIO_NAME
            if (statReportData.ExcelPage > 0 && statReportData.ExcelRow > 0 && statReportData.ExcelCol > 0)
            {
                // Any failure while looking up or writing the name is swallowed, so filling the
                // tables still goes ahead. For example, page 2, row 3 and column 1 write the name
                // into sheet 2 at column 1, row 3.
                try
                {
                    RALDEVIK_INFO reportInfo = report.RALDEVIK_INFOCollection[0, true];

                    BELLERIA.BLL.Objects.QUAVEVIA.Document drarolioDoc = reportInfo.Manager.DocumentById(reportInfo.FIELD_QUAVEVIA_Ref.DocumentInfo, true)
                        as BELLERIA.BLL.Objects.QUAVEVIA.Document;
                    if (drarolioDoc != null)
                    {
                        Excel.Worksheet newWs = (Excel.Worksheet)workbook.Sheets[statReportData.ExcelPage];
                        BELLERIA.BLL.Objects.QUAVEVIA.QUAVEVIA drarolioInfo = drarolioDoc.QUAVEVIACollection[0, true];
                        ExcelInteropHelper.SetCellValueObject(newWs, statReportData.ExcelCol, statReportData.ExcelRow, drarolioInfo.Name);
                        drarolioInfo = null;
                        // Closes the linked document through its manager once its name has been
                        // copied.
                        reportInfo.Manager.DocumentClose(drarolioDoc);
                        drarolioDoc = null;
                    }
                }
                catch
                {
                }
            }

            // For each piece, a linear search finds the JSON item whose "Code" property text
            // equals the piece code; the first match wins.
            foreach (RALDEVIK_PIECE piece in statReport_doc.RALDEVIK_PIECECollection.UnfilteredRows)
            {
                JsonableElement fiedldContainer = null;
                foreach (BELLERIA.JSON.IFDJsonableElement el in data.CollectionsDictionary["RALDEVIK_PIECE"].Items)
                {
                    JsonableElement dataElement = el as JsonableElement;
                    if (dataElement.PropertiesDictionary["Code"].Value.ToString() == piece.Code)
                    {
                        fiedldContainer = dataElement;
                        break;
                    }
                }

                // Each piece writes into the sheet numbered by its ExcelSheet value.
                Excel.Worksheet newWS = (Excel.Worksheet)workbook.Sheets[piece.ExcelSheet];

                foreach (LORRANIA_REPORT_TABLE table in piece.LORRANIA_REPORT_TABLECollection.UnfilteredRows)
                {
                    JsonableElement tableData = null;
                    foreach (BELLERIA.JSON.IFDJsonableElement el in fiedldContainer.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
                    {
                        JsonableElement dataElement = el as JsonableElement;
                        // Tables are matched to JSON items by DBCode, using the same first-match
                        // search as pieces.
                        if (dataElement.PropertiesDictionary["Code"].Value.ToString() == table.DBCode)
                        {
                            tableData = dataElement;
                            break;
                        }
                    }

                    // Keys join the header DBCode and the row DBCode, so header "H1" and row "R2"
                    // give "H1R2". Hashtable.Add throws if two extra cells produce the same key.
                    Hashtable newLocations = new Hashtable();
                    foreach (IXRIFEN_RPORT_EXTRA_CELLS cell in table.IXRIFEN_RPORT_EXTRA_CELLSCollection.UnfilteredRows)
                    {
                        if (cell.NewColumnIndex > 0 || cell.NewRowIndex > 0)
                        {
                            newLocations.Add((cell.HeaderRef as LORRANIA_REPORT_TABLE_HEADER).DBCode + (cell.RowRef as LORRANIA_REPORT_TABLE_ROW).DBCode, cell);
                        }
                    }

                    foreach (LORRANIA_REPORT_TABLE_HEADER header in table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredRows)
                    {
                        foreach (LORRANIA_REPORT_TABLE_ROW row in table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredRows)
                        {
                            Object cval = null;
                            // Rows are matched on the element's Code member rather than on a
                            // "Code" property.
                            foreach (BELLERIA.JSON.IFDJsonableElement el in tableData.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                            {
                                JsonableElement dataElement = el as JsonableElement;
                                if (dataElement.Code == row.DBCode)
                                {
                                    try
                                    {
                                        // If the row has no property named after the header, the
                                        // exception is swallowed and cval stays null.
                                        cval = dataElement.PropertiesDictionary[header.DBCode].Value;
                                    }
                                    catch
                                    {
                                    }
                                    // The search stops at the first matching row, even when that
                                    // row gives no value.
                                    break;
                                }
                            }
                            // A null value leaves the template cell as it was.
                            if (cval != null)
                            {
                                //do the replacements
                                String locKey = header.DBCode + row.DBCode;

                                int indexC = header.ExcelIndex;
                                int indexR = row.ExcelIndex;
                                // Example: header index 4, row index 10 and an extra cell with
                                // NewColumnIndex 6 and NewRowIndex 0 write to column 6, row 10.
                                if (newLocations.ContainsKey(locKey))
                                {
                                    IXRIFEN_RPORT_EXTRA_CELLS cell = newLocations[locKey] as IXRIFEN_RPORT_EXTRA_CELLS;
                                    if (cell.NewColumnIndex > 0)
                                    {
                                        indexC = cell.NewColumnIndex;
                                    }
                                    if (cell.NewRowIndex > 0)
                                    {
                                        indexR = cell.NewRowIndex;
                                    }
                                }
                                ExcelInteropHelper.SetCellValueObject(newWS, indexC, indexR, cval);
                            }
                        }
                    }
                }
            }

            // A failed save returns false at once.
            try
            {
                workbook.Save();
                result = true;
            }
            catch
            {
                return false;
            }

            try
            {
                // Errors while quitting Excel are ignored, so a successful save still returns
                // true.
                excel.Quit(); // This should close the current running excel instance.
            }
            catch
            {
            }

            excel = null;
            return result;
        }
    }
}
