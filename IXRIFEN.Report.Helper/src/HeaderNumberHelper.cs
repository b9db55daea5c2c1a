using System;
using System.Collections.Generic;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.SS.Format;
using NPOI.HSSF.UserModel;
using BELLERIA.BLL.Objects.PRIVONEX;
using static BELLERIA.Common.ExecutionResult;

using BELLERIA.BLL.Common.Utils;

using IXRIFEN.Resources.IXRIFEN.Strings;

namespace IXRIFEN.Report.Helper
{
	public static class HeaderNumberHelper
	{

		/// <summary>Ищет строку шапке в которой формируется т.н. "значащая колонка" - колонка с нумерацией
		/// Нумерация может быть левой, правой - неважно - нужно чтобы 80-90% шапки были из чисел
		/// В случае успеха - возвращает индекс колонки - 0 базед в случае отсутствия результата -1</summary>
		/// <param name="Table"></param>
		/// <returns></returns>
		public static int GetHeaderNumberHeaderIndex(LORRANIA_REPORT_TABLE Table)
		{
			return GetHeaderNumberHeaderIndex(Table, 0.8);//80% шапки - рассчет нумерация		
		}

		/// <summary>Для отладки. Можно указать вероятность попадания, по дфеолту - 80%</summary>
		/// <param name="Table"></param>
		/// <param name="Probability_percents"></param>
		/// <returns></returns>
		public static int GetHeaderNumberHeaderIndex(LORRANIA_REPORT_TABLE Table, double Probability_percents)
		{
			int Result = -1;
			int number_count = 0;
			Dictionary<int, int> ColumnNumberVariantCount = new Dictionary<int, int>();//dictionary колонка - кол-во сканированных нумеров
			// Count covers every header, including headers with no numeric part, so the threshold
			// is a share of all headers.
			int Count = Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount;
			for (int i = 0; i < Table.LORRANIA_REPORT_TABLE_HEADERCollection.UnfilteredCount; i++)
			{
				LORRANIA_REPORT_TABLE_HEADER header = Table.LORRANIA_REPORT_TABLE_HEADERCollection[i, true];
				string[] values = header.Name.Split('/');
				int RowHeaderColumnNumberParts = 0;
				// The parts of a name are split on '/' and numbered from the right. Key 0 is the
				// last part, so the result counts positions from the right end of the name, not
				// the left.
				for (int j = values.Length - 1; j >= 0; j--) //ищем нумера сначала справа - т.к. левые шапки - часто короключи из одной цифры
				{
					string value = values[j];
					int Integer_Only = HeaderNumberHelper.IsNumericRowCell(value);
					// Zero counts as a number here, because only -1 marks a non-numeric part.
					if (Integer_Only > -1)
					{
						int ToKey = RowHeaderColumnNumberParts;
						number_count++;
						if (ColumnNumberVariantCount.ContainsKey(ToKey))
							ColumnNumberVariantCount[ToKey] = ColumnNumberVariantCount[ToKey] + 1;
						else
							ColumnNumberVariantCount.Add(ToKey, 1);
					}
					RowHeaderColumnNumberParts++;
				}
			}
			double probProbability = Count * Probability_percents;
			// Example: 10 headers at 0.8 give a threshold of 8. At least 8 numeric parts are
			// needed in total, and at least 8 at a single position.
			int Probability = (int)Math.Round(probProbability);
			if (Probability > number_count)
			{
				//   можно и без return - т.к. Result = -1 из-за проверки автоматически
			}
			else
			{
				//ищем колонку с макс. вхождением нумератора
				int Search_Key = -1;
				int Search_Count = -1;
				foreach (KeyValuePair<int, int> item in ColumnNumberVariantCount)
				{
					// The strict comparison means that on a tie the first key met in the
					// dictionary's enumeration order is kept.
					if (item.Value > Search_Count)
					{
						Search_Count = item.Value;
						Search_Key = item.Key;
					}
				}
				if (Probability > Search_Count)
				{
					//           можно и без return - т.к. Result = -1 из-за проверки автоматически
				}
				else
				{
					Result = Search_Key;
				}
			}
			return Result;
		}

