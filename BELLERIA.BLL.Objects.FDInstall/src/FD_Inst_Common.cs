using System;
using System.Xml.Xsl;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Resources;

using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;


using BELLERIA.Common;

using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.FDInstall
{
	public static class FD_Inst_Common_Constants
	{
		public const string FD_Inst_Common_TypeName = @"FD_Inst_Common";
		
		public const string TheName = @"TheName";
		public const string TheName_Filter = @"TheName";
		public const string TheInstallScript = @"TheInstallScript";
		public const string TheInstallScript_Filter = @"TheInstallScript";
		public const string SEQ = @"SEQ";
		public const string SEQ_Filter = @"SEQ";
		public const string IsDeinstallUSE = @"IsDeinstallUSE";
		public const string IsDeinstallUSE_Filter = @"IsDeinstallUSE_ID";

		public static string FD_Inst_Common_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager rm = FDInstall.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		}
		
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			System.Resources.ResourceManager rm = FDInstall.Resources.FD_Inst_Common_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn(FD_Inst_Common_Constants.TheName, rm.GetString(FD_Inst_Common_Constants.TheName, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldString));
			result.Add(column);

			column = new FDJournalParameterColumn(FD_Inst_Common_Constants.TheInstallScript, rm.GetString(FD_Inst_Common_Constants.TheInstallScript, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldMemo));
			result.Add(column);

			column = new FDJournalParameterColumn(FD_Inst_Common_Constants.SEQ, rm.GetString(FD_Inst_Common_Constants.SEQ, culture), ColumnSortType.Asc, culture==null ? null : culture.Name, false, true, DbType.Int64, typeof(FieldInt));
			result.Add(column);

			column = new FDJournalParameterColumn(FD_Inst_Common_Constants.IsDeinstallUSE, rm.GetString(FD_Inst_Common_Constants.IsDeinstallUSE, culture), ColumnSortType.None, culture==null ? null : culture.Name, false, true, DbType.String, typeof(FieldEnum));
			column.CustomAttributeSet("EnumName", "YesNo");
			result.Add(column);

			return result;
		}
	}
}


namespace BELLERIA.BLL.Objects.FDInstall
{
	/// <summary>Строка "FD_Inst_Common"</summary> 
	public class FD_Inst_Common : Row, IRow, IRowEvents
	{
		#region метаинформация о полях строки
		
		
		protected IRow rowtemplate;
		public const string F_N_TheName = "TheName";
		public const string F_N_TheInstallScript = "TheInstallScript";
		public const string F_N_SEQ = "SEQ";
		public const string F_N_IsDeinstallUSE = "IsDeinstallUSE";
				
		/// <summary>поле "TheName"</summary>
		public FieldString FIELD_TheName { get { return TheName_; } }

		/// <summary>Свойство-summary для поля "TheName"</summary>
		public string TheName_Summary { get { return TheName_.ViewValue == null ? string.Empty: TheName_.ViewValue.ToString(); } }
			
