using System;
using System.Collections.Generic;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;
using IXRIFEN.Resources;

namespace IXRIFEN.Report.Helper
{
	/// <summary>
	/// Расширяет стандартный SpravkaPeriod информацией об отчёте и его таблице,
	/// историей (для обновления при сохранении необходимо копировать с полученного пакета и дистанцировать)
	/// </summary>
	public class SpravkaExPeriod
	{
		/// <summary>
		/// Инициализация
		/// </summary>
		public SpravkaExPeriod()
		{ }

		/// <summary>
		/// Selections, details and period are copied, so later changes by the caller do not reach
		/// this object; the report template is shared.
		/// </summary>
		public SpravkaExPeriod(bool isBase, BELLERIA.BLL.Objects.PRIVONEX.Document reportTemplate, 
				IRowInfo selectedTableInfo, IRowInfo selectedRowInfo, IRowInfo selectedHeaderInfo, 
				List<IRowInfo> details, init_details detailsType, ReportPeriodInfo period)
		{
			IsBase = isBase;
			ReportTemplate = reportTemplate;
			SelectedTableInfo = selectedTableInfo == null ? null : new RowInfo(selectedTableInfo);
			SelectedRowInfo = selectedRowInfo == null ? null : new RowInfo(selectedRowInfo);
			SelectedHeaderInfo = selectedHeaderInfo == null ? null : new RowInfo(selectedHeaderInfo);

			if (details != null)
			{
				Details = new List<IRowInfo>();
				foreach (IRowInfo ri in details)
				{
					Details.Add(new RowInfo(ri));
				}
			}

			DetailsType = detailsType;

			if (period != null)
			{
				Period = period.Copy();
			}
		}

		/// <summary>
		/// Провиднецкий период
		/// </summary>
		public ReportPeriodInfo Period;
		public bool IsBase = true;
		public BELLERIA.BLL.Objects.PRIVONEX.Document ReportTemplate = null;
		public IRowInfo SelectedTableInfo = null;
		public IRowInfo SelectedRowInfo = null;
		public IRowInfo SelectedHeaderInfo = null;
		public List<IRowInfo> Details = null;
		public init_details DetailsType = init_details.none;
		/// <summary>
		/// Задел на будущее - связать периоды при копировании всей цепочки и необходимых периодов без привязки к единому компоненту
		/// и её свойствам
		/// </summary>
		public object Tag = null;

		/// <summary>
		/// Cached result of GetPreparedPeriod; it must be reset whenever the selections change.
		/// </summary>
		protected SpravkaExPeriodPrepared prepared_SpravkaCodes = null;

		/// <summary>
		/// Копирует всё кроме истории
		/// </summary>
		/// <param name="spr"></param>
		public void CopyFrom(SpravkaExPeriod spr)
		{
			IsBase = spr.IsBase;

			if (spr.Details != null)
			{
				// The source list is copied before iterating, so the loop is unaffected even if
				// spr is this same object.
				List<IRowInfo> TEMP = new List<IRowInfo>();
				TEMP.AddRange(spr.Details);

				Details = new List<IRowInfo>();
				foreach (IRowInfo ri in TEMP)
				{
					Details.Add(new RowInfo(ri));
				}
			}
			else
			{
				Details = null;
			}

			DetailsType = spr.DetailsType;

			Period =  (spr.Period == null) ? null : spr.Period.Copy();
			SelectedHeaderInfo = (spr.SelectedHeaderInfo == null) ? null : new RowInfo(spr.SelectedHeaderInfo);
			SelectedRowInfo = (spr.SelectedRowInfo == null) ? null : new RowInfo(spr.SelectedRowInfo);
			SelectedTableInfo = (spr.SelectedTableInfo == null) ? null : new RowInfo(spr.SelectedTableInfo);

			// The template is shared, not copied, as in the constructor.
			ReportTemplate = spr.ReportTemplate;

			//детерминированный элемент - чтобы избежать лишних вычислений
			prepared_SpravkaCodes = null;

			//детерминированный элемент - чтобы избежать лишних вычислений
			DetailsLoaded = null;
		}

		public override string ToString()
		{
			// With no template, or for a base period, only the period text is shown.
			if(ReportTemplate == null && Period != null)
				return Period.ToString();

			if(IsBase && Period != null)
				return Period.ToString();
			
			string retE = string.Empty;

			if (ReportTemplate != null)
			{
				// The report name is the first item of the template's report collection, so that
				// collection must not be empty.
				retE = retE + ReportTemplate.PRIVONEXCollection[0, true].Name + Environment.NewLine;
			}
			
			if (SelectedTableInfo != null)
			{
				// The table name comes from the cache when present, otherwise from the stored
				// brief text.
				if (prepared_SpravkaCodes != null)
				{
					retE = retE + prepared_SpravkaCodes.TableName + Environment.NewLine;
				}
				else
				{
					retE = retE + SelectedTableInfo.Brief + Environment.NewLine;
				}				
			}

			if (Period != null)
			{
				retE += Period.ToString();
			}
			
			return retE;
		}

