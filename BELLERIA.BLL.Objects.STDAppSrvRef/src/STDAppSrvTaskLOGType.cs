// DEVPARTNER: {"deploy":false}
using System;
using System.Collections.Generic;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;

namespace BELLERIA.BLL.Objects.STDAppSrvRef
{
	/// <summary>
	/// A row type with a code field and a localized note field. The fields are created in initRow,
	/// re-bound from the field collection in loadFieldsBack, and used by Summary and the typed
	/// properties.
	/// </summary>
	public class STDAppSrvTaskLOGType : Row, IRow, IRowEvents
	{
		#region auto-generated

		/// <summary>
		/// Filled in initRow only when the row has a document and is not itself a template.
		/// </summary>
		protected IRow rowtemplate;

		/// <summary>
		/// These names are the keys under which the fields are added to and read from the field
		/// collection.
		/// </summary>
		public const string F_N_LOGCode = "LOGCode";
		public const string F_N_TheNote = "TheNote";

		//auto-generated part

		public FieldString FIELD_LOGCode
		{
			get { return LOGCode_; }

		}

		/// <summary>
		/// Returns the field's ViewValue as text, or an empty string when ViewValue is null.
		/// </summary>
		public string LOGCode_Summary
		{
			get { return FIELD_LOGCode.ViewValue == null ? string.Empty : FIELD_LOGCode.ViewValue.ToString(); }
		}

		public string LOGCode
		{
			get { return LOGCode_.Value; }
			// Null, empty or whitespace values are stored as given. Longer text is cut to 250
			// characters to match MaxLength: a 300-character value keeps its first 250.
			set
			{
				if (string.IsNullOrWhiteSpace(value))
				{
					LOGCode_.Value =value;
				}
				else
				{
					LOGCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value;
				}
			}
		}

		public FieldMemoLocalized FIELD_TheNote
		{
			get { return TheNote_; }

		}

		public string TheNote_Summary
		{
			get { return FIELD_TheNote.ViewValue == null ? string.Empty : FIELD_TheNote.ViewValue.ToString(); }
		}

		public string TheNote
		{
		    get { return TheNote_.Value; }
			// The note is stored as given, with no length limit applied here.
			set { TheNote_.Value = value; }
		}

		private FieldString LOGCode_ = null;
		private FieldMemoLocalized TheNote_ = null;

		/// <summary>
		/// Only this constructor marks the row as new and sets its ID. The ID is assigned after
		/// initRow, with onload raised around it in the same way initRow does while adding fields.
		/// </summary>
		public STDAppSrvTaskLOGType(IRowCollection parent, IRow parentRow, Guid IDnew) : 
				base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			isNew = true;
			
			initRow(parent,parentRow);
			onload = true;
			FieldByName("ID").FieldValue = IDnew;
			onload = false;
		
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Creates the row without setting isNew or an ID, leaving both to the base class.
		/// </summary>
		public STDAppSrvTaskLOGType(IRowCollection parent, IRow parentRow) : base(parent, parentRow)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}

		public STDAppSrvTaskLOGType(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag is passed to the base class, and initRow reads isTemplate_ to skip the
		/// template lookup.
		/// </summary>
		public STDAppSrvTaskLOGType(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template) : base(document, parent, parentRow, parentTreeRow, template)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}

