/*
 * Turns the active calculation rules of a rules document into a JSON tree that
 * CalculateReportBuilder later reads back. The tree holds one RALDEVIK_CALC_METHODICS row per
 * usable rule, with its target cell code, preset codes, subject codes, operator and methodic text.
 * Rules are walked in unfiltered order. An optional informer gets a counter, one tick per rule,
 * and messages for rules that fail or are incomplete. A failure in one rule is registered with its
 * manager and does not stop the others.
 */
using System;


using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.JSON;

using BELLERIA.BLL.Objects.QUAVEVIA;
using BELLERIA.BLL.Objects.RALDEVIK;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Objects.SELTAREN;
using BELLERIA.BLL.Objects.GALNEVO;
using BELLERIA.BLL.Objects.BRARELOR;

using BRARELOR = BELLERIA.BLL.Objects.BRARELOR;
using SELTAREN = BELLERIA.BLL.Objects.SELTAREN;
using QUAVEVIA = BELLERIA.BLL.Objects.QUAVEVIA;
using enumBoolean = BELLERIA.BLL.Objects.BRARELOR.enumBoolean;

namespace IXRIFEN.Report.Helper
{
    public static class CalculateMethodics2JSON
    {
        /// <summary>
        /// rules must not be null. CurrentInformer may be null, in which case no progress or
        /// messages are sent.
        /// </summary>
        public static JsonableElement CreateCalculateMethodicsJSON(BRARELOR.Document rules, IXRIFEN.IMEIInformerProxy CurrentInformer = null)
        {
            JsonableElement jsonRoot = null;

            if (CurrentInformer != null)
            {
                // The counter range is one more than the row count, while ticks run from 1 up to
                // the count: with 3 rules the counter is set to 4 and ticks 1, 2 and 3 are sent.
                CurrentInformer.Do_OnCounterSet(rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredCount + 1);
            }

            Int32 idx = 1;

            // With no rows the method returns null instead of an empty root, so callers must
            // handle a null result.
            if (rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredCount > 0)
            {
                jsonRoot = (JsonableElement)JSONHelper.CreateRootElement( JsonableElementType.row, "RALDEVIK_CALCULATES");
                ((JsonableConstructor)jsonRoot).AddProperty("Version", System.Data.DbType.String, typeof(Int32), 1);

                var jsonCalcCol = ((JsonableConstructor)jsonRoot).AddCollection("RALDEVIK_CALC_METHODICS");

                foreach (IXRIFEN_RULE_CALCULATIONS methodic in rules.IXRIFEN_RULE_CALCULATIONSCollection.UnfilteredRows)
                {
                    if (CurrentInformer != null)
                    {
                        CurrentInformer.Do_OnCounterTick(idx++, String.Empty);
                    }

                    // A rule is written only when it has a non-blank name, table, row and header
                    // references, and is active. Inactive rules are skipped silently; active
                    // incomplete ones go to the else branch.
                    if (!(String.IsNullOrWhiteSpace(methodic.Name) || methodic.TableRef == null || methodic.RowRef == null || methodic.HeaderRef == null || methodic.IsActive != enumBoolean.Yes))
                    {
                        // Making JSONMethodics data
                        try
                        {
                            JsonableElement jsonNew = (JsonableElement)((JsonableConstructor)jsonCalcCol).AddRow("RALDEVIK_CALC_METHODICS");
                            // The report piece is the parent row of the table, so its code is the
                            // first of the four parts of the cell code.
                            var repPiece = (RALDEVIK_PIECE)methodic.TableRef.ParentRow;
                            String srepPiece = repPiece.Code;
                            String stable = ((LORRANIA_REPORT_TABLE)methodic.TableRef).DBCode;
                            String srow = ((LORRANIA_REPORT_TABLE_ROW)methodic.RowRef).DBCode;
                            String scol = ((LORRANIA_REPORT_TABLE_HEADER)methodic.HeaderRef).DBCode;
                            // Cell code is built from piece, table, row and header codes, and
                            // IXRIFENCellItem splits it back into the same four parts when the
                            // value is written.
                            String sCell = StaticHelpers.GetCellCode(srepPiece, stable, srow, scol);
                            ((JsonableConstructor)jsonNew).AddProperty("Cell", System.Data.DbType.String, typeof(String), sCell);

                            // Explicit preset codes take priority. Only when they are blank is the
                            // code of the row at index 0 of the referenced preset set used; with
                            // no set either, Preset keeps the blank or null value.
                            String preset = methodic.PresetCodes;
                            if (String.IsNullOrWhiteSpace(preset))
                            {
                                if (methodic.DRAROLIOSetRef != null)
                                {
                                    preset = ((SELTAREN.Document)methodic.DRAROLIOSetRef).SELTARENCollection[0, true].Code;
                                }
                            }
                            ((JsonableConstructor)jsonNew).AddProperty("Preset", System.Data.DbType.String, typeof(String), preset);

                            // Same fallback as Preset: explicit subject codes come first, then the
                            // code of the row at index 0 of the referenced document.
                            String drarolio = methodic.DRAROLIORefCodes;
                            if (String.IsNullOrWhiteSpace(drarolio))
                            {
                                if (methodic.DRAROLIORef != null)
                                {
                                    drarolio = ((QUAVEVIA.Document)methodic.DRAROLIORef).QUAVEVIACollection[0, true].Code;
                                }
                            }
                            ((JsonableConstructor)jsonNew).AddProperty("Subject", System.Data.DbType.String, typeof(String), drarolio);

                            ((JsonableConstructor)jsonNew).AddProperty("Operator", System.Data.DbType.Int32, typeof(Int32), (Int32)methodic.CalculateType);
                            ((JsonableConstructor)jsonNew).AddProperty("Methodic", System.Data.DbType.String, typeof(String), methodic.Name);
                        }
                        catch (Exception ex)
                        {

                            // idx was already incremented by the tick above, so this message
                            // carries the position after this rule. The loop then moves on to the
                            // next rule.
                            if (CurrentInformer != null)
                            {
                                CurrentInformer.Do_OnCounterTick(idx, "Ошибка в формуле (расчётные методики) ! " + (methodic != null ? methodic.Summary : null));
                            }
                            ((BELLERIA.BLL.Document.Row)methodic)?.Manager?.RegisterException(ex);
                        }
                    }
                    else if (methodic.IsActive == enumBoolean.Yes)
                    {
                        
                        // An active rule that failed the checks above is reported with its name,
                        // except when it has a table reference but neither a row nor a header
                        // reference.
                        if (!(methodic.TableRef != null && methodic.RowRef == null) || methodic.HeaderRef != null)
                        {
                            String info = IXRIFEN.Resources.IXRIFEN.Strings.Resource.COMMON_ERROR + " " + IXRIFEN.Resources.IXRIFEN.Strings.Resource.INFO_METHODIC + " " + methodic.Name;
                            if (CurrentInformer != null) CurrentInformer.Do_OnExtraInfo(info);
                        }
                    }
                }
            }

            return jsonRoot;
        }
    }
}