		/// <summary>
		/// Установить данные в предустановленное значение
		/// Варианты - данные, которые в итоге передаются прямиком на сервер, наравне с запросом справок и позволяет
		/// не тратить время программиста на поиск проблемного места
		/// </summary>
		public SpravkaExPeriodPrepared GetPreparedPeriod()
		{
			if (prepared_SpravkaCodes != null)
				return prepared_SpravkaCodes;
			
			prepared_SpravkaCodes = new SpravkaExPeriodPrepared();

			prepared_SpravkaCodes.ReportCode = ReportTemplate.PRIVONEXCollection[0, true].ObjectTypeName;
			prepared_SpravkaCodes.ReportName = ReportTemplate.PRIVONEXCollection[0, true].Name;
			
			LORRANIA_REPORT_TABLE table =
					(LORRANIA_REPORT_TABLE)ReportTemplate.Manager.GetRow(SelectedTableInfo.ID, SelectedTableInfo.TypeName);
			prepared_SpravkaCodes.TableCode = table.DBCode;
			prepared_SpravkaCodes.TableName = table.Name;

			// The table's parent is expected to be a report piece; the cast throws otherwise.
			RALDEVIK_PIECE piece = (RALDEVIK_PIECE)table.ParentRow;
			prepared_SpravkaCodes.PieceCode = piece.Code;

			if (SelectedRowInfo != null)
			{
				LORRANIA_REPORT_TABLE_ROW selectedrow = table.LORRANIA_REPORT_TABLE_ROWCollection[SelectedRowInfo.ID];
				prepared_SpravkaCodes.RowCode = selectedrow.DBCode;
				prepared_SpravkaCodes.RowName = selectedrow.Name;
			}

			if (SelectedHeaderInfo != null)
			{
				LORRANIA_REPORT_TABLE_HEADER selectedheader = table.LORRANIA_REPORT_TABLE_HEADERCollection[SelectedHeaderInfo.ID];
				prepared_SpravkaCodes.HeaderCode = selectedheader.DBCode;
				prepared_SpravkaCodes.HeaderName = selectedheader.Name;
			}

			// Each detail pair is (name, code), looked up by ID in the selected table. The
			// DetailsType field of the result records whether the codes are rows or headers.
			prepared_SpravkaCodes.DetailsType = DetailsType;
			if (DetailsType == init_details.header)
			{
				prepared_SpravkaCodes.DetailCodes = new List<Tuple<string, string>>();

				foreach (IRowInfo row in Details)
				{
					LORRANIA_REPORT_TABLE_HEADER header = table.LORRANIA_REPORT_TABLE_HEADERCollection[row.ID];

					prepared_SpravkaCodes.DetailCodes.Add(new Tuple<string,string>(header.Name, header.DBCode));
				}
			}
			else if (DetailsType == init_details.row)
			{
				prepared_SpravkaCodes.DetailCodes = new List<Tuple<string, string>>();

				foreach (IRowInfo row in Details)
				{
					LORRANIA_REPORT_TABLE_ROW trow = table.LORRANIA_REPORT_TABLE_ROWCollection[row.ID];

					prepared_SpravkaCodes.DetailCodes.Add(new Tuple<string, string>(trow.Name, trow.DBCode));
				}
			}

			return prepared_SpravkaCodes;
		}

		/// <summary>
		/// Детерминированный набор, используемый для повторения операций над одним и тем же объектом (если число строк детерминированно только в рамках данного объекта)
		/// </summary>
		public List<IRow> DetailsLoaded = null;

		/// <summary>
		/// Загружает все субъекты
		/// </summary>
		public void LoadDetails()
		{
			// Any earlier loaded list is replaced; Details must not be null.
			DetailsLoaded = new List<IRow>();

			foreach(IRowInfo row in Details)
			{
				IRow  r = ReportTemplate.Manager.GetRow(row.ID, row.TypeName, true);
				DetailsLoaded.Add(r);
			}
		}
	}

	/// <summary>
	/// Данные для отправки на сервер
	/// </summary>
	public class SpravkaExPeriodPrepared
	{
		public string ReportCode = string.Empty;
		public string ReportName = string.Empty;
		public string PieceCode = string.Empty;
		public string TableCode = string.Empty;
		public string TableName = string.Empty;
		public string RowCode = string.Empty;
		public string RowName = string.Empty;
		public string HeaderCode = string.Empty;
		public string HeaderName = string.Empty;
		/// <summary>
		/// Stays null unless the details type is row or header.
		/// </summary>
		public List<Tuple<string, string>> DetailCodes = null;
		public init_details DetailsType = init_details.none;
	}
}