		public STDAppSrvTaskLOGType(IDocument document, IRowCollection parent, IRow parentRow,  bool template) :
				base(document, parent, parentRow, template)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Used by Copy, which passes the manager, document, parent rows, false for template, and
		/// the current type name.
		/// </summary>
		public STDAppSrvTaskLOGType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}

		public STDAppSrvTaskLOGType(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName) : base(manager, document, parent, parentRow, template, typeName)
		{
			BeforeConstructor_ManualCode();
		
			typeName_ = "STDAppSrvTaskLOGType";
			documentTypeName_ = "STDAppSrvRef";
			
			initRow(parent,parentRow);
		
			AfterConstructor_ManualCode();
		}
		private void initRow(IRowCollection parent, IRow parentRow)
		{
			rowDataType_ = RowDataType.Row;
		    // The caption is decoded from a Base64 string by SystemUtils.
		    current_caption_ = SystemUtils.StringFromBase64String("0KLQuNC/INGB0L7QsdGL0YLQuNGPINGB0LXRgNCy0LXRgNC90L7QuSDQt9Cw0LTQsNGH0Lg=");
		
		    if (document_ != null && !isTemplate_)
				rowtemplate = base.Document.GetRowTemplate(STDAppSrvTaskLOGType_Constants.STDAppSrvTaskLOGType_TypeName);
			
			#region fields

			// The inherited ParentRowID field is removed before this type's own fields are added.
			fieldRemove("ParentRowID");

			onload = true;
			
			// With an empty summary template, Summary skips CalculatedSummary and builds its text
			// from LOGCode.
			this.summary_template_ = "";
			object[] addParams;
 
			addParams = new object[]{string.Empty};
			LOGCode_ = new FieldString(F_N_LOGCode, addParams);
			// The code is limited to 250 characters and is not nullable; its Base64 caption is
			// decoded below.
			LOGCode_.MaxLength = 250;
			LOGCode_.CodeName = "String";
			LOGCode_.AllowDBNull = false;
			LOGCode_.Caption = SystemUtils.StringFromBase64String("0JrQvtC0");

			// ParentRow is set before fieldAdd, so the field is linked to this row when the row
			// takes it in.
			LOGCode_.ParentRow = this;
			fieldAdd(F_N_LOGCode, LOGCode_);
 
			addParams = new object[]{string.Empty};
			TheNote_ = new FieldMemoLocalized(F_N_TheNote, addParams);
			TheNote_.CodeName = "MultiLanguageMemo";
			TheNote_.AllowDBNull = true;
			TheNote_.Caption = SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");

			TheNote_.ParentRow = this;
			fieldAdd(F_N_TheNote, TheNote_);
		#endregion

			if (parent != null && !isTemplate_)
			{
			}

			// ParentTreeRowID is set only if that field exists. It gets the tree parent's ID, or
			// Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null)
			{
				FieldByName("ParentTreeRowID").FieldValue = base.ParentTreeRow == null ? Guid.Empty : (Guid)base.ParentTreeRow.ID;
			}

			// The row is handed to the document's subscriber only when the document implements
			// IObjectSubscriber.
			if (base.Document is IObjectSubscriber)
			{
				((IObjectSubscriber)base.Document).SubScribe_Row(this);
			}

			onload = false;
		}
		
		
		
		/// <summary>
		/// The manual hooks always run, but base.Save runs only for non-template rows. A template
		/// row returns true without saving.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Same flow as Save(bool); false is passed to the after-save hook.
		/// </summary>
		public override bool Save()
		{
			bool result = true;

			BeforeSave_ManualCode();

			if (!isTemplate_)
			{
				result = base.Save();
			}

			AfterSave_ManualCode(false);
			return result;
		}

		/// <summary>
		/// This row type exposes no child collections, so every key returns null.
		/// </summary>
		public override IRowCollection PieceByKey(string Key)
		{
			if (isTemplate_)
				return null;
			if (string.IsNullOrWhiteSpace(Key))
				return null;
			switch (Key)
			{
				default:
					return null;
			}
		}

		string IRow.Summary
		{
			get { return Summary; }
		}

		/// <summary>
		/// A template row returns its type name. Otherwise a non-empty calculated summary wins; if
		/// there is none, LOGCode is used with a trailing space, so "E01" gives "E01 ".
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_)
					return base.TypeName;


				string result = string.Empty;

				if (!string.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}


				result = string.Empty + (FIELD_LOGCode.IsEmpty ? string.Empty : LOGCode_Summary + " ") +
				string.Empty;

				// When the LOGCode part is blank and the row has fields, a "Name" field value is
				// used if one exists. Otherwise LOGCode_Summary is used, cut to 511 characters
				// once it reaches 512.
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField f = FieldByName("Name");
						if (f != null && f.FieldValue != null)
						{
							result = f.FieldValue.ToString();
						}
						else
						{
							if(LOGCode_Summary != null)
								if (LOGCode_Summary.Length < 512)
									result = LOGCode_Summary;
								else
									result = LOGCode_Summary.Substring(0, 511);
						}
					}
				}

				// The manual hook gets the last word; as written it returns the text unchanged.
				result = GetSummary_ManualCode(result);
				return result;
			}
		}
			
		/// <summary>
		/// The copy is built as a non-template row with the same type name. It is flagged isCopy_
		/// before CopyTo fills it, and CopyTo defers entirely to the base class.
		/// </summary>
		public override IRow Copy()
		{
			IRow result =
				new STDAppSrvTaskLOGType(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, base.TypeName);
			((STDAppSrvTaskLOGType)result).isCopy_ = true;
			((IRow)this).CopyTo(result);
			return result;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// The typed references are re-read from the field collection by name, so they point at the
		/// same objects the collection holds. This happens before the base class continues loading.
		/// </summary>
		protected override void loadFieldsBack()
		{
			LOGCode_ = (FieldString)fieldcollection[F_N_LOGCode];
			TheNote_ = (FieldMemoLocalized)fieldcollection[F_N_TheNote];
			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			#region Коллекции
			#endregion
			base.loadCollectionBack();
		}

		/// <summary>
		/// Always reports multilanguage data, which is consistent with the localized TheNote field.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				#region MultilanguageFields
				#endregion
				return true;
			}
		}

		/// <summary>
		/// Rows of this type are never loggable.
		/// </summary>
		public override bool IsLoggable =>false;

		protected override void setCollectionInCopy(Row row_in)
		{
		    #region Присваиваем коллекции
			#endregion
			base.setCollectionInCopy(row_in);
		}

		#endregion


		#region Manual

		/// <summary>
		/// Empty extension points called from the constructors, Summary and the two Save overloads.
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
		/// <summary>
		/// The parameter carries the recursive flag passed to Save, not the save result.
		/// </summary>
		protected void AfterSave_ManualCode(bool result)
		{
		}

		#endregion
	}
}
