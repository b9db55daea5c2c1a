/*
 * Renumbers the row and column codes of one report table from the numbers written in their display
 * names. Rows and headers each go through the same pass, with the prefix "<table DBCode>_R" or
 * "_H". The items are sorted by Sequence. A number is read from one '/'-separated cell of each
 * Name, the DBCode and ControlCode are rewritten or synced, and one Renumber_Facts per item is
 * kept in a list. CheckRenumberFacts then moves items that clash with a settled item onto fallback
 * codes. A pairwise scan looks for any DBCode that is still duplicated, and if one is found it
 * resets that whole collection to positional codes. Progress and failures are reported through the
 * inherited Rise_OnCounterTick and Rise_OnCancel calls.
 */
using System;
using System.Collections.Generic;

using BELLERIA.BLL.Objects.PRIVONEX;
using IXRIFEN.Resources;
using BELLERIA.BLL.Document;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Перенумерация статотчета в приоритете следующих паттернов: D1000[1], D1000[1].1.1, D1000.1, D1000[1].1000.1 и D1000[1][1], D1000[1][2] и D1000[1][3]
	/// </summary>
	public class ReportTableRenumbering: IXRIFENInformerBase
	{
		/// <summary>
		/// Количество строк пропуска при добавлении
		/// </summary>
		protected int DEFAULT_ROWS_ADD_INDEX = 10000;

		/// <summary>
		/// Перенумерация таблицы
		/// </summary>
		/// <param name="table">Таблица, которую нужно перенумеровать</param>
		/// <returns>Возвращает False если не удалось перенумеровать таблицу</returns>
		public bool RenumberTable(BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE table)
		{
			// res is set true at the end only when neither rows nor columns ended with duplicate
			// codes.
			bool res = false;
			// err is set when duplicate DBCodes remain among rows after their pass, and errheader
			// does the same for headers; together they decide the return value.
			bool err = false;
			bool errheader = false;

			//нумерация строк, только если есть нумерованный столбец, и на конце пошла нумерация, иначе все (()) слетит
			int rownumberHeaderIndex = HeaderNumberHelper.GetRowNumberHeaderIndex(table, 0.6);
			// Both indexes count cells from the end of the '/'-split Name, and -1 means no
			// numbering column was found.
			int headernumberHeaderIndex = HeaderNumberHelper.GetHeaderNumberHeaderIndex(table, 0.6);

			// The table is rejected only when both rows and headers lack a numbering column; one
			// of them is enough for its own pass to run.
			if( rownumberHeaderIndex == -1 && headernumberHeaderIndex == -1)
			{
				Rise_OnCancel(table.Name + ": Не найдена колонка с номерами строк/граф.");
				return false;
			}

			Rise_OnCounterTick(0, "Обработка таблицы: "+table.Name);

			//строки
			if (rownumberHeaderIndex != -1)
			{
				((BELLERIA.BLL.Document.RowCollection)(table.LORRANIA_REPORT_TABLE_ROWCollection)).Sort = "Sequence";
				// count is the positional number of the current row; it is stepped back for rows
				// that share a parent number, so that such rows do not advance it.
				int count = 0;//индикатор

				//общий счётчик для замещения 0
				int commonNumber = DEFAULT_ROWS_ADD_INDEX;

				//предыдущая родительская нумерация (для обработки нумерации типа 1000[1], 1000[2])
				int olderparent = 0;

				//есть ли нумерованные строки
				bool have_numered_true = false;

				//базовый код для добавления
				string todaycodeBase = table.DBCode + "_R";

				// Holds one fact per row in Sequence order, filled before any clash handling;
				// CheckRenumberFacts consumes it.
				List<Renumber_Facts> proceededRows = new List<Renumber_Facts>();

				//цикл просмотра всех строк либо заголовков
				for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_ROWCollection).UnfilteredCount; i++)
				{
					count++;
					// commonNumber starts at 10000 and is incremented before use, so the first row
					// gets 10001, the second 10002, and so on, which keeps fallback codes above
					// ordinary template numbers.
					commonNumber++;

					// Starts as the position; it is replaced by commonNumber when the Name has too
					// few cells, or by the number read from the cell when there is one.
					int intCurrentNum = count;

					BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];
					Renumber_Facts rowfact = new Renumber_Facts();
					rowfact.Changed = false;
					rowfact.RowOrHeader = row;
					// Example: for table DBCode "T1" the base is "T1_R", so the third row gets the
					// fallback code "T1_R10003" and CommonControleCode 10003.
					rowfact.CodeIFEmpty = todaycodeBase + commonNumber.ToString();
					rowfact.CommonControleCode = commonNumber;
					proceededRows.Add(rowfact);

					string displayname = row.Name;
					// The numbering cell is taken counting from the end: with index 0 and Name
					// "Total/5", the cell read is "5".
					string[] splits = displayname.Split('/');

					int resultNumber = -1;
					int rowNumber = -1;
					string strNumberFullBack = string.Empty;

					//просматриваем собственно номер строки
					if (splits.Length > rownumberHeaderIndex)
					{
						//у ворда свои правила присвоения нумерации
						resultNumber = 
								HeaderNumberHelper.IsNumericRowCell(splits[splits.Length - rownumberHeaderIndex - 1]);

						//собираем полный номер из ячейки (чтобы был [1.(1)] отработано)
						strNumberFullBack = 
								HeaderNumberHelper.GetNumericRowCellEx(splits[splits.Length - rownumberHeaderIndex - 1]);

						// When the full number and its first numeric part differ, and that first
						// part repeats the previous row's, count is decremented so that rows under
						// one parent do not move the positional counter.
						rowNumber = HeaderNumberHelper.GetFirstNumericRowCell(splits[splits.Length - rownumberHeaderIndex - 1]);

						if( (resultNumber != rowNumber) && (rowNumber == olderparent))
						{
							count--;
						}

						// olderparent changes only for rows that have a numbering cell; rows
						// without one leave the previous parent in place.
						olderparent = rowNumber;
					}
					else
					{
						// A row without a numbering cell falls back to its commonNumber, which is
						// 10001 or higher.
						intCurrentNum = commonNumber;
					}

					// resultNumber stays -1 when no cell was read; any value above -1 overrides
					// the positional or fallback number.
					if (resultNumber > -1)
					{
						have_numered_true = true;
						intCurrentNum = resultNumber;						
					}

					//просматриваем код строки
					string strFullCode = string.Empty;
					// Only a code longer than the "<table>_R" prefix can carry a numeric suffix;
					// any other code is logged and left untouched, with HasNumber false.
					if (row.DBCode.Length > todaycodeBase.Length)
					{
						string iowd = row.DBCode.Substring(todaycodeBase.Length);

						int zret = -1;
						// The suffix must parse as a whole int: "T1_R12" gives 12, while "T1_R2_1"
						// fails and is treated as a manual code.
						if (int.TryParse(iowd, out zret))
						{
							rowfact.HasNumber = true;

							if(intCurrentNum == -1)
							{
								intCurrentNum = count;
							}

							// The code is rewritten when the cell produced a full number and
							// either the stored suffix differs from intCurrentNum or the full
							// number text differs from resultNumber; for example, full text "2.1"
							// against "2" gives the new code "T1_R2_1".
							if (!string.IsNullOrWhiteSpace(strNumberFullBack) &&
								((zret != intCurrentNum) ||
								(!string.IsNullOrWhiteSpace(strNumberFullBack)) && 
								((resultNumber.ToString() != strNumberFullBack))))
							{
								string newcode = todaycodeBase + strNumberFullBack.Replace('.', '_');
								Rise_OnCounterTick(0, "Замена кода строки "+ row.DBCode + " на код из шаблона отчёта " + newcode);
								// Dots become underscores in DBCode; ControlCode gets the integer
								// number, while ControlCodeLocal keeps the full text from the
								// cell.
								row.DBCode = newcode;
								row.ControlCode = intCurrentNum.ToString();
								row.ControlCodeLocal = strNumberFullBack.Trim();
								row.Save();

								// Proceed true makes this row final: CheckRenumberFacts will not
								// move it, and will move rows that clash with it instead.
								rowfact.Proceed = true;
								rowfact.Changed = true;
								rowfact.ChangedTo = newcode;
								rowfact.HasNumber = true;
							}
							else
							{
								// Here the DBCode is kept and only ControlCode and
								// ControlCodeLocal are synced to intCurrentNum; the row is saved
								// only when ControlCode actually differed.
								if (row.ControlCode != intCurrentNum.ToString())
								{
									row.ControlCode = intCurrentNum.ToString();
									row.ControlCodeLocal = intCurrentNum.ToString();

									Rise_OnCounterTick(0,
										"Обновление " + row.DBCode + " - ControlCode: "
										+ row.ControlCode + " на код из шаблона отчёта: " + intCurrentNum.ToString());

									// Proceed false leaves the row open, so CheckRenumberFacts can
									// still move it if its code clashes.
									rowfact.Proceed = false;
									rowfact.Changed = false;
									rowfact.ChangedTo = row.DBCode;
									rowfact.HasNumber = true;
									row.Save();
								}
							}							
						}
						else
						{
							rowfact.HasNumber = false;
							Rise_OnCounterTick(0, "Ручной или ошибочный код строки, пропускается " + row.DBCode);
						}
					}
					else
					{
						rowfact.HasNumber = false;
						Rise_OnCounterTick(0, "Ручной или ошибочный код строки, пропускается " + row.DBCode);
					}
				}

				// This must run before the duplicate scan, because it settles clashes between open
				// rows first; whatever it cannot settle is caught by the scan.
				CheckRenumberFacts(proceededRows, todaycodeBase);

				//покочно перепроверяем код на схожесть
				for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_ROWCollection).UnfilteredCount; i++)
				{
					BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];

					for (int z = 0; z < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_ROWCollection).UnfilteredCount; z++)
					{
						BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row_fil = table.LORRANIA_REPORT_TABLE_ROWCollection[z, true];

						// The comparison ignores case and surrounding spaces, and skips a row
						// paired with itself by ID; the scan is quadratic in the row count.
						if (((row.DBCode.Trim().ToLower()) == (row_fil.DBCode.Trim().ToLower())) && (row.ID != row_fil.ID)) // условие повтора в общем случае
						{
							err = true;
							row = null;
							row_fil = null;
							break;
						}
					}

					if (err)
					{
						break;
					}
				}

				//возвращаем начальные номера
				if (err)
				{
					Rise_OnCounterTick(0, "Ошибка автонумерации строк! Возврат старых значений... ");

					// The rollback renumbers by position (_R1, _R2…) in Sequence order; these
					// values are set and saved here.
					for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_ROWCollection).UnfilteredCount; i++)
					{
						BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW row = table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];
						// Only DBCode is reset here; the ControlCode values written earlier in the
						// pass are left as they are.
						row.DBCode = todaycodeBase + (i + 1).ToString();
						row.Save();
					}
				}
			}

			//графы
			if (headernumberHeaderIndex != -1)
			{
				((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_HEADERCollection).Sort = "Sequence";
				// The header pass mirrors the row pass, with the "_H" prefix and the same
				// counters, fallback numbering from 10001 and the same rewrite condition.
				int count = 0;
				int commonNumber = DEFAULT_ROWS_ADD_INDEX;

				int olderparent = 0;

				bool have_numered_true = false;
				string todaycodeBase = table.DBCode + "_H";

				List<Renumber_Facts> proceededRows = new List<Renumber_Facts>();

				for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_HEADERCollection).UnfilteredCount; i++)
				{
					count++;
					commonNumber++;

					int intCurrentNum = count;

					BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER row = table.LORRANIA_REPORT_TABLE_HEADERCollection[i,true];
					string displayname = row.Name;
					string[] splits = displayname.Split('/');

					int resultNumber = -1;
					int rowNumber = -1;
					string strNumberFullBack = string.Empty;

					Renumber_Facts rowfact = new Renumber_Facts();
					rowfact.Changed = false;
					rowfact.RowOrHeader = row;
					rowfact.CodeIFEmpty = todaycodeBase + commonNumber.ToString();
					rowfact.CommonControleCode = commonNumber;
					proceededRows.Add(rowfact);

					if (splits.Length > headernumberHeaderIndex)
					{
						//у ворда свои правила присвоения нумерации
						resultNumber =
								HeaderNumberHelper.IsNumericRowCell(splits[splits.Length - headernumberHeaderIndex - 1]);
						strNumberFullBack =
								HeaderNumberHelper.GetNumericRowCellEx(splits[splits.Length - headernumberHeaderIndex - 1]);

						rowNumber = HeaderNumberHelper.GetFirstNumericRowCell(splits[splits.Length - headernumberHeaderIndex - 1]);

						if ((resultNumber != rowNumber) && (rowNumber == olderparent))
						{
							count--;
						}

						olderparent = rowNumber;
					}
					else
					{
						intCurrentNum = commonNumber;
					}

					if (resultNumber > -1)
					{
						have_numered_true = true;
						intCurrentNum = resultNumber;
					}

					string strFullCode = string.Empty;
					if (row.DBCode.Length > todaycodeBase.Length)
					{
						string iowd = row.DBCode.Substring(todaycodeBase.Length);
						
						int zret = -1;
						if (int.TryParse(iowd, out zret))
						{
							rowfact.HasNumber = true;

							if(intCurrentNum == -1)
							{
								intCurrentNum = count;
							}

							// The same rewrite rule as for rows applies; for example, full text
							// "3.2" against "3" turns the code into "<table>_H3_2".
							if (!string.IsNullOrWhiteSpace(strNumberFullBack) &&
								((zret != intCurrentNum) || (!string.IsNullOrWhiteSpace(strNumberFullBack) && 
									(resultNumber.ToString() != strNumberFullBack))) )
							{
								string newcode = todaycodeBase + strNumberFullBack.Replace('.', '_');

								Rise_OnCounterTick(0,
									"Замена кода графы " + row.DBCode + " на код из шаблона отчёта " + newcode);

								row.DBCode = newcode;
								row.ControlCode = intCurrentNum.ToString();
								row.ControlCodeLocal = strNumberFullBack.Trim();
								row.Save();

								rowfact.Proceed = true;
								rowfact.Changed = true;
								rowfact.ChangedTo = newcode;
							}
							else
							{
								if (row.ControlCode != intCurrentNum.ToString())
								{
									row.ControlCode = intCurrentNum.ToString();
									row.ControlCodeLocal = intCurrentNum.ToString();
									Rise_OnCounterTick(0,
									"Обновление " + row.DBCode + " - ControlCode: "
									+ row.ControlCode + " на код из шаблона отчёта: " + intCurrentNum.ToString());
									row.Save();

									rowfact.Proceed = false;
									rowfact.Changed = false;
									rowfact.ChangedTo = row.DBCode;
								}
							}

							// Unlike rows, a header whose cell gave no full number loses HasNumber
							// even with a numeric code, so it does not force a clashing header to
							// move in CheckRenumberFacts.
							if (string.IsNullOrWhiteSpace(strNumberFullBack))
							{
								rowfact.HasNumber = false;
							}
						}
						else
						{
							rowfact.HasNumber = false;
							Rise_OnCounterTick(0, "Ручной или ошибочный код графы, пропускается " + row.DBCode);

						}
					}
					else
					{
						rowfact.HasNumber = false;
						Rise_OnCounterTick(0, "Ручной или ошибочный код графы, пропускается " + row.DBCode);
					}
				}

				// Clash handling for headers runs before the header duplicate scan, for the same
				// reason as for rows.
				CheckRenumberFacts(proceededRows, todaycodeBase);

				for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_HEADERCollection).UnfilteredCount; i++)
				{
					BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER row = table.LORRANIA_REPORT_TABLE_HEADERCollection[i, true];

					for (int z = 0; z < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_HEADERCollection).UnfilteredCount; z++)
					{
						BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER row_fil = table.LORRANIA_REPORT_TABLE_HEADERCollection[z, true];

						// Headers are matched ignoring case and surrounding spaces; a header
						// paired with itself by ID is skipped.
						if (((row.DBCode.Trim().ToLower()) == (row_fil.DBCode.Trim().ToLower())) && (row.ID != row_fil.ID) ) // условие повтора в общем случае
						{
							errheader = true;
							row = null;
							row_fil = null;
							break;
						}
					}

					if (errheader)
					{
						break;
					}
				}

				if (errheader)
				{
					Rise_OnCounterTick(0, "Ошибка автонумерации заголовков! Возврат старых значений... ");

					for (int i = 0; i < ((BELLERIA.BLL.Document.RowCollection)table.LORRANIA_REPORT_TABLE_HEADERCollection).UnfilteredCount; i++)
					{
					    BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER row = table.LORRANIA_REPORT_TABLE_HEADERCollection[i, true];
						// The positional reset gives the first header in Sequence order
						// "<table>_H1", the second "_H2", and so on.
						row.DBCode = todaycodeBase + (i + 1).ToString();
						row.Save();
					}
				}
			}
			
			// When only one of the two passes ran, the flag of the skipped pass stays false and
			// does not affect the result.
			res = !err && !errheader;

			if (err)
			{
				Rise_OnCounterTick(0, "В обработке обнаружена ошибка автонумерации строк! проверьте исходный шаблон!");
			}

			if (errheader)
			{
				Rise_OnCounterTick(0, "В обработке обнаружена ошибка автонумерации заголовков! проверьте исходный шаблон!");
			}

			return res;
		}

		/// <summary>
		/// Walks the facts in order. Each open fact is compared with every other fact by its
		/// current live DBCode; when it matches one that is final or has a number, it is moved to
		/// its fallback code. Each checked fact then becomes final, so later facts treat it as one
		/// to keep.
		/// </summary>
		private void CheckRenumberFacts(List<Renumber_Facts> proceededRows, string CodeBase)
		{
			//базовый код для замещённой записи, будет добавлен актуальный индекс
			int newQueue = -1;

			Rise_OnCounterTick(0, "Проверка повторов кодов, правка дубликатов...");

			foreach (Renumber_Facts rf in proceededRows)
			{
				bool thischanged = false;
				bool double_rf = false;

				if (!rf.Proceed)
				{
					foreach(Renumber_Facts rf_r in proceededRows)
					{
						if (!rf_r.Equals(rf))
						{
							if (rf_r.GetActualDBCode() == rf.GetActualDBCode() )
							{
								double_rf = true;
								
								Rise_OnCounterTick(0, "Совпадение кодов! ");
								
								if (rf_r.Proceed || rf_r.HasNumber)
								{
									// The fallback code counts as taken only if a final fact
									// currently holds it.
									if (IsCodeExistsInPoceeded(proceededRows, rf.CodeIFEmpty))
									{
										//двойное требование кода: запасной код уже занят обработанной записью,
										//поэтому выдаётся новый код после максимального
										Rise_OnCounterTick(0, "Двойное совпадение кодов!!");

										#region ВОССТАНОВЛЕННЫЙ, КСТАТИ, блок, иначе - бессмысленный метод!
										// The new number is computed only while newQueue is still
										// -1, that is, on the first such double clash in this
										// call.
										if (newQueue == -1)
										{
											// Example: if the highest CommonControleCode is 10005,
											// newQueue becomes 10006 and the code becomes CodeBase
											// + "10006"; a maximum below 10000 is raised to 10000
											// first, which gives 10001.
											newQueue = GetMaxAllProceeded(proceededRows);
											if (newQueue < DEFAULT_ROWS_ADD_INDEX) newQueue = DEFAULT_ROWS_ADD_INDEX;
											newQueue++;

											string newcode = CodeBase + newQueue.ToString();
											
											rf.CommonControleCode = newQueue;
											rf.CodeIFEmpty = newcode;
											rf.SetPreparedDBCode();

											Rise_OnCounterTick(0, "->Новый код: " + newcode);

											//код должен быть перезаписан!
											thischanged = true;
										} 
										#endregion
									}
									else
									{
										// Writes CodeIFEmpty as the DBCode and CommonControleCode
										// into both control codes, then saves. The inner loop goes
										// on afterwards, so a later match against the new code can
										// move the item again.
										rf.SetPreparedDBCode();
										Rise_OnCounterTick(0, "->Новый код: " + rf.CodeIFEmpty);
										thischanged = true;
									}									
								}
							}
						}
					}
					// Marked final whether or not a clash was found, so later facts will never
					// move it.
					rf.Proceed = true;
				}
			}
		}

		/// <summary>
		/// Takes the largest CommonControleCode across every fact, final or not; it returns 0 for
		/// an empty list.
		/// </summary>
		private int GetMaxAllProceeded(List<Renumber_Facts> proceededRows)
		{
			int max = 0;

			foreach (Renumber_Facts rf in proceededRows)
			{
				if (rf.CommonControleCode > max)
					max = rf.CommonControleCode;
			}
			
			return max;
		}

		/// <summary>
		/// Uses an exact, case-sensitive comparison, unlike the trimmed, lower-case duplicate scan
		/// in RenumberTable.
		/// </summary>
		private bool IsCodeExistsInPoceeded(List<Renumber_Facts> proceededRows, string codeIFEmpty)
		{
			foreach (Renumber_Facts rf in proceededRows)
			{
				if (rf.Proceed && (rf.GetActualDBCode() == codeIFEmpty))
					return true;
			}

			return false;
		}

		/// <summary>
		/// Tracks the renumbering state of one row or header: its fallback code and number, whether
		/// it is final (Proceed), and whether its code carried a number.
		/// </summary>
		private class Renumber_Facts : IDisposable
		{
			public bool Changed { get; set; } = false;

			public string ChangedTo { get; set; } = null;

			public object RowOrHeader { get; set; } = null;

			public bool Proceed { get; set; } = false;
			
			/// <summary>
			/// Имел ли код строки номер
			/// </summary>
			public bool HasNumber { get; set; } = false;

			public string CodeIFEmpty { get; set; } = null;

			public int CommonControleCode { get; set; } = 0;

			/// <summary>
			/// Reads DBCode live from the wrapped object, so later comparisons see codes changed
			/// after the fact was created; it returns null for a null or unrecognised object.
			/// </summary>
			public string GetActualDBCode()
			{
				if (RowOrHeader != null)
				{
					if (RowOrHeader is BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW)
					{
						return (RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW).DBCode;
					}
					else if (RowOrHeader is BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER)
					{
						return (RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).DBCode;
					}
				}
				
				return null;
			}

			/// <summary>
			/// Returns false and writes nothing when RowOrHeader is neither a row nor a header;
			/// otherwise it saves the object straight away.
			/// </summary>
			public bool SetPreparedDBCode()
			{
				if (RowOrHeader != null)
				{
					if (RowOrHeader is BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW)
					{
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW).DBCode = CodeIFEmpty;
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW).ControlCode = CommonControleCode.ToString();
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW).ControlCodeLocal = CommonControleCode.ToString();

						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_ROW).Save();

						return true;
					}
					else if (RowOrHeader is BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER)
					{
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).DBCode = CodeIFEmpty;
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).ControlCode = CommonControleCode.ToString();
						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).ControlCodeLocal = CommonControleCode.ToString();

						(RowOrHeader as BELLERIA.BLL.Objects.PRIVONEX.LORRANIA_REPORT_TABLE_HEADER).Save();

						return true;
					}
				}
				return false;
			}

			public void Dispose()
			{
				ChangedTo = null;
				RowOrHeader = null;
				CodeIFEmpty = null;
			}
		}
	}
}
