/*
 * Defines the row type for one language record with three string fields, plus static helpers for
 * its captions and view columns. Each constructor sets the type names and then runs initRow.
 * initRow creates the fields with their length limits, removes ParentRowID, fills ParentTreeRowID
 * and subscribes the row to its document when the document is an IObjectSubscriber. Property
 * setters cut values to each field's MaxLength. Save skips the base save for template rows, and
 * Summary builds display text from the short and full names, with fallbacks when both are empty.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Data;
using System.Globalization;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.FDLanguages
{ 
    public class FDLanguage : BLL.Document.Row, BLL.Document.IRow
    {

        /// <summary>
        /// Row template fetched from the document in initRow; it stays null for template rows and
        /// rows without a document.
        /// </summary>
        protected IRow rowtemplate;
        
        public const String F_N_ShortName = "ShortName";
        
        public FieldString FIELD_ShortName {get { return this.ShortName_; }}
        
        /// <summary>
        /// Returns the field's ViewValue as text, or an empty string when ViewValue is null.
        /// </summary>
        public String ShortName_Summary { get { return (this.ShortName_.ViewValue == null ? String.Empty : this.ShortName_.ViewValue.ToString()); } }
        
        /// <summary>
        /// Null or whitespace values are stored unchanged; others are cut to 10 characters, the
        /// field's MaxLength, so "ABCDEFGHIJKL" (12 characters) is stored as "ABCDEFGHIJ".
        /// </summary>
        public String ShortName { get { return ShortName_.Value; } set 
        {
            if (String.IsNullOrWhiteSpace(value)) {ShortName_.Value = value;} else {ShortName_.Value =  (value.Length > 10 ? value.Substring(0,  10) : value);}
        } 
        }
        
        private BELLERIA.BLL.Fields.FieldString ShortName_ = null;
        public const String F_N_FullName = "FullName";
        
        public FieldString FIELD_FullName {get { return this.FullName_; }}
        
        public String FullName_Summary { get { return (this.FullName_.ViewValue == null ? String.Empty : this.FullName_.ViewValue.ToString()); } }
        
        /// <summary>
        /// Same rule as ShortName with a 250-character limit: a 300-character value keeps only its
        /// first 250 characters.
        /// </summary>
        public String FullName { get { return FullName_.Value; } set 
        {
            if (String.IsNullOrWhiteSpace(value)) {FullName_.Value = value;} else {FullName_.Value =  (value.Length > 250 ? value.Substring(0,  250) : value);}
        } 
        }
        
        private BELLERIA.BLL.Fields.FieldString FullName_ = null;
        public const String F_N_SystemName = "SystemName";
        
        public FieldString FIELD_SystemName {get { return this.SystemName_; }}
        
        public String SystemName_Summary { get { return (this.SystemName_.ViewValue == null ? String.Empty : this.SystemName_.ViewValue.ToString()); } }
        
        /// <summary>
        /// Cut to 10 characters like ShortName; of the three fields, this is the only one that
        /// allows DB null.
        /// </summary>
        public String SystemName { get { return SystemName_.Value; } set 
        {
            if (String.IsNullOrWhiteSpace(value)) {SystemName_.Value = value;} else {SystemName_.Value =  (value.Length > 10 ? value.Substring(0,  10) : value);}
        } 
        }
        
        private BELLERIA.BLL.Fields.FieldString SystemName_ = null;
        
        
        /// <summary>
        /// Creates a new row with a given ID: the row is flagged new before initRow, and the ID is
        /// written while onload is raised, the same flag initRow holds during field setup.
        /// </summary>
        public FDLanguage(IRowCollection parent, IRow parentRow, Guid IDnew) : base (parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.isNew = true;
            this.initRow(parent, parentRow);
            onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            onload = false;
            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// The remaining constructors differ only in which base constructor they call; each sets
        /// the type names before initRow, so initRow runs with them in place.
        /// </summary>
        public FDLanguage(IRowCollection parent, IRow parentRow) : base (parent, parentRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDLanguage(IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base (parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDLanguage(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template) : base(document, parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDLanguage(IDocument document, IRowCollection parent, IRow parentRow, Boolean template) : base(document, parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        /// <summary>
        /// Used by the document to build its row template and by Copy; the template flag decides
        /// whether initRow fetches a row template.
        /// </summary>
        public FDLanguage(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, Boolean template, String typeName) : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        public FDLanguage(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, Boolean template, String typeName) : base(manager, document, parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();
            this.typeName_ = "FDLanguage";
            this.documentTypeName_ = "FDLanguages";
            this.initRow(parent, parentRow);
            AfterConstructor_ManualCode();
        }
        
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            // Marks the row as a collection row and sets an encoded caption.
            this.rowDataType_ = RowDataType.Collection;
            this.current_caption_ = SystemUtils.StringFromBase64String("TGFuZ3VhZ2Vz");
            // Only non-template rows with a document look up the template; it is found only if the
            // document registered one under "FDLanguage".
            if (this.document_ != null && !this.isTemplate_) this.rowtemplate = (this.Document).GetRowTemplate("FDLanguage");
            // This row type has no ParentRowID field, so it is removed from the base set before
            // the typed fields are added.
            fieldRemove("ParentRowID");
            
            onload = true;
            // An empty summary template makes Summary skip CalculatedSummary and go straight to
            // the field-based text.
            summary_template_ = "";
            
            this.ShortName_ = new FieldString(F_N_ShortName, String.Empty);
            // MaxLength matches the truncation in the ShortName setter; the two must change
            // together.
            this.ShortName_.MaxLength = 10;
            this.ShortName_.CodeName = "String";
            // ShortName and FullName disallow DB null; SystemName, below, allows it.
            this.ShortName_.AllowDBNull = false;
            this.ShortName_.Caption = SystemUtils.StringFromBase64String("TGFuZ3VhZ2Ugc2hvcnQgbmFtZQ==");
            this.ShortName_.ParentRow = this;
            // fieldAdd registers each field under its F_N_ name, the same key loadFieldsBack reads
            // back.
            fieldAdd(F_N_ShortName, this.ShortName_  );this.FullName_ = new FieldString(F_N_FullName, String.Empty);
            this.FullName_.MaxLength = 250;
            this.FullName_.CodeName = "String";
            this.FullName_.AllowDBNull = false;
            this.FullName_.Caption = SystemUtils.StringFromBase64String("RnVsbCBuYW1l");
            this.FullName_.ParentRow = this;
            fieldAdd(F_N_FullName, this.FullName_  );this.SystemName_ = new FieldString(F_N_SystemName, String.Empty);
            this.SystemName_.MaxLength = 10;
            this.SystemName_.CodeName = "String";
            this.SystemName_.AllowDBNull = true;
            this.SystemName_.Caption = SystemUtils.StringFromBase64String("U3lzdGVtIG5hbWU=");
            this.SystemName_.ParentRow = this;
            fieldAdd(F_N_SystemName, this.SystemName_  );
            if (parent != null && !this.isTemplate_){
                
            }

            // When that field exists, rows with no tree parent get Guid.Empty in ParentTreeRowID.
            if (this.FieldByName("ParentTreeRowID") != null){
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }
            // Subscription runs after all fields are added, so the document's SubScribe_Row can
            // also subscribe each field.
            if (this.Document is BLL.Document.IObjectSubscriber)
            (this.Document as BLL.Document.IObjectSubscriber).SubScribe_Row(this);
            
            onload = false;
        }
        
        
        
        
        /// <summary>
        /// The manual hooks run for template rows too, but only non-template rows reach the base
        /// save, so a template always reports true.
        /// </summary>
        public override Boolean Save(Boolean recursive)
        {
            bool result = true;
            
            this.BeforeSave_ManualCode();
            
            if (!this.isTemplate_)
            {
                result = base.Save(recursive);
            }
            
            this.AfterSave_ManualCode(recursive);
            
            return result;
        }
        
        /// <summary>
        /// Same flow as Save(recursive), passing false to AfterSave_ManualCode.
        /// </summary>
        public override Boolean Save()
        {
            bool result = true;
            
            this.BeforeSave_ManualCode();
            
            if (!this.isTemplate_)
            {
                result = base.Save();
            }
            
            this.AfterSave_ManualCode(false);
            
            return result;
        }
        
        /// <summary>
        /// This row type has no child collections, so every key, blank or not, gives null.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (this.isTemplate_) return null;
            if (string.IsNullOrWhiteSpace(Key)){ return null; }
            String PiecesKey = Key;
            switch(Key){
            
            default:
                break;
            }
            return null;
        }
        
        /// <summary>
        /// Explicit IRow member forwarding to the override, so both routes return the same text.
        /// </summary>
        String BLL.Document.IRow.Summary { get{ return this.Summary; } }
        
        public override String Summary
        {
            get
            {
                // Template rows show their type name instead of field values.
                if (this.isTemplate_) return this.TypeName;
                String result = String.Empty;
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    
                    result = this.CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                }
                // Joins the non-empty short and full names, each followed by a space: ShortName
                // "en" and FullName "English" give "en English ", with the trailing space.
                result = String.Empty + (this.FIELD_ShortName.IsEmpty ? "" : this.ShortName_Summary + " ") + (this.FIELD_FullName.IsEmpty ? "" : this.FullName_Summary + " ") + String.Empty;
                if (String.IsNullOrWhiteSpace(result))
                {
                    // When both names are empty: use the value of a Name field if the row has one;
                    // otherwise use ShortName_Summary, cut to 511 characters when it is 512 or
                    // longer.
                    if (this.FieldKeys.Count > 0)
                    {
                        BLL.Document.IField fldName = this.FieldByName("Name");
                        if (fldName != null && fldName.FieldValue != null)
                        {
                            result = fldName.FieldValue.ToString();
                        }
                        else
                        { 
                         if (this.ShortName_Summary != null) if (this.ShortName_Summary.Length < 512) result = this.ShortName_Summary; else result = this.ShortName_Summary.Substring(0, 511);
                        }
                    }
                }
                // The manual hook sees the result last and may replace it; here it returns it
                // unchanged.
                result = GetSummary_ManualCode(result);
                
                return result;
            }
        }
        
        /// <summary>
        /// The copy shares this row's manager, document, parent collection and parents, is not a
        /// template, and is flagged as a copy before CopyTo fills its values.
        /// </summary>
        public override BLL.Document.IRow Copy()
        {
            
            IRow newRow = new BELLERIA.BLL.Objects.FDLanguages.FDLanguage(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            (newRow as FDLanguage).isCopy_ = true;
            this.CopyTo(newRow);
            return newRow;
        }
        
        public  override void CopyTo(IRow row)
        {
            base.CopyTo(row);
            
        }
        
        /// <summary>
        /// Rebinds the typed field references to the instances in fieldcollection, using the keys
        /// from initRow, so the properties and the collection use the same objects.
        /// </summary>
        protected override void loadFieldsBack()
        {
            this.ShortName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_ShortName];
            this.FullName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_FullName];
            this.SystemName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_SystemName];
            
            base.loadFieldsBack();
        }
        
        protected override void loadCollectionBack()
        {
            
            base.loadCollectionBack();
        }
        
        /// <summary>
        /// Both flags are fixed to false for this row type.
        /// </summary>
        public override bool IsHaveMultilanguageData { get {  return false; } }
        
        public override bool IsLoggable { get {  return false; } }

        protected override void setCollectionInCopy(BLL.Document.Row row_in)
        {

            base.setCollectionInCopy(row_in);
        }

        /// <summary>
        /// Hooks called before and after type setup in each constructor, and around Save and
        /// Summary; all are empty except GetSummary_ManualCode, which passes its text through.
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
        /// Receives the recursive flag from Save(recursive), or false from Save().
        /// </summary>
        protected void AfterSave_ManualCode(bool result)
        {
            
        }
    }
    
    
    /// <summary>
    /// Static names and view column lists for the row; each _Filter constant equals its field name.
    /// </summary>
    public static class FDLanguage_Constants
    {
        public const string FDLanguage_TypeName = "FDLanguage";
        
        /// <summary>
        /// Reads the "Caption" entry from the Document resources, the same entry that
        /// Document_Constants.Caption reads.
        /// </summary>
        public static string FDLanguage_Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLanguages.Resources.Document.ResourceManager;
            return resourceManager.GetString("Caption", Culture);
        }
        public const string ShortName = "ShortName";
        public const string ShortName_Filter = "ShortName";
        public const string FullName = "FullName";
        public const string FullName_Filter = "FullName";
        public const string SystemName = "SystemName";
        public const string SystemName_Filter = "SystemName";
        
        /// <summary>
        /// Starts from the system columns, then adds ShortName, FullName and SystemName in that
        /// order, with captions from the FDLanguage_DefView resources; a null culture leaves each
        /// column's culture name null.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
			IFDJournalParameterColumn CurrectColumn = null;
			System.Collections.Generic.List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false,false);

			System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLanguages.Resources.FDLanguage_DefView.ResourceManager;
			CurrectColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("ShortName", resourceManager.GetString("ShortName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));result.Add(CurrectColumn);
			CurrectColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("FullName", resourceManager.GetString("FullName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));result.Add(CurrectColumn);
			CurrectColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("SystemName", resourceManager.GetString("SystemName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));result.Add(CurrectColumn);

			return result;
        }
        
        
        /// <summary>
        /// Columns for the named view: the system columns, then FullName before ShortName, with no
        /// SystemName column, and captions from the viewFDLanguage resources.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetViewColumns_viewFDLanguage(System.Globalization.CultureInfo culture)
        {

            IFDJournalParameterColumn CurrectColumn = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> result = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            System.Resources.ResourceManager resourceManager = BELLERIA.BLL.Objects.FDLanguages.Resources.viewFDLanguage.ResourceManager;
            CurrectColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("FullName", resourceManager.GetString("FullName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString)); result.Add(CurrectColumn);
            CurrectColumn = new BELLERIA.BLL.Common.FDJournalParameterColumn("ShortName", resourceManager.GetString("ShortName", culture), ColumnSortType.AsString, culture == null ? null : culture.Name, false, true, System.Data.DbType.String, typeof(BELLERIA.BLL.Fields.FieldString)); result.Add(CurrectColumn);

            return result;
        }

    
    }

}
