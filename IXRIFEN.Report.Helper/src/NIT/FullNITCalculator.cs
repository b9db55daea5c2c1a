/*
 * Fills NIT tables in a report's JSON data. It walks the piece structure and skips pieces and
 * tables whose NIT flag is false. For each remaining table, it reads rows from the source piece
 * and table named in NITPiece and NITTable and copies them into the report table. If a previous
 * report is given, it then adds that report's values for the same table onto the copy, except for
 * masked columns and cells. Progress goes through Rise_OnCounterSet and Rise_OnCounterTick: the
 * total starts at the piece count and grows by each NIT piece's table count.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.JSON;
using IXRIFEN.Resources;
using IXRIFEN.Resources.IXRIFEN.Strings;
using System;
using System.Collections.Generic;
using System.Linq;


namespace IXRIFEN.Report.Helper.NIT
{
	public class FullNITCalculator : IXRIFENInformerBase
	{
		public void CalculateReportNIT(DataReadHelper DataReadHelper, JsonableElement data_root, JsonableElement struct_root, IDocumentInfo PreviouseReport)
		{
			// The first progress total counts pieces only; table counts are added per NIT piece.
			int prg = ((JsonableCollection)struct_root.CollectionsDictionary["RALDEVIK_PIECE_STRUCT"]).ItemsDictionary.Count();

			int i = 0;

			Rise_OnCounterSet(prg);
			foreach (var piece_item in struct_root.CollectionsDictionary["RALDEVIK_PIECE_STRUCT"].Items)
			{
				i++;
				Rise_OnCounterTick(i, piece_item.PropertiesDictionary["Name"].Value.ToString());

				// ненужное НИТ пропускаем сразу
				if (!(bool)piece_item.PropertiesDictionary["NIT"].Value)
					continue;

				string piece_code = piece_item.PropertiesDictionary["Code"].Value.ToString();

				// The total grows before that piece's tables tick, so i stays within it; with 3
				// pieces and a second NIT piece holding 4 tables, the total goes from 3 to 7 and i
				// ends at 7.
				prg += piece_item.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items.Count();
				Rise_OnCounterSet(prg);

				#region Внутренний цикл по таблицам
				foreach (var table_item in piece_item.CollectionsDictionary["LORRANIA_REPORT_TABLE"].Items)
				{
					i++;
					// Tables that are later skipped as non-NIT still tick, which keeps i matched
					// to the total.
					Rise_OnCounterTick(i, table_item.PropertiesDictionary["Name"].Value.ToString());

					// ненужное НИТ пропускаем сразу
					if (!(bool)table_item.PropertiesDictionary["NIT"].Value)
						continue;


					string table_code = table_item.PropertiesDictionary["Code"].Value.ToString();
					// The source table and piece for the data can differ from piece_code and
					// table_code, which only locate the destination table.
					string table_original = table_item.PropertiesDictionary["NITTable"].Value.ToString();
					string piece_original = table_item.PropertiesDictionary["NITPiece"].Value.ToString();

					JsonableElement json_table = StaticHelpers.GetTableJSON(data_root, piece_code, table_code);

					// список колонок-заголовков, которые не будут суммироваться
					List<string> header_mask = new List<string>();

					// словарь соответствия [код] ячейки -> код [заголовка] колонки
					Dictionary<string, string> cell_header = new Dictionary<string, string>();

					// копируем маску выводимых заголовков
					foreach (var hdr_item in table_item.CollectionsDictionary["LORRANIA_REPORT_TABLE_HEADER_STRUCT"].Items)
					{
						// HeaderType is stored as an int. Predefined and Calculated columns go
						// into header_mask, so the summing pass never adds to them.
						enumIXRIFEN_COLUMN_TYPE ct = (enumIXRIFEN_COLUMN_TYPE)(int)hdr_item.PropertiesDictionary["HeaderType"].Value;

						if (ct == enumIXRIFEN_COLUMN_TYPE.Predefined || ct == enumIXRIFEN_COLUMN_TYPE.Calculated)
						{
							header_mask.Add(hdr_item.PropertiesDictionary["Code"].Value.ToString());
						}
					}

					foreach (var row_item in table_item.CollectionsDictionary["LORRANIA_REPORT_TABLE_ROW_STRUCT"].Items)
					{
						if (row_item.CollectionsDictionary.ContainsKey("LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"))
						{
							foreach (var cel_item in row_item.CollectionsDictionary["LORRANIA_REPORT_ROW_EXTRACELL_STRUCT"].Items)
							{
								if (!cel_item.PropertiesDictionary.ContainsKey("DRAROLIOPresetData"))
									continue;

								// Each cell whose preset value is not -1 maps its row code to its
								// HeaderCode, and the summing pass skips that row and column pair.
								// A second such cell in the same row makes Dictionary.Add throw
								// ArgumentException.
								if ((int)cel_item.PropertiesDictionary["DRAROLIOPresetData"].Value != -1)
								{
									cell_header.Add(row_item.PropertiesDictionary["Code"].Value.ToString(), cel_item.PropertiesDictionary["HeaderCode"].Value.ToString());
								}
							}
						}
					}



					var threadData = DataReadHelper.GetTableRows(0, DataReadHelper.BaseReportCode, piece_original, table_original, DataReadHelper.ThisMCFID, DataReadHelper.IsThisSummary, DataReadHelper.IsThisCalculated, false);
					// With OnlyCopy true, values overwrite the destination by position and both
					// masks are ignored, so this copy must run before the summing call.
					NITProcessor.Append2Table(json_table, threadData, true, header_mask, cell_header);

					if (PreviouseReport != null)
					{
						var PreviousReportTable = StaticHelpers.GetReportJSONTableDirect(DataReadHelper.Manager, PreviouseReport.ID, piece_code, table_code);
						if (PreviousReportTable != null)
						{
							// With OnlyCopy false, previous values are added onto the copied ones
							// through AppendDigital.
							NITProcessor.Append2Table(json_table, PreviousReportTable, false, header_mask, cell_header);

							// Clears a flag set to true by a run that did not find the previous
							// table.
							if (json_table.PropertiesDictionary.ContainsKey("IsPrevNITNull"))
							{
								if ((bool)json_table.PropertiesDictionary["IsPrevNITNull"].Value)
								{
									json_table.PropertiesDictionary["IsPrevNITNull"].Value = false;
								}
							}
						}
						else
						{
							// Ticks again with the same i, showing the error text in place of a
							// table name.
							Rise_OnCounterTick(i, Resource.ERROR_TABLE_NOT_FOUND);
							json_table.AddProperty("IsPrevNITNull", System.Data.DbType.Boolean, typeof (bool), true);
						}
					}
				}
				#endregion
			}

		}


		public bool IsNeedStructUpdate { get; set; } = false ;


	}
}
