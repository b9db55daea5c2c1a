/*
 * Defines JournalSrc, a row type with six fields: two row references, an enum, two strings limited
 * to 255 characters and a document reference. Every constructor sets the type names and calls
 * initRow, which builds and registers the fields, fills ParentTreeRowID and subscribes the row to
 * its document. loadFieldsBack later rebinds the private field references from the field
 * collection by name. Summary builds display text from a summary template, the default filter, a
 * Name field or PartView, in that order. Save and Copy wrap the base behavior; for a template,
 * Save skips the base save but still runs the hooks.
 */
using System;
using System.Collections.Generic;
using System.Data;

using BELLERIA.Common;

using BELLERIA.Constants;

using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;


namespace BELLERIA.BLL.Objects.FDJournal
{
	public class JournalSrc : Row, IRow, IRowEvents
	{
		/// <summary>> Вид показателя</summary>
		public const string F_N_PartView="PartView";
		/// <summary>
		/// Each private field object is created in initRow and rebound in loadFieldsBack; the typed
		/// properties go through these references, so they hold null until initRow runs.
		/// </summary>
		private FieldRow PartView_=null;
		public FieldRow FIELD_PartView
		{
			get{ return PartView_; }
		}
		/// <summary>> Вид показателя</summary>
		public string PartView_Summary
		{
			// Each _Summary property gives an empty string when the field has no view value,
			// otherwise that value's ToString.
			get{ return FIELD_PartView.ViewValue == null ? string.Empty:FIELD_PartView.ViewValue.ToString();}
		}
		/// <summary>> Вид показателя</summary>
		[DocumentDataAttribute()]
		public IRow PartView 
		{
			get{ return  PartView_.Value; }
			set
			{ 
				PartView_.Value=value;
			}
		}

		/// <summary>> При двойном щелчке</summary>
		public const string F_N_OnRun="OnRun";
		private FieldEnum OnRun_=null;
		public FieldEnum FIELD_OnRun
		{
			get{ return OnRun_; }
		}
		/// <summary>> При двойном щелчке</summary>
		public string OnRun_Summary
		{
			get{ return FIELD_OnRun.ViewValue == null ? string.Empty:FIELD_OnRun.ViewValue.ToString();}
		}
		/// <summary>> При двойном щелчке</summary>
		[DocumentDataAttribute()]
		public enumOnJournalRowClick OnRun 
		{
			// The value is stored as an int and cast back to the enum. initRow starts it at -1,
			// which the getter returns cast to enumOnJournalRowClick.
			get{ return  (enumOnJournalRowClick)OnRun_.Value; }
			set
			{ 
				OnRun_.Value=(int)value;
			}
		}

		/// <summary>> Режим открытия</summary>
		public const string F_N_OpenMode="OpenMode";
		private FieldString OpenMode_=null;
		public FieldString FIELD_OpenMode
		{
			get{ return OpenMode_; }
		}
		/// <summary>> Режим открытия</summary>
		public string OpenMode_Summary
		{
			get{ return FIELD_OpenMode.ViewValue == null ? string.Empty:FIELD_OpenMode.ViewValue.ToString();}
		}
		/// <summary>> Режим открытия</summary>
		[DocumentDataAttribute()]
		public string OpenMode 
		{
			get{ return  OpenMode_.Value; }
			set
			{ 
				// Null or whitespace is stored as given; longer values are cut to 255 characters,
				// matching MaxLength in initRow. For example, 300 characters are stored as the
				// first 255.
				if(string.IsNullOrWhiteSpace(value))
				{
					OpenMode_.Value=value;
				}
				else
				{
					OpenMode_.Value=value.Length>255 ? value.Substring(0, 255):value;
				}
			}
		}

