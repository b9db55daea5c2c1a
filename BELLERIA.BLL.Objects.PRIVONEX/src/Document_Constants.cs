/*
 * Resolves a document part name to its localized caption, its default row-view columns and its
 * view name, and gives the localized caption of the document as a whole. Each lookup is a switch
 * on exact, case-sensitive strings that hands the call to a per-part constants class. PartCaption
 * and GetDefaultRowViewColumns accept the same twenty-one part keys. GetPartView maps six of those
 * parts to a view name, and those six names are exactly the keys GetViewColumns accepts, so a
 * caller chains GetPartView into GetViewColumns. An unmatched key yields null from every lookup,
 * and a null key does too, because a switch on a null string matches no case.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Resources;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
	/// <summary>
	/// Класс документа
	/// </summary>
	public static class Document_Constants
	{
		/// <summary>
		/// возвращает название части документа
		/// </summary>
		/// <param name="part">часть документа</param>
		/// <param name="culture">культура</param>
		public static string PartCaption(string part, CultureInfo culture)
		{
			// The keys are matched exactly and case-sensitively against part names, including the
			// spelling "IXRIFEN_RPORT_EXTRA_CELLS". A part added here must also be added to
			// GetDefaultRowViewColumns and GetPartView, or those will return null for it.
			switch (part)
			{
				case "PRIVONEX": return PRIVONEX_Constants.PRIVONEX_Caption(culture);
				case "RALDEVIK_HEADER_PREV": return RALDEVIK_HEADER_PREV_Constants.RALDEVIK_HEADER_PREV_Caption(culture);
				case "RALDEVIK_TABLE_DEPENDED": return RALDEVIK_TABLE_DEPENDED_Constants.RALDEVIK_TABLE_DEPENDED_Caption(culture);
				case "RALDEVIK_PIECE": return RALDEVIK_PIECE_Constants.RALDEVIK_PIECE_Caption(culture);
				case "LORRANIA_REPORT_TABLE": return LORRANIA_REPORT_TABLE_Constants.LORRANIA_REPORT_TABLE_Caption(culture);
				case "LORRANIA_REPORT_TABLE_ROW": return LORRANIA_REPORT_TABLE_ROW_Constants.LORRANIA_REPORT_TABLE_ROW_Caption(culture);
				case "PRIVONEX_MLOG": return PRIVONEX_MLOG_Constants.PRIVONEX_MLOG_Caption(culture);
				case "PRIVONEX_JRNL": return PRIVONEX_JRNL_Constants.PRIVONEX_JRNL_Caption(culture);
				case "LORRANIA_REPORT_TABLE_HEADER": return LORRANIA_REPORT_TABLE_HEADER_Constants.LORRANIA_REPORT_TABLE_HEADER_Caption(culture);
				case "RALDEVIK_CELL_COMMENT": return RALDEVIK_CELL_COMMENT_Constants.RALDEVIK_CELL_COMMENT_Caption(culture);
				case "PRIVONEX_HISTORY": return PRIVONEX_HISTORY_Constants.PRIVONEX_HISTORY_Caption(culture);
				case "PRIVONEX_DTABLES": return PRIVONEX_DTABLES_Constants.PRIVONEX_DTABLES_Caption(culture);
				case "RALDEVIK_TREEHEADER": return RALDEVIK_TREEHEADER_Constants.RALDEVIK_TREEHEADER_Caption(culture);
				case "IXRIFEN_RPORT_EXTRA_CELLS": return IXRIFEN_RPORT_EXTRA_CELLS_Constants.IXRIFEN_RPORT_EXTRA_CELLS_Caption(culture);
				case "RALDEVIK_TABLE_PREV": return RALDEVIK_TABLE_PREV_Constants.RALDEVIK_TABLE_PREV_Caption(culture);
				case "RALDEVIK_TREEROWS": return RALDEVIK_TREEROWS_Constants.RALDEVIK_TREEROWS_Caption(culture);
				case "RALDEVIK_ROW_PREV": return RALDEVIK_ROW_PREV_Constants.RALDEVIK_ROW_PREV_Caption(culture);
				case "PRIVONEX_DRAROLIO": return PRIVONEX_DRAROLIO_Constants.PRIVONEX_DRAROLIO_Caption(culture);
				case "PRIVONEX_REF": return PRIVONEX_REF_Constants.PRIVONEX_REF_Caption(culture);
				case "IXRIFEN_STATREPORT_MASK": return IXRIFEN_STATREPORT_MASK_Constants.IXRIFEN_STATREPORT_MASK_Caption(culture);
				case "PRIVONEX_APPROVER": return PRIVONEX_APPROVER_Constants.PRIVONEX_APPROVER_Caption(culture);
			}

			// Reached for any part name not listed above, including null or a spelling that
			// differs only in letter case. Callers get null rather than an exception and must
			// check for it.
			return null;
		}

		/// <summary>
		/// Процедура возвращает заголовок к документа
		/// </summary>
		public static string Caption(CultureInfo Culture)
		{
			// The lookup uses the "Caption" key in the Document resource set.
			// ResourceManager.GetString falls back through the parent cultures to the neutral
			// resources, and returns null only if no resource set has that key.
			ResourceManager resManager = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
			return resManager.GetString("Caption", Culture);
		}

		/// <summary>
		/// Возвращает список стадий документа
		/// </summary>
		/// <param name="Culture">Культура</param>
		public static Dictionary<Guid, string> GetStatusesList(CultureInfo Culture)
		{
			var statuses = new Dictionary<Guid, string>();
			ResourceManager resManager = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;

			return statuses;
		}

		/// <summary>
		/// Процедура возвращает колонки в представлении строк части документа по умолчанию
		/// </summary>
		/// <param name="part">часть документа</param>
		/// <param name="culture">культура</param>
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, CultureInfo culture)
		{
			// Uses the same part keys as PartCaption. Each per-part constants class builds its own
			// default column list for the given culture, and this method returns that list as it
			// receives it.
			switch (part)
			{
				case "PRIVONEX": return PRIVONEX_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_HEADER_PREV": return RALDEVIK_HEADER_PREV_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TABLE_DEPENDED": return RALDEVIK_TABLE_DEPENDED_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_PIECE": return RALDEVIK_PIECE_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE": return LORRANIA_REPORT_TABLE_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE_ROW": return LORRANIA_REPORT_TABLE_ROW_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_MLOG": return PRIVONEX_MLOG_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_JRNL": return PRIVONEX_JRNL_Constants.GetDefaultViewColumns(culture);
				case "LORRANIA_REPORT_TABLE_HEADER": return LORRANIA_REPORT_TABLE_HEADER_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_CELL_COMMENT": return RALDEVIK_CELL_COMMENT_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_HISTORY": return PRIVONEX_HISTORY_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_DTABLES": return PRIVONEX_DTABLES_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TREEHEADER": return RALDEVIK_TREEHEADER_Constants.GetDefaultViewColumns(culture);
				case "IXRIFEN_RPORT_EXTRA_CELLS": return IXRIFEN_RPORT_EXTRA_CELLS_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TABLE_PREV": return RALDEVIK_TABLE_PREV_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_TREEROWS": return RALDEVIK_TREEROWS_Constants.GetDefaultViewColumns(culture);
				case "RALDEVIK_ROW_PREV": return RALDEVIK_ROW_PREV_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_DRAROLIO": return PRIVONEX_DRAROLIO_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_REF": return PRIVONEX_REF_Constants.GetDefaultViewColumns(culture);
				case "IXRIFEN_STATREPORT_MASK": return IXRIFEN_STATREPORT_MASK_Constants.GetDefaultViewColumns(culture);
				case "PRIVONEX_APPROVER": return PRIVONEX_APPROVER_Constants.GetDefaultViewColumns(culture);
			}

			// An unknown or null part gives null, not an empty list, so callers must check before
			// they enumerate the result.
			return null;
		}

		/// <summary>
		/// Процедура возвращает колонки в представлении указанного вида
		/// </summary>
		/// <param name="view_name">имя представления</param>
		/// <param name="culture">культура</param>
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, CultureInfo culture)
		{
			// The keys are part names prefixed with "view". Only the six parts for which
			// GetPartView returns a name appear here. For example, GetPartView("RALDEVIK_PIECE")
			// gives "viewRALDEVIK_PIECE", which matches the case that calls
			// RALDEVIK_PIECE_Constants.GetViewColumns_viewRALDEVIK_PIECE.
			switch (view_name)
			{
				case "viewPRIVONEX": return PRIVONEX_Constants.GetViewColumns_viewPRIVONEX(culture);
				case "viewRALDEVIK_PIECE": return RALDEVIK_PIECE_Constants.GetViewColumns_viewRALDEVIK_PIECE(culture);
				case "viewLORRANIA_REPORT_TABLE": return LORRANIA_REPORT_TABLE_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE(culture);
				case "viewLORRANIA_REPORT_TABLE_ROW": return LORRANIA_REPORT_TABLE_ROW_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE_ROW(culture);
				case "viewLORRANIA_REPORT_TABLE_HEADER": return LORRANIA_REPORT_TABLE_HEADER_Constants.GetViewColumns_viewLORRANIA_REPORT_TABLE_HEADER(culture);
				case "viewPRIVONEX_HISTORY": return PRIVONEX_HISTORY_Constants.GetViewColumns_viewPRIVONEX_HISTORY(culture);
			}

			// A part name passed here instead of a view name, such as "PRIVONEX" rather than
			// "viewPRIVONEX", falls through to null.
			return null;
		}

		/// <summary>
		/// Процедура возвращает имя представления части документа
		/// </summary>
		/// <param name="part">часть документа</param>
		public static string GetPartView(string part)
		{
			// Parts that return null here still have captions and default row columns, but they
			// have no named view, so GetViewColumns cannot be used for them. For example,
			// "PRIVONEX_MLOG" gives null here, and callers must fall back to
			// GetDefaultRowViewColumns for that part.
			switch (part)
			{
				case "PRIVONEX": return "viewPRIVONEX";
				case "RALDEVIK_HEADER_PREV": return null;
				case "RALDEVIK_TABLE_DEPENDED": return null;
				case "RALDEVIK_PIECE": return "viewRALDEVIK_PIECE";
				case "LORRANIA_REPORT_TABLE": return "viewLORRANIA_REPORT_TABLE";
				case "LORRANIA_REPORT_TABLE_ROW": return "viewLORRANIA_REPORT_TABLE_ROW";
				case "PRIVONEX_MLOG": return null;
				case "PRIVONEX_JRNL": return null;
				case "LORRANIA_REPORT_TABLE_HEADER": return "viewLORRANIA_REPORT_TABLE_HEADER";
				case "RALDEVIK_CELL_COMMENT": return null;
				case "PRIVONEX_HISTORY": return "viewPRIVONEX_HISTORY";
				case "PRIVONEX_DTABLES": return null;
				case "RALDEVIK_TREEHEADER": return null;
				case "IXRIFEN_RPORT_EXTRA_CELLS": return null;
				case "RALDEVIK_TABLE_PREV": return null;
				case "RALDEVIK_TREEROWS": return null;
				case "RALDEVIK_ROW_PREV": return null;
				case "PRIVONEX_DRAROLIO": return null;
				case "PRIVONEX_REF": return null;
				case "IXRIFEN_STATREPORT_MASK": return null;
				case "PRIVONEX_APPROVER": return null;
			}

			// An unknown part also gives null, so a caller sees no difference between a misspelled
			// part and a known part that has no view.
			return null;
		}

		/// <summary>
		/// Процедура возвращает имя представления записей документа
		/// </summary>
		public static string GetDocumentView()
		{
			// The document as a whole uses the same view as its "PRIVONEX" part, so the name must
			// match GetPartView and the matching case in GetViewColumns.
			return "viewPRIVONEX";
		}


           }
}
