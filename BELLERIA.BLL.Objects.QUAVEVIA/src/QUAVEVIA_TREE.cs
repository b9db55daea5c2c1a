using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Xml.Serialization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects.QUAVEVIA.Resources;
using BELLERIA.BLL.Common;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.QUAVEVIA
{
	/// <summary>
	/// Tree row of the QUAVEVIA document; it holds a reference to a medical organisation document
	/// and can own a collection of child tree rows.
	/// </summary>
	public class QUAVEVIA_TREE : Row, IRow, IRowEvents
	{
		protected IRow rowtemplate;

		#region Document names...
		/// <summary>
		/// DocumentGate Reference Field Name
		/// </summary>
		public const string F_N_DRAROLIORef = "DRAROLIORef";

		/// <summary>
		/// Key of row type QUAVEVIA_TREE
		/// </summary>
		public const string QUAVEVIA_TREEKey = "QUAVEVIA_TREE";

		/// <summary>
		/// Caption of row type QUAVEVIA_TREE
		/// </summary>
		public const string QUAVEVIA_TREECaption = "QUAVEVIA_TREE";

		#endregion

		#region Fields...

		/// <summary>
		/// Filled in initRow, or by loadFieldsBack when the row is restored, so FIELD_DRAROLIORef is
		/// null until one of them has run.
		/// </summary>
		private GalbeTec DRAROLIORef_ = null;

		/// <summary>
		/// Field 
		/// </summary>
		public GalbeTec FIELD_DRAROLIORef
		{
			get
			{
				return this.DRAROLIORef_;
			}
		}

		/// <summary>
		/// Field 
		/// </summary>
		public string DRAROLIORef_Summary
		{
			get
			{
				// An empty ViewValue shows as an empty string, never null, so Summary can join it
				// without a check.
				return FIELD_DRAROLIORef.ViewValue == null ? string.Empty : FIELD_DRAROLIORef.ViewValue.ToString();

			}
		}

		/// <summary>
		/// DocumentGate Reference Field 
		/// </summary>
		public IDocument DRAROLIORef
		{
			get
			{
				return this.DRAROLIORef_.Value;
			}
			set
			{
				this.DRAROLIORef_.Value = value;
			}
		}

		#endregion


		#region Pieces...
		private QUAVEVIA_TREECollection QUAVEVIA_TREECollection_ = null;

		/// <summary>
		/// Дочерние строки дерева
		/// </summary>
		public QUAVEVIA_TREECollection QUAVEVIA_TREECollection
		{
			get
			{
				return this.QUAVEVIA_TREECollection_;
			}
		}

		#endregion

		#region Constructors...
		public QUAVEVIA_TREE(IRowCollection parent, IRow parentRow, IRow parentTreeRow, Guid IDnew)
			: base(parent, parentRow, parentTreeRow)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			// Type and document names are set after the base constructor and before initRow, so
			// initRow and the subscriber see the final names.
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			isNew = true;
			// initRow sets onload itself and clears it when done, so onload is set again here to
			// cover the ID write.
			initRow(parent, parentRow);
			onload = true;

			// Установка идентификатора строки в поле ID
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
		// Ручной код после создания экземпляра строки
		AfterConstructor_ManualCode();
			
		}

		/// <summary>
		/// Unlike the constructors that take no ID, the two with IDnew mark the row as new and give
		/// it the ID they are passed.
		/// </summary>
		public QUAVEVIA_TREE(IRowCollection parent, IRow parentRow, Guid IDnew)
			: base(parent, parentRow)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			isNew = true;
			initRow(parent, parentRow);
			onload = true;

			// Установка идентификатора строки в поле ID
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false;
		// Ручной код после создания экземпляра строки
		AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IRowCollection parent, IRow parentRow)
			: base(parent, parentRow)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
			: base(parent, parentRow, parentTreeRow)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IDocument document, IRowCollection parent, IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
			
		}

		public QUAVEVIA_TREE(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
			: base(manager, document, parent, parentRow, template, typeName)
		{
			// Ручной код до создания экземпляра строки
			BeforeConstructor_ManualCode();
			typeName_ = "QUAVEVIA_TREE";
			this.documentTypeName_ = "QUAVEVIA";
			initRow(parent, parentRow);
			// Ручной код после создания экземпляра строки
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The row type is HEADER_FIELDS, and ParentRowID is removed from the field set, so the
		/// parent link is carried only by ParentTreeRowID.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			this.rowDataType_ = RowDataType.Tree;
			current_caption_ = SystemUtils.StringFromBase64String(@"0KHRgtGA0YPQutGC0YPRgNCwINC80LXQtNC40YbQuNC90YHQutC40YUg0L7RgNCz0LDQvdC40LfQsNGG0LjQuQ==");
			// Templates don't fetch a template for themselves, so a template never points back to
			// a template.
			if (document_ != null && !isTemplate_)
				this.rowtemplate = Document.GetRowTemplate(QUAVEVIA_TREE.QUAVEVIA_TREEKey);
			fieldRemove("ParentRowID");

			onload = true;
			// Инициализация строки...
			summary_template_ = @"";
			// The reference field is built for the QUAVEVIA document type with an empty Guid, so it
			// starts with no target.
			DRAROLIORef_ = new GalbeTec(QUAVEVIA_TREE.F_N_DRAROLIORef, new object[] {
				QUAVEVIA.QUAVEVIAKey,
				this,
				Guid.Empty});
			this.DRAROLIORef_.CodeName = "DocumentReference";
			// AllowDBNull is false, so the organisation reference is a required field.
			this.DRAROLIORef_.AllowDBNull = false;DRAROLIORef_.Caption = SystemUtils.StringFromBase64String(@"0JzQtdC00LjRhtC40L3RgdC60LDRjyDQvtGA0LPQsNC90LjQt9Cw0YbQuNGP");
			this.DRAROLIORef_.ParentRow = this;
			this.fieldAdd(QUAVEVIA_TREE.F_N_DRAROLIORef, DRAROLIORef_);

			// Инициализация коллекций
			if ((parent != null) && (!isTemplate_))
			{
				QUAVEVIA_TREECollection_ = new QUAVEVIA_TREECollection(QUAVEVIA_TREE.QUAVEVIA_TREEKey, (Document)parent.Document, this.ParentRow, this);
				this.PieceCollectionAdd(QUAVEVIA_TREE.QUAVEVIA_TREEKey, QUAVEVIA_TREECollection_);
			}
			if ((this.FieldByName("ParentTreeRowID") != null))
			{
				// A root row stores Guid.Empty as its parent tree ID.
				this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null) ? Guid.Empty : this.ParentTreeRow.ID;
			}

			// The row is handed to the subscriber while onload is still true.
			if (this.Document is IObjectSubscriber)
			{

				((IObjectSubscriber)this.Document).SubScribe_Row(this);

			}
			onload = false;
		}
		#endregion
		#region Methods...
		/// <summary>
		/// Сохранение строки в базу данных...
		/// </summary>
		public override bool Save(bool recursive)
		{
			// A template skips the base save but still runs both manual hooks, and then reports
			// success.
			bool result = true;
			this.BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			this.AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Сохранение строки в базу данных...
		/// 
		/// <para>Коллекции не сохраняются!!!</para>
		/// </summary>
		public override bool Save()
		{
			bool result = true;
			this.BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				// This overload doesn't save the child collections, and passes false to
				// AfterSave_ManualCode.
				result = base.Save();
			}
			this.AfterSave_ManualCode(false);
			return result;
		}
		public override IRowCollection PieceByKey(string Key)
		{
			// Templates have no child collection, so every key gives null here.
			if (this.isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key) == true)
				return null;
			switch (Key)
			{
				case QUAVEVIA_TREE.QUAVEVIA_TREEKey:
					{
						return QUAVEVIA_TREECollection_;
					}

				default:
					return null;
			}
		}

		string IRow.Summary
		{
			get { return this.Summary; }
		}

		public override string Summary
		{
			get
			{
				// A template always shows its type name.
				if (this.isTemplate_)
					return this.TypeName;

				string result = string.Empty;
				// Пробегаемся если есть шаблон вычисления поля для вывода	
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					// A non-empty template result wins; a blank result falls through to the
					// field-based text.
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result)) // Если есть результат возвращаем подсчитанное
						return result;
				}

				// Дополняем поля строки

				result = string.Empty +



					(this.FIELD_DRAROLIORef.IsEmpty ? string.Empty : DRAROLIORef_Summary + " ") +

					string.Empty;


				// Fallback order: the Name field value if that field exists, otherwise the
				// reference text.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						var namefield = this.FieldByName("Name");
						if (namefield != null && namefield.FieldValue != null)
						{
							result = namefield.FieldValue.ToString();
						}
						else
						{
							if (DRAROLIORef_Summary != null)
								if (DRAROLIORef_Summary.Length < 0x200)
									result = DRAROLIORef_Summary;
								else
									result = DRAROLIORef_Summary.Substring(0, 0x1FF);
						}
					}
				}
				// Ручной код
				result = GetSummary_ManualCode(result);				return result;
			}
		}

		public override IRow Copy()
		{
			// The copy gets the same manager, document, parent collection and parents, and is
			// built as a non-template.
			IRow rowResult = new QUAVEVIA_TREE(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((QUAVEVIA_TREE)rowResult).isCopy_ = true;
			CopyTo(rowResult);
			return rowResult;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// Rebinds the typed reference from the stored field collection, so the property and
			// the collection hold the same instance.
			DRAROLIORef_ = (GalbeTec)fieldcollection[F_N_DRAROLIORef];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			// Rebinds the child collection from the piece map under QUAVEVIA_TREEKey.
			QUAVEVIA_TREECollection_ = (QUAVEVIA_TREECollection)this.PieceCollection_[QUAVEVIA_TREE.QUAVEVIA_TREEKey];
			base.loadCollectionBack();
		}

		public override bool IsHaveMultilanguageData
		{
			get
			{return false;
			}
		}
		public override bool IsLoggable
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// Передает копии строки коллекцию дочерних строк этой строки.
		/// </summary>
		protected override void setCollectionInCopy(Row row_in)
		{
			(row_in as QUAVEVIA_TREE).QUAVEVIA_TREECollection_ = this.QUAVEVIA_TREECollection_;
			base.setCollectionInCopy(row_in);
		}
		#endregion

		#region Functions...
		#endregion


		// Этот метод выполняется до конструктора
		protected void BeforeConstructor_ManualCode()
		{

		}

		// Этот метод выполняется после конструктора
		protected void AfterConstructor_ManualCode()
		{

		}
		// ручной код для расчета поля Summary
		protected string GetSummary_ManualCode(string result)
		{

			return result;
		}
		// ручной код до выполнения сохранения в методе Save()
		protected void BeforeSave_ManualCode()
		{

		}
		// ручной код после выполнения сохранения в методе Save()
		protected void AfterSave_ManualCode(bool result)
		{

		}
	}


	public static class QUAVEVIA_TREE_Constants
	{
		/// <summary>
		/// QUAVEVIA_TREE document type name
		/// </summary>
		public const string QUAVEVIA_TREE_TypeName = @"QUAVEVIA_TREE";

		/// <summary>
		/// Reference field name
		/// </summary>
		public const string DRAROLIORef = @"DRAROLIORef";

		/// <summary>
		/// Reference filter field name
		/// </summary>
		public const string DRAROLIORef_Filter = @"DRAROLIORef_ID";

		/// <summary>
		/// Reads the caption from the Document resources, not from the QUAVEVIA_TREE resources.
		/// </summary>
		public static string QUAVEVIA_TREE_Caption(CultureInfo Culture)
		{
			ResourceManager rm = Resources.Document.ResourceManager;
			return rm.GetString(@"Caption", Culture);
		}

		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			// The reference column is added after the default system columns.
			List<IFDJournalParameterColumn> rowviewcolumns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, true);
			ResourceManager rm = Resources.QUAVEVIA_TREE.ResourceManager;
			column = new FDJournalParameterColumn(
				@"DRAROLIORef",
				rm.GetString(@"DRAROLIORef", culture),
				ColumnSortType.AsString,
				culture == null ? (string)null : culture.Name, false, true
				, System.Data.DbType.String, typeof(GalbeTec));
			// This attribute tells the view which document type the reference column points to.
			column.CustomAttributeSet("DocumentTypeName", @"QUAVEVIA");
			rowviewcolumns.Add(column);
			return rowviewcolumns;
		}
	}
}