		/// <summary>> Псевдоним представления</summary>
		public const string F_N_ViewAlias="ViewAlias";
		private FieldString ViewAlias_=null;
		public FieldString FIELD_ViewAlias
		{
			get{ return ViewAlias_; }
		}
		/// <summary>> Псевдоним представления</summary>
		public string ViewAlias_Summary
		{
			get{ return FIELD_ViewAlias.ViewValue == null ? string.Empty:FIELD_ViewAlias.ViewValue.ToString();}
		}
		/// <summary>> Псевдоним представления</summary>
		[DocumentDataAttribute()]
		public string ViewAlias 
		{
			get{ return  ViewAlias_.Value; }
			set
			{ 
				// Uses the same 255-character cut as OpenMode.
				if(string.IsNullOrWhiteSpace(value))
				{
					ViewAlias_.Value=value;
				}
				else
				{
					ViewAlias_.Value=value.Length>255 ? value.Substring(0, 255):value;
				}
			}
		}

		/// <summary>> Фильтр по умолчанию</summary>
		public const string F_N_TheDefaultFilter="TheDefaultFilter";
		/// <summary>
		/// Created in initRow with the type name FDFilter and exposed as IDocument through
		/// TheDefaultFilter.
		/// </summary>
		private GalbeTec TheDefaultFilter_=null;
		public GalbeTec FIELD_TheDefaultFilter
		{
			get{ return TheDefaultFilter_; }
		}
		/// <summary>> Фильтр по умолчанию</summary>
		public string TheDefaultFilter_Summary
		{
			get{ return FIELD_TheDefaultFilter.ViewValue == null ? string.Empty:FIELD_TheDefaultFilter.ViewValue.ToString();}
		}
		/// <summary>> Фильтр по умолчанию</summary>
		[DocumentDataAttribute()]
		public IDocument TheDefaultFilter 
		{
			get{ return  TheDefaultFilter_.Value; }
			set
			{ 
				TheDefaultFilter_.Value=value;
			}
		}

		/// <summary>> Состояние документа</summary>
		public const string F_N_DocumentState="DocumentState";
		private FieldRow DocumentState_=null;
		public FieldRow FIELD_DocumentState
		{
			get{ return DocumentState_; }
		}
		/// <summary>> Состояние документа</summary>
		public string DocumentState_Summary
		{
			get{ return FIELD_DocumentState.ViewValue == null ? string.Empty:FIELD_DocumentState.ViewValue.ToString();}
		}
		/// <summary>> Состояние документа</summary>
		[DocumentDataAttribute()]
		public IRow DocumentState 
		{
			get{ return  DocumentState_.Value; }
			set
			{ 
				DocumentState_.Value=value;
			}
		}

		/// <summary>
		/// Set in initRow from the document's JournalSrc template, only when the row has a document
		/// and is not itself a template.
		/// </summary>
		protected IRow rowtemplate;

        

		#region Конструкторы

		/// <summary>
		/// Only this constructor marks the row new and writes IDnew into the ID field; the write
		/// comes after initRow and sits inside an onload window, like the field setup.
		/// </summary>
		public JournalSrc(IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			this.isNew=true;
            initRow(parent, parentRow);
            onload = true;
                this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The other constructors set neither isNew nor an ID and keep what the base constructor
		/// gave.
		/// </summary>
		public JournalSrc(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public JournalSrc(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public JournalSrc(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);



			AfterConstructor_ManualCode();
		}

		public JournalSrc(IDocument document, IRowCollection parent, IRow parentRow, bool template) : base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);



			AfterConstructor_ManualCode();
		}

