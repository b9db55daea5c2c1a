using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using System;
using System.ComponentModel;
using System.Linq;

namespace BELLERIA.BLL.Objects.PRIVONEX
{
#pragma warning disable 1591
	/// <summary>
	/// Journal row type for the PRIVONEX document; the type and document names assigned in every
	/// constructor must match PRIVONEX_JRNL_Constants and the template key used in initRow.
	/// </summary>
	public class PRIVONEX_JRNL : Row, IRow, IRowEvents
    {
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IRowCollection parent, IRow parentRow, System.Guid IDnew) : base(parent, parentRow)
        {
            // Manual hooks run around all setup in every constructor, so code placed there sees
            // the row before and after its type names and fields are set.
            BeforeConstructor_ManualCode();
            typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            // Only this constructor marks the row as new and sets an ID; the other constructors
            // are for existing, template or copied rows.
            isNew = true;
            initRow(parent, parentRow);
            // The onload flag is raised around the ID assignment so the write counts as loading
            // rather than an edit.
            onload = true;
            FieldByName("ID").FieldValue = IDnew;
            onload = false;
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }
        /// <summary>
        /// Строка основного журнала
        /// </summary>
        public PRIVONEX_JRNL(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
			BeforeConstructor_ManualCode();
			typeName_ = "PRIVONEX_JRNL";
			documentTypeName_ = "PRIVONEX";
            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
        }



        /// <summary>
        /// Строка шаблона
        /// </summary>
		protected IRow rowtemplate;
		/// <summary>
		/// Обработчик события, вызывается после создания строки
		/// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // The row is marked as a journal row before any field access, so later field lookups
            // follow journal row rules.
            rowDataType_ = RowDataType.Journal;
            // The caption is kept as Base64 and decoded here; the same string is the collection
            // caption.
            current_caption_ = SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys=");
            // Template rows and rows without a document skip the template lookup, leaving
            // rowtemplate null.
            if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("PRIVONEX_JRNL");

            // Journal rows take no ParentRowID field; it is removed before the tree parent field
            // is filled.
            fieldRemove("ParentRowID");


            onload = true;
            summary_template_ = "";
            if (parent != null && !isTemplate_)
            {

            }

            // The tree parent field is optional; when it exists a missing tree parent is stored as
            // Guid.Empty, never null.
            if (FieldByName("ParentTreeRowID") != null)
            {
                FieldByName("ParentTreeRowID").FieldValue = (ParentTreeRow == null ? System.Guid.Empty : ParentTreeRow.ID);
            }

            // Only documents that implement IObjectSubscriber receive the row subscription.
            if (Document is IObjectSubscriber)
            {
                ((IObjectSubscriber)Document).SubScribe_Row(this);
            }

