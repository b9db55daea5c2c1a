using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Data;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;

using System.Linq;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
    public static class RALDEVIK_PIECE_Constants { 
    
        public const string RALDEVIK_PIECE_TypeName = "RALDEVIK_PIECE";

		public const string Sequence = "Sequence";
		public const string Sequence_Filter = "Sequence";

		public const string Name = "Name";
		public const string Name_Filter = "Name";

		public const string Code = "Code";
		public const string Code_Filter = "Code";

		public const string Note = "Note";
		public const string Note_Filter = "Note";

		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";

		public const string ExcelSheet = "ExcelSheet";
		public const string ExcelSheet_Filter = "ExcelSheet";

		public const string JSystemSettings = "JSystemSettings";
		public const string JSystemSettings_Filter = "JSystemSettings";
		
		
		public static string RALDEVIK_PIECE_Caption(System.Globalization.CultureInfo Culture)
        {
            global::System.Resources.ResourceManager rm = Resources.Document.ResourceManager;
            return rm.GetString("Caption", Culture);
        }

        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn newColumn = null;

            List<IFDJournalParameterColumn> list = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            global::System.Resources.ResourceManager rm = Resources.RALDEVIK_PIECE.ResourceManager;

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Sequence,
               rm.GetString(RALDEVIK_PIECE_Constants.Sequence, culture), ColumnSortType.AsNumeric,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.Int64,
               typeof(BELLERIA.BLL.Fields.FieldInt));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Name,
               rm.GetString(RALDEVIK_PIECE_Constants.Name, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Code,
               rm.GetString(RALDEVIK_PIECE_Constants.Code, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Note,
               rm.GetString(RALDEVIK_PIECE_Constants.Note, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldMemo));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.IsActive,
               rm.GetString(RALDEVIK_PIECE_Constants.IsActive, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldEnum));
			 newColumn.CustomAttributeSet("EnumName", "Boolean");
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.ExcelSheet,
               rm.GetString(RALDEVIK_PIECE_Constants.ExcelSheet, culture), ColumnSortType.AsNumeric,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.Int64,
               typeof(BELLERIA.BLL.Fields.FieldInt));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.JSystemSettings,
               rm.GetString(RALDEVIK_PIECE_Constants.JSystemSettings, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldMemo));
			list.Add(newColumn);

			
			return list;
        }
        
		public static List<IFDJournalParameterColumn> GetViewColumns_viewRALDEVIK_PIECE(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn newColumn = null;

            List<IFDJournalParameterColumn> list = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            global::System.Resources.ResourceManager rm = Resources.viewRALDEVIK_PIECE.ResourceManager;

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.IsActive,
               rm.GetString(RALDEVIK_PIECE_Constants.IsActive, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldEnum));
			 newColumn.CustomAttributeSet("EnumName", "Boolean");
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Name,
               rm.GetString(RALDEVIK_PIECE_Constants.Name, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Code,
               rm.GetString(RALDEVIK_PIECE_Constants.Code, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldString));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Note,
               rm.GetString(RALDEVIK_PIECE_Constants.Note, culture), ColumnSortType.AsString,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.String,
               typeof(BELLERIA.BLL.Fields.FieldMemo));
			list.Add(newColumn);

			newColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn(RALDEVIK_PIECE_Constants.Sequence,
               rm.GetString(RALDEVIK_PIECE_Constants.Sequence, culture), ColumnSortType.AsNumeric,
               BELLERIA.Common.Configuration.GetClientLanguagesSettings, false, true,
               DbType.Int64,
               typeof(BELLERIA.BLL.Fields.FieldInt));
			list.Add(newColumn);

			
			return list;
        }
        
    }

	public class RALDEVIK_PIECECollection: BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {

		bool registered = false;

        public RALDEVIK_PIECECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, document, parentRow)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
            : base(name, row, parentRow)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, document, parentRow, template)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
            : base(name, row, parentRow, template)
		{
			initRowCollection();
        }

        public RALDEVIK_PIECECollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
        }
        
        private void initRowCollection()
        {
			registerRowCollection();
        }

		private void registerRowCollection()
        {
            if (registered)
                return;

            if (document is BELLERIA.BLL.Document.IObjectSubscriber)
            {
                ((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection(this);
            }

            registered = true;
        }


        public override int Version { get { return 1; } }

        protected override string getTypeNameCaption() { return BELLERIA.Common.SystemUtils.StringFromBase64String("0KDQsNC30LTQtdC7INC+0YLRh9GR0YLQsA=="); }

        /// <summary>
        /// Удаление строки
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public override bool Remove(BELLERIA.BLL.Document.IRow row)
        {
            if (virtual_) return false;
            if (document == null || document.ReadOnly) return false; 
            //Если строка новая, освобождаем присвоеыне номера
            if (row.IsNew)
            {
                long rowNumberValue = 0;
                if (Int64.TryParse(((RALDEVIK_PIECE)row).FIELD_Sequence.FieldValue.ToString(), out rowNumberValue))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("eef12799-5f70-47c5-a5fd-09491c11f0a5"), rowNumberValue);
                }
            }
            return base.Remove(row);
        }

        #region IRowCollection Members

        BELLERIA.BLL.Document.IRow IRowCollection.NewRow()
        {
            return NewRow();
        }

        BELLERIA.BLL.Document.IRow IRowCollection.NewRow(Guid rowID)
        {
            return NewRow(rowID);
        }

        /// <summary>
        /// Добавляет новую строку в рапорт
        /// </summary>
        /// <returns></returns>
        public RALDEVIK_PIECE NewRow()
        {
            if (isTemplate_) return null; 
            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Добавляет новую строку с указанным индентификатором в рапорт
        /// </summary>
        /// <param name="rowID"></param>
        /// <returns></returns>
        public RALDEVIK_PIECE NewRow(Guid rowID)
        {
            if (isTemplate_) return null; 
			if (virtual_) return null;
            if (document == null) return null;
            if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
            {
                return null;
            }
			bool send_events = true;
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
				send_events = false;
            }			
            RALDEVIK_PIECE newRow = new RALDEVIK_PIECE(this, base.ParentRow, rowID);

            if (send_events)
            {

                BELLERIA.BLL.Document.Events.RowCancelArgs args = new RowCancelArgs(newRow);
                Rise_OnBeforeNewRow(this, args);
                if (args.Cancel)
                {
                    Rise_OnInformation(this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.warning));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }
            }

            newRow.IsNew = true;
            Add(newRow);
			
			if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
			{
				newRow.FIELD_Sequence.Value = (Int32)document.Manager.NumeratorGetNewNumber(newRow, new Guid("eef12799-5f70-47c5-a5fd-09491c11f0a5"), "%P");
			} 

            if (send_events)
            {
                Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new BELLERIA.BLL.Document.Events.RowArgs(newRow));
            }
            return newRow;
        }
        
        public override BELLERIA.BLL.Document.IRow getTemplateRow
        {
            get
            {
                RALDEVIK_PIECE newRow = new RALDEVIK_PIECE(this, base.ParentRow, ParentTreeRow);
                return newRow;
            }
        }        
        #endregion
        
        
        /// <summary>
        /// Возвращает строку рапорта по уникальному идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public new RALDEVIK_PIECE this[Guid id]
        {
            get
            {
                if (isTemplate_) return null; 
                return (RALDEVIK_PIECE)base[id];
            }
        }

        /// <summary>
        /// Возвращает строку рапорта по уникальному идентификатору
        /// </summary>
        /// <param name="id"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public new RALDEVIK_PIECE this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null; 
                return (RALDEVIK_PIECE)base[id, unfiltered];
            }
        }

        /// <summary>
        /// Возвращает строку рапорта по индексу строки
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public new RALDEVIK_PIECE this[int index]
        {
            get
            {
                if (isTemplate_) return null; 
                return (RALDEVIK_PIECE)base[index];
            }
        }

        /// <summary>
        /// Возвращает строку рапорта по индексу строки
        /// </summary>
        /// <param name="index"></param>
        /// <param name="unfiltered"></param>
        /// <returns></returns>
        public new RALDEVIK_PIECE this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null; 
                return (RALDEVIK_PIECE)base[index, unfiltered];
            }
        }

        /// <summary>
        /// Возвращает строку рапорта по ключу
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public new RALDEVIK_PIECE this[string key]
        {
            get
            {
                if (isTemplate_) return null; 
                return (RALDEVIK_PIECE)base[key];
            }
        }

        /// <summary>
        /// Разрешить добавление строк, по умолчанию TRUE
        /// </summary>
        public override bool AllowMultiRows
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Разрешить добавление дочерних строк
        /// </summary>
        public override bool AllowChildRows
        {
            get
            {
                return false;
            }
        }

        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            //Если это новая строка, необходимо освобожить присвоеёный номер
            if (row.IsNew)
            {
                long rowNumberValue = 0;
                if (Int64.TryParse(((RALDEVIK_PIECE)row).FIELD_Sequence.FieldValue.ToString(), out rowNumberValue))
                {
                    Document.Manager.NumeratorReleaseNumber(row, new Guid("eef12799-5f70-47c5-a5fd-09491c11f0a5"), rowNumberValue);
                }
            }

            return true;
        }

        public IQueryable<RALDEVIK_PIECE> RowsQueryable
        {
            get
            {
                var list = this.Rows.Cast<RALDEVIK_PIECE>().AsQueryable();
                return list;
            }
        }
        }

}