		public JournalSrc(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public JournalSrc(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
			typeName_="JournalSrc";
			documentTypeName_="FDJournal";
			initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Steps run in a fixed order: caption and template lookup, removal of ParentRowID, then
		/// the six fields with onload set, ParentTreeRowID, document subscription, and finally
		/// onload cleared.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{
            this.rowDataType_ = RowDataType.Collection;
            this.current_caption_ = SystemUtils.StringFromBase64String("0JjRgdGC0L7Rh9C90LjQutC4INC20YPRgNC90LDQu9Cw");

			if(document_ != null)
			{
				if ( !isTemplate_)	rowtemplate = this.Document.GetRowTemplate("JournalSrc");
			}




			// The ParentRowID field is dropped before any field is added; the parent link is kept
			// through ParentTreeRowID below.
			this.fieldRemove("ParentRowID");
			onload=true;
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// fields.
			this.summary_template_ = "";
			
			// PartView is a required row reference (AllowDBNull false) that starts at Guid.Empty.
			PartView_=new FieldRow(F_N_PartView, System.Guid.Empty, this.Manager,"PARTVIEW", "OBJECTTYPE", this);
			this.PartView_.CodeName="RowReference";
			this.PartView_.AllowDBNull=false;
			this.PartView_.Caption=SystemUtils.StringFromBase64String("0J/RgNC10LTRgdGC0LDQstC70LXQvdC40LU=");
			this.PartView_.ParentRow=this;
			this.fieldAdd(F_N_PartView, PartView_);
			
			// OnRun starts at -1, and its table of values is loaded only when a Manager exists;
			// otherwise DataTable is left unset.
			OnRun_=new FieldEnum(F_N_OnRun, -1);
			if(this.Manager != null) this.OnRun_.DataTable=this.Manager.EnumeratorToDataTable("OnJournalRowClick", false);
			this.OnRun_.CodeName="OnJournalRowClick";
			this.OnRun_.AllowDBNull=false;
			this.OnRun_.Caption=SystemUtils.StringFromBase64String("0J/RgNC4INC+0YLQutGA0YvRgtC40Lg=");
			this.OnRun_.ParentRow=this;
			this.fieldAdd(F_N_OnRun, OnRun_);
			
			OpenMode_=new FieldString(F_N_OpenMode, string.Empty);
			this.OpenMode_.MaxLength=255;
			this.OpenMode_.CodeName="String";
			this.OpenMode_.AllowDBNull=true;
			this.OpenMode_.Caption=SystemUtils.StringFromBase64String("0KDQtdC20LjQvCDQvtGC0LrRgNGL0YLQuNGP");
			this.OpenMode_.ParentRow=this;
			this.fieldAdd(F_N_OpenMode, OpenMode_);
			
			ViewAlias_=new FieldString(F_N_ViewAlias, string.Empty);
			this.ViewAlias_.MaxLength=255;
			this.ViewAlias_.CodeName="String";
			this.ViewAlias_.AllowDBNull=true;
			this.ViewAlias_.Caption=SystemUtils.StringFromBase64String("0J/RgdC10LLQtNC+0L3QuNC8INC/0YDQtdC00YHRgtCw0LLQu9C10L3QuNGP");
			this.ViewAlias_.ParentRow=this;
			this.fieldAdd(F_N_ViewAlias, ViewAlias_);
			
			// The default filter is an optional reference to an FDFilter document.
			TheDefaultFilter_=new GalbeTec(F_N_TheDefaultFilter, "FDFilter", this, System.Guid.Empty);
			this.TheDefaultFilter_.CodeName="DocumentReference";
			this.TheDefaultFilter_.AllowDBNull=true;
			this.TheDefaultFilter_.Caption=SystemUtils.StringFromBase64String("0KTQuNC70YzRgtGAINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO");
			this.TheDefaultFilter_.ParentRow=this;
			this.fieldAdd(F_N_TheDefaultFilter, TheDefaultFilter_);
			
			// DocumentState is an optional row reference whose two type arguments are both
			// FDSTATUS.
			DocumentState_=new FieldRow(F_N_DocumentState, System.Guid.Empty, this.Manager,"FDSTATUS", "FDSTATUS", this);
			this.DocumentState_.CodeName="RowReference";
			this.DocumentState_.AllowDBNull=true;
			this.DocumentState_.Caption=SystemUtils.StringFromBase64String("0KHQvtGB0YLQvtGP0L3QuNC1INC00L7QutGD0LzQtdC90YLQsA==");
			this.DocumentState_.ParentRow=this;
			this.fieldAdd(F_N_DocumentState, DocumentState_);

			// Runs only if a ParentTreeRowID field exists; it takes the parent tree row's ID, or
			// Guid.Empty when there is none.
			if (this.FieldByName("ParentTreeRowID") != null)
			{
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID;
			}

			// Subscription comes after all fields are added, so the document receives a complete
			// row.
			if (this.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			onload=false;
		}

		#endregion // Конструкторы




		#region overrivable function
		/// <summary>
		/// Hooks run even for a template, which returns true without a base save. The parameterless
		/// Save passes false to AfterSave_ManualCode.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			this.BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}
			this.AfterSave_ManualCode(recursive);

			return result;
		}

		public override bool Save()
		{
			bool result = true;

			this.BeforeSave_ManualCode();
			if (!isTemplate_)
			{
				
				result = base.Save();
			}
			this.AfterSave_ManualCode(false);

			return result;

		}


		/// <summary>
		/// This row owns no nested collections, so every key, valid or not, yields null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if(this.isTemplate_) return null;

			if(string.IsNullOrWhiteSpace(Key)) return null;

			switch(Key)
			{
				default:
					return null;

			}

		}


