/*
 * Defines a document row that holds one required reference to a division row, plus a static helper
 * with its field names and default journal columns; its structure mirrors STDMessageAccRec. Every
 * constructor sets the type names and runs initRow, which adds the DivReceiver field, fills
 * ParentTreeRowID when that field exists and subscribes the row to a document that implements
 * IObjectSubscriber. Summary falls back from the summary template to the reference's display text
 * and then to the Name field.
 */
namespace BELLERIA.BLL.Objects.STDMessage
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Runtime.InteropServices;
    using BELLERIA.BLL.Common;
    using BELLERIA.BLL.Document;
    using BELLERIA.BLL.Document.Events;
    using BELLERIA.BLL.Fields;
    using BELLERIA.Constants;

    #region Class STDMessageDivisionRec

    public  class STDMessageDivisionRec : Row, IRow
    {

        /// <summary>
        /// Stays null for template rows and for rows without a document, since initRow skips the
        /// lookup for both.
        /// </summary>
        protected IRow rowtemplate;

        public const string F_N_DivReceiver = "DivReceiver";

        public FieldRow FIELD_DivReceiver { get { return DivReceiver_; } }

        /// <summary>
        /// Empty string when the referenced field's ViewValue is null, so this never yields null.
        /// </summary>
        public string DivReceiver_Summary { get { return DivReceiver_.ViewValue == null ? string.Empty : DivReceiver_.ViewValue.ToString(); } }

        public IRow DivReceiver 
        {
            get { return DivReceiver_.Value; } 
            set { DivReceiver_.Value = value;  } 
        }

        /// <summary>
        /// Set in initRow and re-bound in loadFieldsBack; the accessors above depend on it.
        /// </summary>
        private FieldRow DivReceiver_ = null;

        /// <summary>
        /// Used for new rows: isNew is set before initRow, and IDnew goes into the ID field with
        /// onload raised around the write.
        /// </summary>
        public STDMessageDivisionRec(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            this.isNew = true;
            initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
            AfterConstructor_ManualCode();
        }

        /// <summary>
        /// The remaining overloads only choose a base constructor; the type names and initRow are
        /// the same in each.
        /// </summary>
        public STDMessageDivisionRec(IRowCollection parent, IRow parentRow):base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageDivisionRec(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageDivisionRec(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageDivisionRec(IDocument document, IRowCollection parent, IRow parentRow, bool template):base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageDivisionRec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName):base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        public STDMessageDivisionRec(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "STDMessageDivisionRec";
            this.documentTypeName_ = "STDMessage";
            initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }

        
        /// <summary>
        /// ParentRowID is removed before DivReceiver is added, and the subscription runs last, so a
        /// subscriber sees the finished field set; onload covers the whole setup.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70YPRh9Cw0YLQtdC70LggLSDQv9C+0LTRgNCw0LfQtNC10LvQtdC90LjRjw==");
			if (this.document_ != null && !this.isTemplate_)
				rowtemplate = Document.GetRowTemplate("STDMessageDivisionRec"); 

            base.fieldRemove("ParentRowID");
            
            this.onload = true;
			summary_template_ = "";
            // References an STDDivision row in document type STDDivisions, starting at Guid.Empty;
            // null is not accepted.
            DivReceiver_ = new FieldRow(F_N_DivReceiver, Guid.Empty, Manager, "STDDivision", "STDDivisions", this);
            DivReceiver_.CodeName = "RowReference";
            DivReceiver_.AllowDBNull = false;
            DivReceiver_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC00YDQsNC30LTQtdC70LXQvdC40LUgLSDQv9C+0LvRg9GH0LDRgtC10LvRjA==");
			DivReceiver_.ParentRow = this;
            base.fieldAdd(F_N_DivReceiver, DivReceiver_);

            // Gets the tree parent's ID, or Guid.Empty when the row has no tree parent, only if
            // the base kept this field.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null) ? Guid.Empty : this.ParentTreeRow.ID;
            }
            if (this.Document is IObjectSubscriber)
            {
			    ((IObjectSubscriber)this.Document).SubScribe_Row(this);
            }
            this.onload = false;
        }
		
        /// <summary>
        /// A template row still runs both hooks but skips the base save and returns true; recursive
        /// is forwarded to the after-hook.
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
        /// Non-recursive variant; the after-hook always receives false.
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
        /// Yields null for every key, blank or not.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			
			return null;
		}
		
		#region –°—Ç—Ä–æ–∫–æ–≤–æ–µ –ø—Ä–µ–¥—Å—Ç–∞–≤–ª–µ–Ω–∏–µ 

		string IRow.Summary { get { return Summary; } }
		
		/// <summary>
		/// With summary_template_ empty, as initRow sets it, the reference text decides: a division
		/// shown as "Sales" gives "Sales ". A blank result falls back to the Name field, then to
		/// the reference text capped at 511 characters; template rows return the type name.
		/// </summary>
		public override string Summary
		{ 
			get
			{
				if (isTemplate_) return base.TypeName;
				string result = string.Empty;
				
				
                if (!string.IsNullOrWhiteSpace(this.summary_template_))
				{
					result = CalculatedSummary(this.summary_template_);
					if (!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				
				result = String.Empty + ((DivReceiver_.IsEmpty) ? string.Empty : DivReceiver_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(result))
				{
					if (FieldKeys.Count > 0)
					{
						IField fld = this.FieldByName("Name");
						if (fld != null && fld.FieldValue != null)
						{
							result = fld.FieldValue.ToString();
						}
						else
						{
							if (DivReceiver_Summary != null)
							    if (DivReceiver_Summary.Length < 512) result = DivReceiver_Summary; else result = DivReceiver_Summary.Substring(0,511);
						}
					}
				}
                result = GetSummary_ManualCode(result);
                return result;
			}
		}

		#endregion

        /// <summary>
        /// The copy is a non-template row in the same collection context, flagged as a copy before
        /// the field copy runs.
        /// </summary>
        public override IRow Copy()
        {
            IRow result;
            result = new STDMessageDivisionRec(this.manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, TypeName);
            ((STDMessageDivisionRec)result).isCopy_ = true;
            ((IRow)this).CopyTo(result);
            return result;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

		/// <summary>
		/// Points the private field at the instance in fieldcollection before the base reload,
		/// keeping the typed accessors on the stored field.
		/// </summary>
		protected override void loadFieldsBack()
        {
            DivReceiver_ = (FieldRow)this.fieldcollection[F_N_DivReceiver];
            base.loadFieldsBack();
        }

        protected override void loadCollectionBack()
        {
            base.loadCollectionBack();
        }

        public override bool IsHaveMultilanguageData { get { return false; } }
        public override bool IsLoggable { get { return false; } }

        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in); 
        }

        /// <summary>
        /// Empty hooks on the constructor, save and summary paths; anything placed here runs there.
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

    }

    #endregion
	
    #region Class STDMessageDivisionRec_Constants

    /// <summary>
    /// Names used without a row instance; the filter name is the field name with an _ID suffix.
    /// </summary>
    public static class STDMessageDivisionRec_Constants
    {
        public const string STDMessageDivisionRec_TypeName = "STDMessageDivisionRec";
        public const string DivReceiver = "DivReceiver";
        public const string DivReceiver_Filter = "DivReceiver_ID";

		public static string STDMessageDivisionRec_Caption(CultureInfo Culture)
		{
			global::System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDMessage.Resources.Document.ResourceManager;
			return rm.GetString("Caption", Culture);
		} 
		
		/// <summary>
		/// System default columns plus one string-sorted DivReceiver column, titled from this row
		/// type's view resources and tagged with the same document and row type names that initRow
		/// uses.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
				
			global::System.Resources.ResourceManager rm = BELLERIA.BLL.Objects.STDMessage.Resources.STDMessageDivisionRec_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn("DivReceiver", rm.GetString("DivReceiver", culture), ColumnSortType.AsString, culture != null? culture.Name: null, false, true, DbType.String, typeof(FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "STDDivisions");
			column.CustomAttributeSet("RowTypeName", "STDDivision");
            result.Add(column);
			
            return result;
		} 
		
		
	}


    #endregion
	
}