		/// <summary>Свойство для поля "TheName"</summary>
		public string TheName
		{
			get
			{ 
				return TheName_.Value;
			}
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
			    	TheName_.Value = value;
				}
				else
				{
			    	// Non-blank names are cut to 255 characters to match the field's MaxLength;
			    	// null or whitespace values are stored as given without trimming.
			    	TheName_.Value = value.Length > 255 ? value.Substring(0, 255) : value;
			    }
			}
		}				
				
		/// <summary>поле "TheInstallScript"</summary>
		public FieldMemo FIELD_TheInstallScript { get { return TheInstallScript_; } }

		/// <summary>Свойство-summary для поля "TheInstallScript"</summary>
		public string TheInstallScript_Summary { get { return TheInstallScript_.ViewValue == null ? string.Empty: TheInstallScript_.ViewValue.ToString(); } }
			
		/// <summary>Свойство для поля "TheInstallScript"</summary>
		public string TheInstallScript
		{
			get
			{ 
				// The memo field is read and written through a FieldString cast, so FieldMemo must
				// derive from FieldString or this throws at run time.
				return ((FieldString)TheInstallScript_).Value;
			}
			set
			{
				((FieldString)TheInstallScript_).Value = value; 							
			}
		}				
				
		/// <summary>поле "SEQ"</summary>
		public FieldInt FIELD_SEQ { get { return SEQ_; } }

		/// <summary>Свойство-summary для поля "SEQ"</summary>
		public string SEQ_Summary { get { return SEQ_.ViewValue == null ? string.Empty: SEQ_.ViewValue.ToString(); } }
			
		/// <summary>Свойство для поля "SEQ"</summary>
		public int SEQ
		{
			get
			{ 
				return SEQ_.Value;
			}
			set
			{
				SEQ_.Value = value; 							
			}
		}				
				
		/// <summary>поле "IsDeinstallUSE"</summary>
		public FieldEnum FIELD_IsDeinstallUSE { get { return IsDeinstallUSE_; } }

		/// <summary>Свойство-summary для поля "IsDeinstallUSE"</summary>
		public string IsDeinstallUSE_Summary { get { return IsDeinstallUSE_.ViewValue == null ? string.Empty: IsDeinstallUSE_.ViewValue.ToString(); } }
			
		/// <summary>Свойство для поля "IsDeinstallUSE"<br />Тип поля "Да/Нет"</summary>
		public enumYesNo IsDeinstallUSE
		{
			get
			{ 
				// The stored int is cast straight to enumYesNo; the initial value of -1 comes
				// through as an enum value with no named member unless enumYesNo defines one.
				return (enumYesNo)(IsDeinstallUSE_.Value);
			}
			set
			{
				IsDeinstallUSE_.Value = (int)value; 							
			}
		}				
		
		// Поля данные

		private FieldString TheName_			= null;
		private FieldMemo TheInstallScript_			= null;
		private FieldInt SEQ_			= null;
		private FieldEnum IsDeinstallUSE_			= null;
		#endregion
		#region Конструкторы
		
		/// <summary>Конструктор строки "FD_Inst_Common"</summary> 
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="IDnew">Идентификатор новой строки</param>
		public FD_Inst_Common(IRowCollection parent, IRow parentRow, Guid IDnew) : base (parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			// Only the constructor that receives an ID marks the row as new; the other overloads
			// leave that to the caller or to loading.
			isNew = true;
			initRow(parent, parentRow);
			// The ID is assigned inside the onload window so the assignment is treated as loading,
			// not as a user edit.
			onload = true;
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>Конструктор строки "FD_Inst_Common"</summary> 
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		public FD_Inst_Common(IRowCollection parent, IRow parentRow) : base (parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>Конструктор строки "FD_Inst_Common"</summary> 
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="parentTreeRow">Родительская строка в дерева строк документа</param>
		public FD_Inst_Common(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base (parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>Конструктор строки "FD_Inst_Common"</summary> 
		/// <param name="document">Документ, в который будет добавлена данная строка.</param>
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="parentTreeRow">Родительская строка в дерева строк документа</param>
		/// <param name="template">Флаг, указывающий, что данная строка является шаблонной строкой.</param>
		public FD_Inst_Common(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base (document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>Конструктор строки "FD_Inst_Common"</summary> 
		/// <param name="document">Документ, в который будет добавлена данная строка.</param>
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="template">Флаг, указывающий, что данная строка является шаблонной строкой.</param>
		public FD_Inst_Common(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base (document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>Конструктор строки "FD_Inst_Common"</summary>
		/// <param name="manager">менеджер данных</param>
		/// <param name="document">Документ, в который будет добавлена данная строка.</param>
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="parentTreeRow">Родительская строка в дерева строк документа</param>
		/// <param name="template">Флаг, указывающий, что данная строка является шаблонной строкой.</param>
		/// <param name="typeName">Дополнительная информация о строке - строковое наименование типа строки</param>
		public FD_Inst_Common(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base (manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>Конструктор строки "FD_Inst_Common"</summary>
		/// <param name="manager">менеджер данных</param>
		/// <param name="document">Документ, в который будет добавлена данная строка.</param>
		/// <param name="parent">Коллекция строк, в которой будет размещена данная строка.</param>
		/// <param name="parentRow">Родительская строка в коллекции строк данного документа.</param>
		/// <param name="template">Флаг, указывающий, что данная строка является шаблонной строкой.</param>
		/// <param name="typeName">Дополнительная информация о строке - строковое наименование типа строки</param>
		public FD_Inst_Common(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base (manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_ = @"FD_Inst_Common";
			documentTypeName_ = @"FDInstall";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		#endregion
		
		// Инициализация - только автогенерация
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Collection;
			current_caption_ = SystemUtils.StringFromBase64String("0J/QvtC70YzQt9C+0LLQsNGC0LXQu9GM0YHQutC40LUg0YHQutGA0LjQv9GC0Ys=");
			// Template rows and rows without a document skip the template lookup, so rowtemplate
			// stays null for them.
			if (document_ != null && !isTemplate_) rowtemplate = base.Document.GetRowTemplate("FD_Inst_Common");

			// This row type keeps no ParentRowID field; code reading that field by name on these
			// rows gets nothing back.
			base.fieldRemove("ParentRowID");			onload = true;
			summary_template_ = "";
			object[] TheName_args = new object[] {string.Empty};
			TheName_ = new FieldString(F_N_TheName, TheName_args);
			// MaxLength 255 is the same limit the TheName setter enforces by truncation; change
			// both together.
			TheName_.MaxLength = 255;
			TheName_.CodeName = "String";
			TheName_.AllowDBNull = true;
			TheName_.Caption = SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
			TheName_.ParentRow = this;
			base.fieldAdd(F_N_TheName, TheName_);
			object[] TheInstallScript_args = new object[] {string.Empty};
			TheInstallScript_ = new FieldMemo(F_N_TheInstallScript, TheInstallScript_args);
			TheInstallScript_.CodeName = "Memo";
			TheInstallScript_.AllowDBNull = false;
			TheInstallScript_.Caption = SystemUtils.StringFromBase64String("0KHQtdC60YbQuNGPINC40L3RgdGC0LDQu9C70Y/RhtC40Lg=");
			TheInstallScript_.ParentRow = this;
			base.fieldAdd(F_N_TheInstallScript, TheInstallScript_);
			object[] SEQ_args = new object[] {0};
			SEQ_ = new FieldInt(F_N_SEQ, SEQ_args);
			SEQ_.CodeName = "Int";
			SEQ_.AllowDBNull = false;
			SEQ_.Caption = SystemUtils.StringFromBase64String("0J/QvtGA0Y/QtNC+0LogKNGB0L7RgNGC0LjRgNC+0LLQutCwKQ==");
			SEQ_.ParentRow = this;
			base.fieldAdd(F_N_SEQ, SEQ_);
			// The enum starts at -1 while the name and script start empty and SEQ starts at 0.
			object[] IsDeinstallUSE_args = new object[] {-1};
			IsDeinstallUSE_ = new FieldEnum(F_N_IsDeinstallUSE, IsDeinstallUSE_args);
			// Without a manager the enum field gets no lookup table, so its display value may be
			// empty.
			if (base.Manager != null) IsDeinstallUSE_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("YesNo", false);
			IsDeinstallUSE_.CodeName = "YesNo";
			IsDeinstallUSE_.AllowDBNull = false;
			IsDeinstallUSE_.Caption = SystemUtils.StringFromBase64String("0JjRgdC/0L7Qu9GM0LfQvtCy0LDRgtGMINC/0YDQuCDQtNC10LjQvdGB0YLQsNC70LvRj9GG0LjQuA==");
			IsDeinstallUSE_.ParentRow = this;
			base.fieldAdd(F_N_IsDeinstallUSE, IsDeinstallUSE_);

			// The parent-tree link is filled only when the base row defines that field; a missing
			// tree parent is stored as Guid.Empty.
			if (base.FieldByName("ParentTreeRowID") != null)
			{ 
				base.FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : base.ParentTreeRow.ID;	
			}
			// Subscription happens while onload is still true, after every field is added, so the
			// document sees a complete row.
			if (base.Document is IObjectSubscriber)
			{ 
				((IObjectSubscriber)base.Document).SubScribe_Row(this);	
			}			onload = false;
		}

		public override bool Save(bool recursive)
		{
			bool result = true;
			BeforeSave_ManualCode();
			// Template rows never reach storage, but both manual hooks still run and the result
			// stays true.
			if (!isTemplate_)
			{ 
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}

		public override bool Save()
		{
			bool result = true;
			BeforeSave_ManualCode();
			if (!isTemplate_)
			{ 
				result = base.Save();
			}
			// The non-recursive overload reports false to the after-save hook, which receives the
			// recursive flag rather than the save result.
			AfterSave_ManualCode(false);
			return result;
		}

		public override IRowCollection PieceByKey(string Key)
		{
			// This row type has no child collections, so every key, including a valid one, yields
			// null.
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key)
			{ 
				default: return null;
			}
		}
		
		string IRow.Summary { get { return Summary; } }
		public override string Summary
		{
			get
			{
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				// A custom summary template wins when it yields non-blank text; the template is
				// set empty in initRow, so the field-based summary is used by default.
				if (!string.IsNullOrWhiteSpace(summary_template_))
				{ 
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{ 
						return result;
					}
				}
				// Name and SEQ are joined with a trailing space each, e.g. name "Setup" and SEQ 3
				// give "Setup 3 ".
				result = string.Empty
					+ (FIELD_TheName.IsEmpty ? string.Empty : TheName_Summary + " ")
					+ (FIELD_SEQ.IsEmpty ? string.Empty : SEQ_Summary + " ")
					+ string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{ 
					if (FieldKeys.Count > 0 )
					{
						IField field = base.FieldByName("Name");
						if (field != null && field.FieldValue != null)
						{ 
							result = field.FieldValue.ToString();
						}
						else
						{ 
							// The fallback caps the name at 511 characters when it is 512 or
							// longer.
							if (TheName_Summary != null)  if (TheName_Summary.Length < 512 ) result = TheName_Summary; else result = TheName_Summary.Substring(0, 511);
						}
					}
				}				result = GetSummary_ManualCode(result);
				return result;
			}
		}
		public override IRow Copy()
		{
			// The copy shares the same manager, document, collection and parents and is flagged as
			// a copy; it is not added to the collection here.
			IRow result = new FD_Inst_Common(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((FD_Inst_Common)result).isCopy_ = true;
			CopyTo(result);
			return result;
		}
		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		protected override void loadFieldsBack()
		{
			// After the field collection is reloaded the cached field references are rebound by
			// name; a field missing from the collection leaves its reference null and makes its
			// property throw.
			TheName_ = (FieldString)fieldcollection[F_N_TheName];
			TheInstallScript_ = (FieldMemo)fieldcollection[F_N_TheInstallScript];
			SEQ_ = (FieldInt)fieldcollection[F_N_SEQ];
			IsDeinstallUSE_ = (FieldEnum)fieldcollection[F_N_IsDeinstallUSE];
			base.loadFieldsBack();

		}
		
		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();

		}

		public override bool IsHaveMultilanguageData
		{
			get
			{ 
				return false;
			}
		}

		/// <summary>
		/// Changes to these rows are not written to the change log.
		/// </summary>
		public override bool IsLoggable { get { return false; } }	
		
		protected override void setCollectionInCopy(Row row_in)
		{
			base.setCollectionInCopy(row_in);
		}

		#region Manual code

		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

		protected string GetSummary_ManualCode(string result)
		{
			return result;
		}

		protected void BeforeSave_ManualCode()
		{
		}

		protected void AfterSave_ManualCode(bool result)
		{
		}

		#endregion
	}
}