            // onload stays true for the whole setup, so the field writes above count as loading,
            // not as edits.
            onload = false;
        }

		/// <summary>
		/// Сохранить строку
		/// </summary>
        public override Boolean Save(Boolean recursive)
        {
            // Template rows skip the base save but still run both manual hooks and report success.
            Boolean result = true;
			BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save(recursive);
            }
			AfterSave_ManualCode(recursive);
            return result;
        }
        /// <summary>
        /// Сохранить строку
        /// </summary>
        public override Boolean Save()
        {
            Boolean result = true;
			BeforeSave_ManualCode();
            if (!isTemplate_)
            {
                result = base.Save();
            }
			// The parameterless save passes false to the after-save hook, matching a non-recursive
			// save.
			AfterSave_ManualCode(false);
            return result;
        }

        /// <summary>
        /// Подчиненная строке коллекция строк
        /// </summary>
        public override IRowCollection PieceByKey(String Key)
        {
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;

            // This row type has no child collections, so every key returns null.
            switch (Key)
            {
                default:
                    return null;
            }
        }


        String IRow.Summary { get { return Summary; } }
        /// <summary>
        /// Информация о строке в виде строки
        /// </summary>
        public override String Summary
        {
            get
            {
                // Template rows use the type name as their summary.
                if (isTemplate_) return TypeName;

                String summary = String.Empty;

                // A template summary is tried first and used only if it yields non-blank text.
                if (!String.IsNullOrWhiteSpace(summary_template_)) // Условная строка
                {
                    summary = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(summary))
                    {
                        return summary;
                    }
                }

                // The concatenation always gives an empty string, so control always reaches the
                // Name field fallback.
                summary = String.Empty
                    + String.Empty
                    ;

                if (String.IsNullOrWhiteSpace(summary))
                {
                    // The fallback reads a field called Name only when the row has fields; if it
                    // is absent or null the summary stays empty.
                    if (FieldKeys.Count > 0)
                    {
                        BELLERIA.BLL.Document.IField f = FieldByName("Name");
                        if (f != null && f.FieldValue != null)
                        {
                            summary = f.FieldValue.ToString();
                        }
                        else
                        {

                        }
                    }
                }

                // The manual hook gets the last word and may replace the summary, even an empty
                // one.
                summary = GetSummary_ManualCode(summary);

                return summary;
            }
        }

		/// <summary>
		/// Копия строки без сохранения
		/// </summary>
        public override IRow Copy()
        {
            // The copy shares manager, document, collection and parents with the source but is
            // built as a non-template row without an ID of its own; CopyTo then brings over the
            // values.
            IRow result = new PRIVONEX_JRNL(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((PRIVONEX_JRNL)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
            return result;
        }
		/// <summary>
		/// Копировать строку в строку с удалением текущих значений в строке назначения
		/// </summary>
		override public void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}
		/// <summary>
		/// Заполнить обратные поля строки, ссылающиеся на строки других документов
		/// </summary>
		protected override void loadFieldsBack()
		{
			base.loadFieldsBack();
			
		}
		/// <summary>
		/// Заполнить обратные коллекции строк, ссылающиеся на строки других документов
		/// </summary>
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
			
		}

		/// <summary>
		/// Содержит ли строка мультиязыковые данные
		/// </summary>
		public override bool IsHaveMultilanguageData { get { return false; } }
		/// <summary>
		/// Можно ли вести по строке логирование
		/// </summary>
		public override bool IsLoggable { get { return false; } }

		/// <summary>
		/// Инициализация внутренней информации строки при копии
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}


		// блок ручного кода

		/// <summary>
		/// Ручной код до конструктора строки
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}
		/// <summary>
		/// Ручной код после конструктора строки
		/// </summary>
		protected void AfterConstructor_ManualCode()
		{
		}

		/// <summary>
		/// Информация о строке в виде строки
		/// </summary>
		protected String GetSummary_ManualCode(String result)
		{
			return result;
		}

		/// <summary>
		/// Сохранить строку
		/// </summary>
		protected void BeforeSave_ManualCode()
		{
		}

		/// <summary>
		/// Сохранить строку
		/// </summary>
		protected void AfterSave_ManualCode(Boolean result)
		{
		}
    }

	/// <summary>
	/// Константы документа - строка основного журнала.
	/// </summary>
	public static class PRIVONEX_JRNL_Constants
	{
		/// <summary>
		/// Тип строки основного журнала.
		/// </summary>
		public const string PRIVONEX_JRNL_TypeName = "PRIVONEX_JRNL";
#pragma warning restore 1591
		///<exclude/>
		public static string PRIVONEX_JRNL_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager documentStrings = BELLERIA.BLL.Objects.PRIVONEX.Resources.Document.ResourceManager;
			return documentStrings.GetString("Caption", Culture);
		}
		///<exclude/>
		public static System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			BELLERIA.BLL.IFDJournalParameterColumn _foundcolumn = null;
			System.Collections.Generic.List<BELLERIA.BLL.IFDJournalParameterColumn> result = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rows_res = BELLERIA.BLL.Objects.PRIVONEX.Resources.PRIVONEX_JRNL.ResourceManager;

			return result;
		}
	}

	/// <summary>
	/// Коллекция строк справочника PRIVONEX_JRNL.
	/// </summary>
	public class PRIVONEX_JRNLCollection : RowCollection, IRowCollection
	{
		private bool registered = false;
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_JRNL.
		/// </summary>
		public PRIVONEX_JRNLCollection(string name, Document document, IRow parentRow) : base(name, document, parentRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_JRNL.
		/// </summary>
		public PRIVONEX_JRNLCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_JRNL.
		/// </summary>
		public PRIVONEX_JRNLCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow) { initRowCollection(); }
		/// <summary>
		/// Коллекция строк справочника PRIVONEX_JRNL.
		/// </summary>
		public PRIVONEX_JRNLCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow) { initRowCollection(); }

		///<exclude/>
		public PRIVONEX_JRNLCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_JRNLCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_JRNLCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template) { initRowCollection(); }
		///<exclude/>
		public PRIVONEX_JRNLCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template) { initRowCollection(); }

		private void initRowCollection()
		{
			// Journal collections are always virtual, so NewRow returns null and Remove returns
			// false for every instance; rows come only from other paths.
			virtual_ = true;
			registerRowCollection();
		}

		private void registerRowCollection()
		{
			// Every constructor calls initRowCollection, and this flag makes the subscription
			// happen only once per instance.
			if (registered) return;

			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered = true;
		}

		/// <exclude/>
		public override int Version
		{
			get { return 1; }
		}

		/// <exclude/>
		protected override string getTypeNameCaption()
		{
			// Same encoded caption as the journal row, so collection and row show the same name.
			return SystemUtils.StringFromBase64String("0K3QutC30LXQvNC/0LvRj9GA0Ys=");
		}

		/// <summary>
		/// Удалить строку
		/// </summary>
		override public bool Remove(IRow row)
		{
			// Because initRowCollection always sets virtual_, this check makes Remove always
			// return false.
			if (virtual_) return false;
			if (document == null || document.ReadOnly) return false;

			if (row.IsNew)
			{
			}

			return base.Remove(row);
		}
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Новая строка журнала
		/// </summary>
		public PRIVONEX_JRNL NewRow()
		{
			if (isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}
		/// <summary>
		/// Новая строка журнала
		/// </summary>
		public PRIVONEX_JRNL NewRow(System.Guid rowID)
		{
			if (isTemplate_) return null;
			// Because virtual_ is always set, this overload always returns null and the code below
			// does not run for journal collections.
			if (virtual_) return null;
			if (document == null) return null;
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
			}

			Boolean itsGoodInternalEnrtyPoint = true;
			// While loading the before and after new-row events are skipped, so subscribers
			// never see rows rebuilt from storage.
			if (document.DocumentStateMode == DocumentStateModeResult.loading)
			{
				itsGoodInternalEnrtyPoint = false;
			}

			PRIVONEX_JRNL result = new PRIVONEX_JRNL(this, base.ParentRow, rowID);

			if (itsGoodInternalEnrtyPoint)
			{
				// Subscribers can veto creation through Cancel; the row is already built but not
				// yet added, so disposing it leaves the collection unchanged.
				BELLERIA.BLL.Document.Events.RowCancelArgs e = new BELLERIA.BLL.Document.Events.RowCancelArgs(result);
				Rise_OnBeforeNewRow(this, e);
				if (e.Cancel)
				{
					base.Rise_OnInformation(this, new InfoEventArg(e.Reason, InfoEventArg.InfoEventType.warning));
					result.Dispose();
					result = null;
					return null;
				}
			}

			result.IsNew = true;
			Add(result);
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
			if (itsGoodInternalEnrtyPoint)
			{
				Rise_OnNewRow(this, new BELLERIA.BLL.Document.Events.RowArgs(result));
				result.Rise_OnNewRow(result, new BELLERIA.BLL.Document.Events.RowArgs(result));
			}
			return result;
		}

		/// <summary>
		/// Запись шаблона построчного типа
		/// </summary>
		override public IRow getTemplateRow
		{
			get
			{
				// Each read creates a new unattached template row; callers should not expect the
				// same instance twice.
				PRIVONEX_JRNL t = new PRIVONEX_JRNL(this, base.ParentRow, base.ParentTreeRow);
				return t;
			}
		}

		/// <summary>
		/// Строка журнала по идентификатору
		/// </summary>
		public PRIVONEX_JRNL this[System.Guid id]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_JRNL)base[id];
			}
		}
		/// <summary>
		/// Строка журнала по идентификатору без учета фильтра
		/// </summary>
		public PRIVONEX_JRNL this[System.Guid id, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_JRNL)base[id, unfiltered];
			}
		}

		/// <summary>
		/// Строка журнала по индексу (в порядке создания строк)
		/// </summary>
		public PRIVONEX_JRNL this[int index]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_JRNL)base[index];
			}
		}
		/// <summary>
		/// Строка журнала по индексу (в порядке создания строк) без учета фильтра
		/// </summary>
		public PRIVONEX_JRNL this[int index, bool unfiltered]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_JRNL)base[index, unfiltered];
			}
		}

		/// <summary>
		/// Строка журнала по ключу (в порядке создания строк)
		/// </summary>
		public PRIVONEX_JRNL this[string key]
		{
			get
			{
				if (isTemplate_) return null;
				return (PRIVONEX_JRNL)base[key];
			}
		}

		/// <summary>
		/// Можно ли добавлять/удалять строки в коллекцию
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }
		/// <summary>
		/// Можно ли добавлять/удалять дочерние строки в строки коллекции
		/// </summary>
		public override bool AllowChildRows { get { return false; } }
		/// <summary>
		/// Освобождаются ли ресурсы каждой строки коллекции при вызове dispose
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		/// <summary>
		/// Доступ ко всем строкам как к единой последовательности. Области видимости будут перенесены
		/// </summary>
		public System.Linq.IQueryable<PRIVONEX_JRNL> RowsQueryable
		{
			get
			{
				// Cast throws if any stored row is not a PRIVONEX_JRNL; the query runs in memory
				// over the current rows.
				return base.Rows.Cast<PRIVONEX_JRNL>().AsQueryable();
			}
		}
	}
}