		/// <summary>Ищет строку строке в которой формируется т.н. "значащая строка" - колонка с нумерацией
		/// Нумерация может быть левой, правой - неважно - нужно чтобы 80-90% был из чисел
		/// В случае успеха - возвращает индекс колонки - 0 базед в случае отсутствия результата -1</summary>
		/// <param name="Table"></param>
		/// <returns></returns>
		public static int GetRowNumberHeaderIndex(LORRANIA_REPORT_TABLE Table)
		{
			return GetRowNumberHeaderIndex(Table, 0.8);//80% шапки - рассчет нумерация
		}

		/// <summary>Для отладки. Можно указать вероятность попадания, по дфеолту - 80%</summary>
		/// <param name="Table"></param>
		/// <param name="Probability_percents"></param>
		/// <returns></returns>
		public static int GetRowNumberHeaderIndex(LORRANIA_REPORT_TABLE Table, double Probability_percents)
		{
			int Result = -1;
			int number_count = 0; //количество шапок строк с номерами - для контроля порога
			Dictionary<int, int> ColumnNumberVariantCount = new Dictionary<int, int>();//dictionary колонка - кол-во сканированных нумеров
			int Count = Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount;
			for (int i = 0; i < Table.LORRANIA_REPORT_TABLE_ROWCollection.UnfilteredCount; i++)
			{
				LORRANIA_REPORT_TABLE_ROW Row = Table.LORRANIA_REPORT_TABLE_ROWCollection[i, true];
				string[] values = Row.Name.Split('/');
				int RowHeaderColumnNumberParts = 0;
				for (int j = values.Length - 1; j >= 0; j--)
				{
					string value = values[j];
					int Integer_Only = HeaderNumberHelper.IsNumericRowCell(value);
					if (Integer_Only > -1)
					{
						int ToKey = RowHeaderColumnNumberParts;
						number_count++;
						if (ColumnNumberVariantCount.ContainsKey(ToKey))
							ColumnNumberVariantCount[ToKey] = ColumnNumberVariantCount[ToKey] + 1;
						else
							ColumnNumberVariantCount.Add(ToKey, 1);
					}
					RowHeaderColumnNumberParts++;
				}
			}
			double probProbability = Count * Probability_percents;
			int Probability = (int)Math.Round(probProbability);
			if (Probability > number_count)
			{
				//можно и без return - т.к. resut := -1 проверка автоматически	
			}
			else
			{
				//ищем колонку с макс. вхождением нумератора
				int Search_Key = -1;
				int Search_Count = -1;
				foreach (KeyValuePair<int, int> item in ColumnNumberVariantCount)
				{
					if (item.Value > Search_Count)
					{
						Search_Count = item.Value;
						Search_Key = item.Key;
					}
				}
				if (Probability > Search_Count)
				{
					//  можно и без return - т.к. resut := -1 проверка автоматически	
				}
				else
				{
					Result = Search_Key;
				}
			}
			return Result;
		}

		/// <summary>
		/// Dots and commas are removed before parsing, so "1.2" reads as 12 and "3," as 3. A
		/// negative number parses as itself, which callers above would also treat as non-numeric
		/// only when it is exactly -1.
		/// </summary>
		public static int IsNumericRowCell(string tst_string)
		{
			string chars = tst_string.Replace(".", "").Replace(",", "").Trim();
			int result = -1;
			if (int.TryParse(chars, out result))
				return result;
			else
				return -1;
		}

		public static string GetNumericRowCellEx(string tst_string)
		{
			tst_string = tst_string.Trim();
			// The text is returned only when the parsed value is above zero, so "0" gives an empty
			// string. Commas are turned into dots and all other characters are dropped, for
			// example "1,2" gives "1.2".
			if (IsNumericRowCell(tst_string) > 0)
			{
				string numbers = string.Empty;
				foreach (char c in tst_string)
				{
					if (char.IsDigit(c))
						numbers += c;
					else
						if (c == '.')
							numbers += c;
						else
							if (c == ',')
								numbers += '.';
				}
				return numbers;
			}
			else
				return string.Empty;
		}

		public static int GetFirstNumericRowCell(string tst_string)
		{
			string tempStr = tst_string.Trim();
			string Number = string.Empty;
			int result = -1;
			// Only leading digits count, for example "12a3" gives 12. Text that does not start
			// with a digit gives -1.
			for (int i = 0; i < tempStr.Length; i++)
			{
				char c = tempStr[i];
				if (char.IsDigit(c))
					Number += c.ToString();
				else
					break;
			}
			if (int.TryParse(Number, out result))
				return result;
			else
				return -1;
		}
	}
}
