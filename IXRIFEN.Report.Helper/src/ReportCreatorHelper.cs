/*
 * Builds summary reports out of JSON report trees, and makes delegated copies of a report. The
 * trees share one shape: a struct tree whose RALDEVIK_PIECE_STRUCT collections hold pieces, pieces
 * hold LORRANIA_REPORT_TABLE tables, and tables hold row structs and column (header) structs. A
 * data tree and a rules tree mirror that shape and are matched to it by Code at every level.
 * Prepare4SummarizeJSON2JSON collapses each table with repeated rows into one total row and sets
 * the table's AppendCounter to 1. SummarizeJSON2JSON reads and increments that counter each time
 * it merges a source report, so calling Prepare first makes the appended row codes start at T1.
 * MakeSubReportCopy rebuilds those same tables for one unit through JSONReportBuilder and saves
 * them in a new document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Data;
using BELLERIA.JSON;
using BELLERIA.BLL.Document;

using IXRIFEN.Resources.IXRIFEN.Strings;

using BELLERIA.BLL.Objects.SELROTRO;
using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.BRIVEVEL;
using System.Security.Cryptography;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.SELTAREN;

namespace IXRIFEN.Report.Helper
{
  /// <summary>
  /// для процедур, связанных со сводными отчетами
  /// </summary>
  public static class ReportCreatorHelper
  {
    /// <summary>
    /// Readies the target of a summary in place. In every table with repeated rows, all rows are
    /// replaced by one total row, and the table's rules are cut down to the summary rules of that
    /// row. Tables without repeated rows are left as they are.
    /// </summary>
    public static JsonableElement Prepare4SummarizeJSON2JSON(JsonableElement struct_root, JsonableElement data_apendTo, JsonableElement rules_root, string DRAROLIOName)
    {
      bool HasRepeatRows = false;
      // When the HasThRepeatRows key exists, it alone decides. If that key is present but false,
      // HasRepeatRows is never read, and the data comes back unchanged.
      if (struct_root.PropertiesDictionary.ContainsKey("HasThRepeatRows"))
      {
        if ((bool)struct_root.PropertiesDictionary["HasThRepeatRows"].Value)
          HasRepeatRows = true;
      }
      else if (struct_root.PropertiesDictionary.ContainsKey("HasRepeatRows"))
      {
        if ((bool)struct_root.PropertiesDictionary["HasRepeatRows"].Value)
          HasRepeatRows = true;
      }
      if (!HasRepeatRows) return data_apendTo;
      // Only collections typed RALDEVIK_PIECE_STRUCT hold pieces. Pieces and tables are paired
      // with the data tree by Code, and any that have no counterpart in the data are skipped.
      foreach (JsonableCollection struct_piece_struct in struct_root.Collections)
      {
        if (struct_piece_struct.TypeName == "RALDEVIK_PIECE_STRUCT")
        {
          foreach (JsonableElement struct_piece in struct_piece_struct.Items)
          {
            string PieceCode = struct_piece.PropertiesDictionary["Code"].Value.ToString();
            JsonableElement data_piece = (JsonableElement)JSONHelper.FindElementOneLevel(data_apendTo.CollectionsDictionary["RALDEVIK_PIECE"] as IFDJsonable, "RALDEVIK_PIECE", "Code", PieceCode);
            if (data_piece == null) continue;
            foreach (JsonableElement struct_table_struct in struct_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
            {
              string TableCode = struct_table_struct.PropertiesDictionary["Code"].Value.ToString();
              JsonableElement data_table = (JsonableElement)JSONHelper.FindElementOneLevel(data_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as IFDJsonable, "LORRANIA_REPORT_TABLE", "Code", TableCode);
              if (data_table == null) continue;
              // A table is reshaped only if at least one of its row structs is Repeated,
              // RepeatedWithSumm or RepeatedWithFreeSumm.
              bool HasThRepeatRows = false;
              foreach (JsonableElement struct_row in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
              {
                BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE RowType = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE)(int)struct_row.PropertiesDictionary["RowType"].Value;
                if (RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated || RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithSumm || RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm)
                {
                  HasThRepeatRows = true;
                  break;
                }
              }
              if (!HasThRepeatRows) continue;
              // TherapyRowOneCode is the code given to the single total row that replaces every
              // row of the table.
              string ThOneRowCode = struct_table_struct.PropertiesDictionary["TherapyRowOneCode"].Value.ToString();
              // Setting the counter to 1, and not just adding it when missing, restarts the
              // numbering. SummarizeJSON2JSON then tags the first merged report's rows with T1,
              // even if this tree was prepared before.
              if (struct_table_struct.PropertiesDictionary.ContainsKey("AppendCounter"))
              {
                struct_table_struct.PropertiesDictionary["AppendCounter"].Value = 1;
              }
              else
              {
                struct_table_struct.AddProperty("AppendCounter", DbType.Int32, typeof(int), 1);
              }
              // The first row struct and the first data row are the templates. They are copied
              // before the collections are emptied further down, so the copies outlive RemoveAll.
              // Index 0 is read with no check, so both collections must hold at least one row.
              JsonableElement haeder_struct_row = (JsonableElement)(struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"] as JsonableCollection)[0];
              haeder_struct_row = haeder_struct_row.Copy();
              haeder_struct_row.Code = ThOneRowCode;
              JsonableElement data_row = (JsonableElement)(data_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection)[0];
              data_row = data_row.Copy();
              data_row.Code = ThOneRowCode;
              // The total row is flagged as a full summary, and TherapyRowID is cleared so the row
              // is tied to no treatment row.
              data_row.PropertiesDictionary["IsRepeatRowSummary"].Value = true;
              data_row.PropertiesDictionary["IsRepeatRowFullSummary"].Value = true;
              data_row.PropertiesDictionary["TherapyRowID"].Value = null;
              JsonableElement rules_row_pair = null;
              // Only Normal columns are touched here. Other column types keep whatever the
              // template row held.
              foreach (JsonableElement struct_head in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
              {
                int? TherapyPresetData = (int?)struct_head.GetPropertyValue("TherapyPresetData");
                BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE HeaderType = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE)(int)struct_head.GetPropertyValue("HeaderType");
                if (HeaderType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal)
                {
                  // TherapyPresetData 1 puts the total label, with DRAROLIOName filled in, into the
                  // column. Any other positive value empties the column. With no value, or zero or
                  // less, text is kept and numbers are cleared, so sums later start from nothing.
                  if (TherapyPresetData.HasValue && TherapyPresetData > 0)
                  {
                    if (TherapyPresetData == 1)
                    {
                      data_row.PropertiesDictionary[struct_head.Code].Value = string.Format(Resource.IXRIFEN_SUBREPORT_FULL_SUM, DRAROLIOName);
                    }
                    else
                    {
                      data_row.PropertiesDictionary[struct_head.Code].Value = null;
                    }
                  }
                  else
                  {
                    if (!((object)data_row.PropertiesDictionary[struct_head.Code].Value is string))
                    {
                      data_row.PropertiesDictionary[struct_head.Code].Value = null;
                    }
                  }
                }
              }
              // The table keeps exactly one data row and one row struct from here on. Each later
              // merge appends behind these.
              JsonableCollection table_data_rows = data_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection;
              table_data_rows.RemoveAll();
              table_data_rows.AddRow(data_row);
              JsonableCollection table_struct_rows = struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"] as JsonableCollection;
              table_struct_rows.RemoveAll();
              table_struct_rows.AddRow(haeder_struct_row);
              #region build_rules
              // With a rules tree present, the table's rules are pruned. Rules flagged IsCopy, and
              // rules whose Row is any row other than the total row, are removed.
              if (rules_root != null)
              {
                JsonableElement struct_piece_rules = (JsonableElement)JSONHelper.FindElementOneLevel(rules_root.CollectionsDictionary["RALDEVIK_PIECE"] as IFDJsonable, "RALDEVIK_PIECE", "Code", PieceCode);
                if (struct_piece_rules != null)
                {
                  rules_row_pair = (JsonableElement)JSONHelper.FindElementOneLevel(struct_piece_rules.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as IFDJsonable, "LORRANIA_REPORT_TABLE", "Code", TableCode);
                  if (rules_row_pair != null)
                  {
                    if (rules_row_pair != null)
                    {
                      // Matches are gathered first and removed in a second loop, because removing
                      // items inside the foreach over Items would change the sequence being
                      // enumerated.
                      List<JsonableElement> ToDelete = new List<JsonableElement>();
                      foreach (JsonableElement rule in rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                      {
                        if (rule.PropertiesDictionary.ContainsKey("IsCopy") && ((bool)rule.PropertiesDictionary["IsCopy"].Value))
                        {
                          ToDelete.Add(rule);
                        }
                        else if (rule.PropertiesDictionary["Row"].Value.ToString() != ThOneRowCode)
                        {
                          ToDelete.Add(rule);
                        }
                      }
                      JsonableCollection rules_row_pair_rules_coll = (JsonableCollection)rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"];
                      foreach (JsonableElement rule in ToDelete)
                      {
                        rules_row_pair_rules_coll.RemoveItem(rule);
                      }
                    }
                  }
                }
              }
              else
              {
                // With no rules tree, GetOrCreateTableRules receives rules_root by reference to
                // find or create this table's rules. The reference is to this method's own
                // parameter.
                rules_row_pair = JSONReportBuilder.GetOrCreateTableRules(ref rules_root, PieceCode, TableCode, struct_table_struct, data_piece);
              }
              // ReportSummaryRule is passed as the rule name for the total row's summary columns.
              // SummarizeJSON2JSON looks up rules by exactly that name to extend their formulas.
              if (rules_row_pair != null)
              {
                List<string> summHeaderCodes = JSONReportBuilder.GetSummarylHeadersCode(struct_table_struct, rules_row_pair);
                JSONReportBuilder.AddSummaryRules(true, rules_row_pair, summHeaderCodes, new List<string>(), ThOneRowCode, 0, "ReportSummaryRule");
              }
              #endregion
            }
          }
        }
      }
      // The result is carried in place: struct_root, data_apendTo and, when given, rules_root are
      // all modified.
      return data_apendTo;
    }

    /// <summary>
    /// Merges one source report, data_apendFrom with its rules rules_root_from, into the target. In
    /// tables with repeated rows, the source's rows are appended under suffixed codes and the total
    /// row's formulas are extended. In other tables, Single rows are summed column by column.
    /// IsFirst must be true for the first source only.
    /// </summary>
    public static JsonableElement SummarizeJSON2JSON(JsonableElement struct_root, JsonableElement data_apendTo, JsonableElement data_apendFrom, JsonableElement rules_root, JsonableElement rules_root_from, bool IsFirst)
    {
      bool HasRepeatRows = false;
      // Unlike Prepare4SummarizeJSON2JSON, either flag set to true is enough here, whichever key
      // is checked first.
      if (struct_root.PropertiesDictionary.ContainsKey("HasRepeatRows") && (bool)struct_root.PropertiesDictionary["HasRepeatRows"].Value)
      {
        HasRepeatRows = true;
      }
      else if (struct_root.PropertiesDictionary.ContainsKey("HasThRepeatRows") && (bool)struct_root.PropertiesDictionary["HasThRepeatRows"].Value)
      {
        HasRepeatRows = true;
      }
      foreach (JsonableCollection struct_piece_struct in struct_root.Collections)
      {
        if (struct_piece_struct.TypeName == "RALDEVIK_PIECE_STRUCT")
        {
          foreach (JsonableElement struct_piece in struct_piece_struct.Items)
          {
            string PieceCode = struct_piece.PropertiesDictionary["Code"].Value.ToString();
            JsonableElement data_piece = (JsonableElement)JSONHelper.FindElementOneLevel(data_apendTo.CollectionsDictionary["RALDEVIK_PIECE"] as IFDJsonable, "RALDEVIK_PIECE", "Code", PieceCode);
            JsonableElement data_piece_from = (JsonableElement)JSONHelper.FindElementOneLevel(data_apendFrom.CollectionsDictionary["RALDEVIK_PIECE"] as IFDJsonable, "RALDEVIK_PIECE", "Code", PieceCode);
            // A piece or table is merged only when both target and source contain it. Otherwise it
            // is skipped without notice.
            if (data_piece == null || data_piece_from == null) continue;
            foreach (JsonableElement struct_table_struct in struct_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
            {
              string TableCode = struct_table_struct.PropertiesDictionary["Code"].Value.ToString();
              JsonableElement data_table = (JsonableElement)JSONHelper.FindElementOneLevel(data_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as IFDJsonable, "LORRANIA_REPORT_TABLE", "Code", TableCode);
              JsonableElement data_table_from = (JsonableElement)JSONHelper.FindElementOneLevel(data_piece_from.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as IFDJsonable, "LORRANIA_REPORT_TABLE", "Code", TableCode);
              if (data_table == null || data_table_from == null) continue;

              #region selecthasrepeat
              // Repeated-row handling needs both the report-level flag and at least one repeated
              // row type in this table. Failing either, the table falls to the Single-row summing
              // branch.
              bool SumAddedTherapyRows = false;
              if (HasRepeatRows)
              {
                foreach (JsonableElement struct_row in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                {
                  BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE RowType = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE)(int)struct_row.PropertiesDictionary["RowType"].Value;
                  if (RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated || RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithSumm || RowType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm)
                  {
                    SumAddedTherapyRows = true;
                    break;
                  }
                }
              }
              #endregion
              if (SumAddedTherapyRows)
              {
                string ThOneRowCode = struct_table_struct.PropertiesDictionary["TherapyRowOneCode"].Value.ToString();
                JsonableElement rules_row_pair = JSONReportBuilder.GetTableRules(rules_root, PieceCode, TableCode);
                List<JsonableElement> summary_rules_coll = new List<JsonableElement>();
                // Rules before the first ReportSummaryRule are passed over. From there, the
                // unbroken run of ReportSummaryRule rules is collected, and the loop stops at the
                // next rule with another name. With no rules for the table, the list stays empty
                // and no formula is extended.
                bool IsSummaryRule = true;
                if (rules_row_pair != null)
                foreach (JsonableElement rule in rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                {
                  if (rule.PropertiesDictionary["Name"].Value.ToString() == "ReportSummaryRule")
                  {
                    IsSummaryRule = false;
                    summary_rules_coll.Add(rule);
                  }
                  else if (!IsSummaryRule) break;
                }
                #region RowIndex
                int ColumnIndex = 1;
                // ColumnIndex is the number of this merge. Example: Prepare sets the counter to 1,
                // so the first call uses 1 and stores 2, and the second uses 2 and stores 3. A
                // table that has no counter uses 1 and gets the property with 2.
                if (struct_table_struct.PropertiesDictionary.ContainsKey("AppendCounter"))
                {
                  ColumnIndex = (int)struct_table_struct.PropertiesDictionary["AppendCounter"].Value;
                  struct_table_struct.PropertiesDictionary["AppendCounter"].Value = (ColumnIndex + 1);
                }
                else
                {
                  struct_table_struct.AddProperty("AppendCounter", DbType.Int32, typeof(int), 2);
                }
                #endregion
                List<string> rows_need_append = new List<string>();
                JsonableCollection header_struct_rows = (JsonableCollection)struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];
                // The template for new row structs is the first row struct, which after
                // Prepare4SummarizeJSON2JSON is the total row. It is copied once before the loop
                // appends rows behind it.
                JsonableElement haeder_struct_row = (JsonableElement)header_struct_rows[0];
                haeder_struct_row = haeder_struct_row.Copy();
                // Each source row is appended under a suffixed code. Example: row R4 from the
                // second merge becomes R4T2, so rows from different reports never clash. The
                // original code is kept in rows_need_append so the source's rules can be rewritten
                // below.
                foreach (JsonableElement apFromRow in data_table_from.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"].Items)
                {
                  JsonableElement apToRow = apFromRow.Copy();
                  string RowCode = apToRow.PropertiesDictionary["Code"].Value.ToString();
                  rows_need_append.Add(RowCode);
                  string NewRowCode = RowCode + "T" + ColumnIndex.ToString();
                  apToRow.PropertiesDictionary["Code"].Value = NewRowCode;
                  ((JsonableCollection)data_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"]).AddRow(apToRow);
                  JsonableElement haeder_struct_row_new = haeder_struct_row.Copy();
                  haeder_struct_row_new.PropertiesDictionary["Code"].Value = NewRowCode;
                  header_struct_rows.AddRow(haeder_struct_row_new);
                  // When the source's own total row arrives, a reference to its copy is added to
                  // every collected summary rule. Example: an empty Rule with header H3 and new
                  // code R1T1 gives {R1T1;H3}. The next merge turns it into {R1T1;H3}+{R1T2;H3}.
                  if (RowCode == ThOneRowCode)
                  {
                    foreach (JsonableElement rule in summary_rules_coll)
                    {
                      string Rule = rule.PropertiesDictionary["Rule"].Value.ToString();
                      if (!string.IsNullOrWhiteSpace(Rule))
                      {
                        Rule += "+";
                      }
                      Rule += "{" + NewRowCode + ";" + rule.PropertiesDictionary["Header"].Value.ToString() + "}";
                      rule.PropertiesDictionary["Rule"].Value = Rule;
                    }
                  }
                }
                // Source rules are copied only when both the target and the source have rules for
                // this table.
                JsonableElement rules_from = JSONReportBuilder.GetTableRules(rules_root_from, PieceCode, TableCode);
                if (rules_from != null && rules_row_pair != null)
                {
                  foreach (JsonableElement rule_from in rules_from.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                  {
                    JsonableElement rule_to = rule_from.Copy();
                    string Rule = rule_to.PropertiesDictionary["Rule"].Value.ToString();
                    // Renaming the source's summary rules keeps them out of summary_rules_coll in
                    // later calls, since that lookup only picks up ReportSummaryRule.
                    if (rule_to.PropertiesDictionary["Name"].Value.ToString() == "ReportSummaryRule")
                    {
                      rule_to.PropertiesDictionary["Name"].Value = "SubReportSummaryRule";
                    }
                    string Row = rule_to.PropertiesDictionary["Row"].Value.ToString();
                    bool IsRowupdated = false;
                    // Each reference "{code;" is rewritten to the suffixed code. The ";" delimiter
                    // keeps R1 from matching inside {R10;. Row moves to the suffixed code of the
                    // first entry equal to it, and stays as it is when none matches.
                    foreach (string CodeRows in rows_need_append)
                    {
                      Rule = Rule.Replace("{" + CodeRows + ";", "{" + CodeRows + "T" + ColumnIndex.ToString() + ";");
                      if (!IsRowupdated && Row == CodeRows)
                      {
                        Row = CodeRows + "T" + ColumnIndex.ToString();
                        IsRowupdated = true;
                      }
                    }
                    rule_to.PropertiesDictionary["Rule"].Value = Rule;
                    rule_to.PropertiesDictionary["Row"].Value = Row;
                    ((JsonableCollection)rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"]).AddRow(rule_to);
                  }
                }
              }
              else
              {
                // Each Single row struct's row is looked up by code in both reports, and each of
                // its Normal columns is combined through GetSimpleSumm. Repeated row types fall
                // into the empty cases and are not changed.
                foreach (JsonableElement rst_row_str in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
                {
                  BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE row_str_rt = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE)(int)rst_row_str.PropertiesDictionary["RowType"].Value;
                  switch (row_str_rt)
                  {
                    case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Single:
                      #region single
                      string RowCode = rst_row_str.PropertiesDictionary["Code"].Value.ToString();
                      JsonableElement data_row = (JsonableElement)JSONHelper.FindElementOneLevel(data_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as IFDJsonable, "LORRANIA_REPORT_TABLE_ROW", "Code", RowCode);
                      JsonableElement data_row_from = (JsonableElement)JSONHelper.FindElementOneLevel(data_table_from.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as IFDJsonable, "LORRANIA_REPORT_TABLE_ROW", "Code", RowCode);
                      foreach (JsonableElement struct_head in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                      {
                        BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE HeaderType = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE)(int)struct_head.PropertiesDictionary["HeaderType"].Value;
                        if (HeaderType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal)
                        {
                          string HeaderCode = struct_head.PropertiesDictionary["Code"].Value.ToString();
                          object value_to = data_row.PropertiesDictionary[HeaderCode].Value;
                          object value_from = data_row_from.PropertiesDictionary[HeaderCode].Value;
                          // With IsFirst, the target's non-text value is dropped, so the first
                          // merged report sets the starting value instead of adding to what the
                          // target held.
                          value_to = GetSimpleSumm(value_to, value_from, IsFirst);
                          data_row.PropertiesDictionary[HeaderCode].Value = value_to;
                        }
                      }
                      break;
                    #endregion
                    case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.Repeated:
                    case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithSumm:
                    case BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_ROWTYPE.RepeatedWithFreeSumm:
                      break;
                  }
                }
              }
            }
          }
        }
      }


      return data_apendTo;
    }

    /// <summary>
    /// Widens boxed decimal, float, double, int or long to decimal, and returns null for any other
    /// type, such as a boxed short or byte. Convert.ToDecimal throws OverflowException for a float
    /// or double outside the decimal range, or for NaN or infinity.
    /// </summary>
    private static object GetDecimalValueIfNumber(object value_to)
    {
      if (value_to is decimal)
      {
        return value_to;
      }
      else if (value_to is float)
      {
        return Convert.ToDecimal((float)value_to);
      }
      else if (value_to is double)
      {
        return Convert.ToDecimal((double)value_to);
      }
      else if (value_to is int)
      {
        return Convert.ToDecimal((int)value_to);
      }
      else if (value_to is long)
      {
        return Convert.ToDecimal((long)value_to);
      }
      return null;
    }
    /// <summary>
    /// Combines a target cell with a source cell. A null source, or a string on either side,
    /// returns the target unchanged, so text cells are never summed. A null target takes the source
    /// value as it is.
    /// </summary>
    private static object GetSimpleSumm(object value_to, object value_from, bool IsFirst)
    {
      // On the first merge, any non-text target is discarded. Example: target 7 and source 3 with
      // IsFirst give 3, and without IsFirst give 10 of the same type.
      if (!(value_to is string) & IsFirst) value_to = null;
      if (value_to == null && value_from == null) return value_to;
      if (value_from == null) return value_to;
      if (value_to is string || value_from is string) return value_to;

      if (value_to != null)
      {
        // Unboxing value_from as decimal throws InvalidCastException for any other boxed type. The
        // catch then parses its text and adds 0 if parsing fails. Example: 2.5m and a boxed int 3
        // give 5.5m.
        if (value_to is decimal)
        {
          decimal value_to_real = (decimal)value_to;
          try
          {
            value_to_real += (decimal)value_from;
          }
          catch
          {
            decimal res = default(decimal);
            if (value_from != null)
            {
              decimal.TryParse(value_from.ToString(), out res);
            }
            value_to_real += res;
          }
          value_to = value_to_real;
        }
        else if (value_to is float && value_from is float)
        {
          float value_to_real = (float)value_to;
          value_to_real += (float)value_from;
          value_to = value_to_real;
        }
        else if (value_to is double && value_from is double)
        {
          double value_to_real = (double)value_to;
          value_to_real += (double)value_from;
          value_to = value_to_real;
        }
        else if (IsNumeric(value_to) && IsNumeric(value_from))
        {
          // Both values passed IsNumeric, whose types match GetDecimalValueIfNumber's conversions
          // exactly, so neither call returns null before the cast.
          value_to = (decimal)GetDecimalValueIfNumber(value_to) + (decimal)GetDecimalValueIfNumber(value_from);
        }
      }
      else value_to = value_from;
      return value_to;
    }

    /// <summary>
    /// Exactly these five boxed types count as numeric. Any other type, including short, byte or a
    /// numeric string, returns false.
    /// </summary>
    private static bool IsNumeric(object value_to)
    {
      if (value_to is decimal) return true;
      if (value_to is double) return true;
      if (value_to is float) return true;
      if (value_to is int) return true;
      if (value_to is long) return true;
      return false;
    }

    /// <summary>
    /// Creates a delegated copy of RootReport for ForceDRAROLIO, with ApproverDRAROLIO as its approver. The
    /// info row is copied field by field, with the approver cleared and the report marked delegated
    /// and open to sub-reports.
    /// </summary>
    public static BELLERIA.BLL.Objects.RALDEVIK.Document MakeSubReportCopy(BELLERIA.BLL.Objects.RALDEVIK.Document RootReport, BELLERIA.BLL.Objects.QUAVEVIA.Document ForceDRAROLIO, BELLERIA.BLL.Objects.QUAVEVIA.Document ApproverDRAROLIO, bool HasRepeatRows)
    {
      // The new document gets a fresh Guid, the type RALDEVIK and the root's name. Its data and
      // info rows are created new and filled below, and only the first data and info rows of the
      // root are read.
      BELLERIA.BLL.Objects.RALDEVIK.Document newReport = RootReport.Manager.DocumentNew(Guid.NewGuid(), "RALDEVIK", RootReport.Name) as BELLERIA.BLL.Objects.RALDEVIK.Document;
      BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA root_data_report = RootReport.RALDEVIK_DATACollection[0, true];
      BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_DATA new_data_report = newReport.RALDEVIK_DATACollection.NewRow();
      BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO root_info_report = RootReport.RALDEVIK_INFOCollection[0, true];
      BELLERIA.BLL.Objects.RALDEVIK.RALDEVIK_INFO new_info_report = newReport.RALDEVIK_INFOCollection.NewRow();
      new_info_report.ActiveRules = root_info_report.ActiveRules;
      new_info_report.ApproverRef = null;
      new_info_report.Code = root_info_report.Code;
      new_info_report.DateOn = root_info_report.DateOn;
      new_info_report.DelegateApproverDRAROLIO = ApproverDRAROLIO;
      new_info_report.IsDelegated = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
      new_info_report.IsSummary = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.No;
      new_info_report.IsYearSummary = root_info_report.IsYearSummary;
      new_info_report.IsAllowSubReports = BELLERIA.BLL.Objects.RALDEVIK.enumBoolean.Yes;
      new_info_report.PrivoNexRef = root_info_report.PrivoNexRef;
      new_info_report.QUAVEVIA_Ref = ForceDRAROLIO;
      new_info_report.Month = root_info_report.Month;
      new_info_report.Quarter = root_info_report.Quarter;
      new_info_report.ReportType = root_info_report.ReportType;
      new_info_report.ReportType = root_info_report.ReportType;
      new_info_report.ReportTypeRef = root_info_report.ReportTypeRef;
      new_info_report.TagComment = root_info_report.TagComment;
      new_info_report.Year = root_info_report.Year;
      // The info row is saved before any data is built, so the new document has saved info even
      // when the data branch below throws.
      new_info_report.Save();
      // The JSON is copied verbatim only when repeated rows are off and the approver is the same
      // document as ForceDRAROLIO. Otherwise all four JSON strings are parsed, edited as trees and
      // serialized back.
      if (!HasRepeatRows && ApproverDRAROLIO.DocumentID == ForceDRAROLIO.DocumentID)
      {
        new_data_report.JSONControles = root_data_report.JSONControles;
        new_data_report.JSONRules = root_data_report.JSONRules;
        new_data_report.JSONStruct = root_data_report.JSONStruct;
        new_data_report.ReportJSONData = root_data_report.ReportJSONData;
        new_data_report.Save();
      }
      else
      {
        IXRIFENCellItemList cells = new IXRIFENCellItemList();
        // cells is handed to every append call below and collects across all tables.
        JsonableElement data_report2 = (JsonableElement)JSONHelper.ParseJSON(root_data_report.ReportJSONData, "Code");
        JsonableElement struct_report = (JsonableElement)JSONHelper.ParseJSON(root_data_report.JSONStruct, "Code");
        JsonableElement rules_report = (JsonableElement)JSONHelper.ParseJSON(root_data_report.JSONRules, "Code");
        JsonableElement json_controles = (JsonableElement)JSONHelper.ParseJSON(root_data_report.JSONControles, "Code");


        foreach (JsonableCollection struct_piece_struct in struct_report.Collections)
        {
          if (struct_piece_struct.TypeName == "RALDEVIK_PIECE_STRUCT")
          {
            foreach (JsonableElement struct_piece in struct_piece_struct.Items)
            {
              string PieceCode = struct_piece.PropertiesDictionary["Code"].Value.ToString();
              JsonableElement data_piece = (JsonableElement)JSONHelper.FindElementOneLevel(data_report2.CollectionsDictionary["RALDEVIK_PIECE"] as IFDJsonable, "RALDEVIK_PIECE", "Code", PieceCode);
              if (data_piece == null) continue;
              foreach (JsonableElement struct_table_struct in struct_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
              {
                string TableCode = struct_table_struct.PropertiesDictionary["Code"].Value.ToString();
                JsonableElement data_table = (JsonableElement)JSONHelper.FindElementOneLevel(data_piece.CollectionsDictionary["LORRANIA_REPORT_TABLE"] as IFDJsonable, "LORRANIA_REPORT_TABLE", "Code", TableCode);
                if (data_table == null) continue;
                // Here the flag is read on each table struct, not on the report root. Only tables
                // where HasThRepeatRows is true are rebuilt, and all others keep their rows.
                if (struct_table_struct.PropertiesDictionary.ContainsKey("HasThRepeatRows"))
                {
                  if ((bool)struct_table_struct.PropertiesDictionary["HasThRepeatRows"].Value)
                  {
                    string ThOneRowCode = struct_table_struct.PropertiesDictionary["TherapyRowOneCode"].Value.ToString();
                    JsonableCollection data_rows = data_table.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW"] as JsonableCollection;
                    // The first data row is copied before RemoveAll clears the rows, and it
                    // becomes the table's only row before the append call.
                    JsonableElement copy_primary_row = (JsonableElement)data_rows[0];
                    copy_primary_row = copy_primary_row.Copy();
                    copy_primary_row.Code = ThOneRowCode;
                    // Unlike Prepare4SummarizeJSON2JSON, this total row is not flagged as a
                    // summary. Its rows are later filled in for ForceDRAROLIO.
                    copy_primary_row.PropertiesDictionary["IsRepeatRowSummary"].Value = false;
                    copy_primary_row.PropertiesDictionary["IsRepeatRowFullSummary"].Value = false;
                    copy_primary_row.PropertiesDictionary["TherapyRowID"].Value = null;
                    data_rows.RemoveAll();

                    #region fill_val_summ_row
                    foreach (JsonableElement struct_head in struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
                    {
                      int? TherapyPresetData = (int?)struct_head.GetPropertyValue("TherapyPresetData");
                      BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE HeaderType = (BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE)(int)struct_head.GetPropertyValue("HeaderType");
                      if (HeaderType == BELLERIA.BLL.Objects.PRIVONEX.enumIXRIFEN_COLUMN_TYPE.Normal)
                      {
                        if (TherapyPresetData.HasValue && TherapyPresetData > 0)
                        {
                          if (TherapyPresetData == 1)
                          {
                            // The label uses the name from ForceDRAROLIO's first unit row.
                            copy_primary_row.PropertiesDictionary[struct_head.Code].Value = string.Format(Resource.IXRIFEN_SUBREPORT_FULL_SUM, ForceDRAROLIO.QUAVEVIACollection[0, true].Name);
                          }
                          else
                          {
                            copy_primary_row.PropertiesDictionary[struct_head.Code].Value = null;
                          }
                        }
                        else
                        {
                          if (!((object)copy_primary_row.PropertiesDictionary[struct_head.Code].Value is string))
                          {
                            copy_primary_row.PropertiesDictionary[struct_head.Code].Value = null;
                          }
                        }
                      }
                    }
                    #endregion
                    data_rows.AddRow(copy_primary_row);

                    // The first row struct, renamed to the total row code, is the sample for the
                    // append call. The row structs are then emptied so that call fills them anew.
                    JsonableCollection struct_rows = (JsonableCollection)struct_table_struct.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"];
                    JsonableElement base_sample = (JsonableElement)struct_rows[0];
                    base_sample = base_sample.Copy();
                    base_sample.Code = ThOneRowCode;
                    struct_rows.RemoveAll();
                    JsonableElement rules_row_pair = null;

                    #region getthtable
                    rules_row_pair = JSONReportBuilder.GetTableRulesCollection(rules_report, struct_piece.GetPropertyValue("Code").ToString(), struct_table_struct.GetPropertyValue("Code").ToString());
                    List<string> summHeaderCodes = JSONReportBuilder.GetSummarylHeadersCode(struct_table_struct, rules_row_pair);
                    #endregion
                    // Pruning works as in Prepare4SummarizeJSON2JSON: copies, and rules tied to
                    // any row other than the total row, are removed. They are collected first so
                    // the collection is not changed during its own enumeration.
                    if (rules_row_pair != null)
                    {
                      List<JsonableElement> ToDelete = new List<JsonableElement>();
                      foreach (JsonableElement rule in rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"].Items)
                      {
                        if (rule.PropertiesDictionary.ContainsKey("IsCopy") && ((bool)rule.PropertiesDictionary["IsCopy"].Value))
                        {
                          ToDelete.Add(rule);
                        }
                        else if (rule.PropertiesDictionary["Row"].Value.ToString() != ThOneRowCode)
                        {
                          ToDelete.Add(rule);
                        }
                      }
                      JsonableCollection rules_row_pair_rules_coll = (JsonableCollection)rules_row_pair.CollectionsDictionary["LORRANIA_REPORT_RULE"];
                      foreach (JsonableElement rule in ToDelete)
                      {
                        rules_row_pair_rules_coll.RemoveItem(rule);
                      }
                    }
                    // Adds ForceDRAROLIO's treatment rows into struct_rows, data_table, the rules and
                    // the controls. The returned count is how many rows were added.
                    int Counter = JSONReportBuilder.appendMultiRowsInStructFromTherapy(data_report2, ref struct_rows, struct_table_struct, data_table, rules_row_pair, json_controles, base_sample, ForceDRAROLIO, ref rules_report, struct_piece, false, cells);

                    // struct_rows is passed by reference and is used only if still non-null. It
                    // replaces both the row struct and row tree collections, and RowsCount is set
                    // to its final item count.
                    if (struct_rows != null)
                    {
                      struct_table_struct.RemoveCollection("LORRANIA_REPORT_TABLE_ROW_STRUCT");
                      struct_table_struct.RemoveCollection("LORRANIA_REPORT_TABLE_ROW_TREE");
                      struct_table_struct.AddCollection(struct_rows);
                      int RowsCount = (int)struct_table_struct.PropertiesDictionary["RowsCount"].Value;
                      RowsCount += Counter;
                      struct_table_struct.PropertiesDictionary["RowsCount"].Value = struct_rows.Items.Count();
                    }
                  }
                }
              }
            }
          }
        }
        // Rules are serialized after all tables are done, so the saved rules include what the
        // append calls added, through the rules_report reference they received.
        if (rules_report != null)
        {
          new_data_report.JSONRules = rules_report.GetJSON() as string;
        }
        // Recalculation runs only when rules exist, and before ReportJSONData is serialized, so
        // the saved data holds the recalculated values.
        if (!string.IsNullOrWhiteSpace(new_data_report.JSONRules))
        {
          DataReadHelper ireadh = new DataReadHelper(new_info_report.Manager, new_info_report, data_report2, false);
          StaticHelpers.RecalculateData(ireadh, data_report2, struct_report, rules_report, null);
        }
        // Only the rebuild with repeated rows saves the controls tree that the append calls
        // edited. Otherwise the root's controls string is kept as it was.
        if (HasRepeatRows)
        {
          if (json_controles != null)
          {
            new_data_report.JSONControles = json_controles.GetJSON() as string;
          }
        }
        else new_data_report.JSONControles = root_data_report.JSONControles;

        // Struct and data are always saved from the parsed trees in this branch, even when no
        // table had HasThRepeatRows set.
        new_data_report.JSONStruct = struct_report.GetJSON() as string;
        new_data_report.ReportJSONData = data_report2.GetJSON() as string;
        new_data_report.Save();
      }
      root_data_report = null;
      new_data_report = null;
      new_info_report = null;

      // Nothing is written back to RootReport's rows here; all changes go to the new document's
      // saved info and data rows.
      return newReport;
    }
  }
}