		string IRow.Summary
		{
			get
			{
				return this.Summary;
			}
		}
		// Summary выводит резюме строки для отображения в журналах и дереве строк
		public override string Summary
		{
			// Example: with a blank template and an empty filter, a Name field value is used if
			// present; otherwise the PartView summary is used. Every non-template path ends in
			// GetSummary_ManualCode.
			get
			{
				if(isTemplate_) return base.TypeName;

				string result = string.Empty;
				if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					// A blank result from the template falls through to the field-based text
					// instead of being returned.
					result = this.CalculatedSummary(this.summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}

				// A non-empty filter gives its summary plus a trailing space, for example "Main"
				// becomes "Main ". An empty filter leaves the result blank.
				result = string.Empty +
														(this.FIELD_TheDefaultFilter.IsEmpty ? string.Empty : this.TheDefaultFilter_Summary + " ")  +
													 string.Empty;
			
				if(string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						// initRow adds no Name field, so this lookup finds one only if the base
						// supplies it.
						IField field = this.FieldByName("Name");
						if (field != null && field.FieldValue != null)
						{
							result = field.FieldValue.ToString();
						}
						else
						{
							// A PartView summary under 512 characters is used whole; a longer one
							// is cut to 511, so 600 characters become the first 511.
							if(this.PartView_Summary != null) if(this.PartView_Summary.Length < 512) result =this.PartView_Summary; else result =this.PartView_Summary.Substring(0, 511);
						}
					}
				}
				result = this.GetSummary_ManualCode(result);
				return result;
				
			}
		}


		/// <summary>
		/// The copy gets the same manager, document, parent collection, parents and type name
		/// through a constructor that sets neither isNew nor a new ID. It is flagged as a copy
		/// before CopyTo fills in the values.
		/// </summary>
		public override IRow Copy()
		{
			IRow row;

			row = new JournalSrc(this.manager_, this.document_, this.parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
			((JournalSrc)row).isCopy_ = true;
			this.CopyTo(row);
			return row;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo (row);
		}

		
		/// <summary>
		/// Each cast throws if the collection holds a field of another type under that name.
		/// </summary>
		protected override void loadFieldsBack()
		{
			PartView_=(FieldRow)fieldcollection[F_N_PartView];
			OnRun_=(FieldEnum)fieldcollection[F_N_OnRun];
			OpenMode_=(FieldString)fieldcollection[F_N_OpenMode];
			ViewAlias_=(FieldString)fieldcollection[F_N_ViewAlias];
			TheDefaultFilter_=(GalbeTec)fieldcollection[F_N_TheDefaultFilter];
			DocumentState_=(FieldRow)fieldcollection[F_N_DocumentState];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			

			base.loadCollectionBack();

			
		}


		public override bool IsHaveMultilanguageData
		{
			// Выводит признак того, что строка имеет поля многоязычных данных
			get { return false; }
		}
		public override bool IsLoggable
		{
			// Выводит признак того, что строка имеет поля логируемых данных
            get { return false; }
		}

		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{

			base.setCollectionInCopy(row_in);
		}

		/// <summary>
		/// The manual-code hooks are empty; GetSummary_ManualCode returns its input unchanged.
		/// </summary>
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

		#endregion // overrivable function

	}
}
