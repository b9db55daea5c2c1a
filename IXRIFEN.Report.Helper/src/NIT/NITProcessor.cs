using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.JSON;
using System;
using System.Collections.Generic;
using System.Linq;

using IXRIFEN.Resources;



namespace IXRIFEN.Report.Helper.NIT
{
    public static class NITProcessor
    {
        /// <summary>
        /// Answers whether a predecessor report exists within the same year; IsFirst is true for
        /// calculated reports and for the first period of a year.
        /// </summary>
        public static bool IsHasPreviouse(DataReadHelper dataReadHelper, bool IsSummary, bool IsCalculated, out bool IsFirst)
        {
            IsFirst = false;

            if (IsCalculated)
            {
                IsFirst = true;
                return false;
            }

            //Получаем предыдущий прогноз
            ReportPeriodInfo previousPeriodInfo = StaticHelpers.ShiftPeriodInfo(dataReadHelper.Period, -1);

            //Определим ID шаблона через предыдущий отчет
            //Если текущий год отличается от предыдущего, то первый прогноз

            //Id шаблона обнуляем для того, чтобы искало по МЦФ ID !!!
            previousPeriodInfo.TemplateReportID = Guid.Empty;

            // The shift crosses into the previous year only for the first period, so such a report
            // starts the totals afresh.
            if (previousPeriodInfo.Year != dataReadHelper.Period.Year)
            {
                IsFirst = true;
                return false;
            }

            //Получение отчета
            IDocumentInfo prev_Report = StaticHelpers.GetExistsReportByPeriod(dataReadHelper.Manager, dataReadHelper.ThisMCFID, previousPeriodInfo, IsSummary, IsCalculated);
            if (prev_Report != null)
                return true;

            return false;
        }

        /// <summary>
        /// Same checks as IsHasPreviouse, but it returns the report itself and has no
        /// calculated-report shortcut.
        /// </summary>
        public static IDocumentInfo GetPreviouse(DataReadHelper dataReadHelper, bool IsSummary, bool IsCalculated, out bool IsFirst)
        {
            IsFirst = false;

            //Получаем предыдущий прогноз
            ReportPeriodInfo previousPeriodInfo = StaticHelpers.ShiftPeriodInfo(dataReadHelper.Period, -1);

            //Определим ID шаблона через предыдущий отчет
            //Если текущий год отличается от предыдущего, то первый прогноз
            //Id шаблона обнуляем для того, чтобы искало по МЦФ ID !!!
            previousPeriodInfo.TemplateReportID = Guid.Empty;

            if (previousPeriodInfo.Year != dataReadHelper.Period.Year)
            {
                IsFirst = true;
                return null;
            }

            //Получение отчета
            IDocumentInfo report = StaticHelpers.GetExistsReportByPeriod(dataReadHelper.Manager, dataReadHelper.ThisMCFID, previousPeriodInfo, IsSummary, IsCalculated);

            return report;
        }

        /// <summary>
        /// Pairs source and destination rows by position, not by code, and the cells in each row by
        /// position too; extra rows or cells on either side are ignored.
        /// </summary>
        public static void Append2Table(JsonableElement table_data, List<JsonableElement> append_rows, bool OnlyCopy, List<string> Except_Headers, Dictionary<string, string> UnusedCells)
        {
            string[] cell_item_code = new[] { "Code", "FDTypeName", "TherapyRowID" };

            var RowRowCollection = table_data.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as BELLERIA.JSON.JsonableCollection;

            //Цикл перебора всех данных
            var enum_rows = RowRowCollection.Items.GetEnumerator();
            foreach (var append_row in append_rows)
            {
                // Stops at the shorter of the two row lists.
                if (!enum_rows.MoveNext())
                    break;

                // The row code is read before the null check, so a null row throws before the
                // check is reached.
                var cur_row = (JsonableElement)enum_rows.Current;

                // Извлечение кода строки
                string rowcode = cur_row.PropertiesDictionary["Code"].Value.ToString();

                if (cur_row != null)
                {
                    //Цикл перебора строки с данными
                    bool IsEmptyRow = false;

                    var enumcur_row = cur_row.Properties.GetEnumerator();
                    foreach (var cur_cell in append_row.Properties)
                    {
                        if (!enumcur_row.MoveNext())
                            break;

                        //Если непустой, то делаем дополнительную проверку на системные поля-столбцы
                        if (!IsEmptyRow && cell_item_code.Contains(cur_cell.Name))
                            continue;
                        IsEmptyRow = true;

                        var dest_cell = (IFDJsonableProperty)enumcur_row.Current;

                        //Если копирование, то просто копируем значение
                        if (OnlyCopy)
                        {
                            // просто копируем значение
                            dest_cell.Value = cur_cell.Value;
                        }
                        //А если суммирование, то производим соответствующую проверку заголовка
                        else
                        {
                            //Если столбец не из NIT ExceptCol
                            if (!Except_Headers.Contains(cur_cell.Name))
                            {
                                // Sums only columns outside Except_Headers, and also skips the one
                                // column that UnusedCells reserves for this row code.
                                bool needAppend = true;
                                if (UnusedCells.ContainsKey(rowcode))
                                    if (UnusedCells[rowcode] == cur_cell.Name)
                                        needAppend = false;

                                if (needAppend)
                                    dest_cell.Value = StaticHelpers.AppendDigital(dest_cell.Value, cur_cell.Value);
                            }
                        }
                    }
                }
            }
        }

        public static void FillNIT(DataReadHelper dataReadHelper, IDocumentInfo previouse, JsonableElement data_root, JsonableElement NIT_Table)
        {
        }
    }
}
