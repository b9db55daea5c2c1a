/*
 * Defines a document row with two stored fields: a string code capped at 250 characters and a file
 * held as bytes. It also carries the constructors, save, copy and summary logic around those
 * fields. Every constructor hands off to initRow, which builds both fields, registers them in the
 * row's field collection and subscribes the row to its document when the document accepts
 * subscriptions. loadFieldsBack later rebinds the typed field references from that collection by
 * the same name constants. Manual-code hooks run at the start and end of construction and around
 * saving, and Summary falls back through template, code and key-based text to build the display
 * string.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;

namespace BELLERIA.BLL.Objects.GALNEVO
{
	///<summary>
	/// Выгрузка в Модест - Общее
	/// Version     : 5.0.0.1
	///</summary>	
	public partial class GALNEVO : Row, IRow, IRowEvents
	{		
		/// <summary>
		/// Row template fetched from the document in initRow for non-template rows that have a
		/// document; it stays null otherwise.
		/// </summary>
		protected IRow rowtemplate;
		
		#region FIELD_MCode
		
		/// <summary>
		/// Field name used both when the field is added in initRow and when loadFieldsBack looks it
		/// up, so the two uses must stay equal.
		/// </summary>
		public const string F_N_MCode = "MCode";
		
		private FieldString MCode_ = null;
		public FieldString FIELD_MCode { get { return this.MCode_; } }
		public string MCode_Summary
		{
			// Display text of the code field, or an empty string when its view value is null;
			// Summary builds on this text.
			get { return this.FIELD_MCode.ViewValue == null ? string.Empty : this.FIELD_MCode.ViewValue.ToString(); }
		}
		public string MCode
		{
			get { return this.MCode_.Value; }
			set
			{
				// Null or blank values pass through unchanged; others are cut to the field's
				// MaxLength of 250, so a 300-character code is stored as its first 250 characters.
				if (String.IsNullOrWhiteSpace(value)) { this.MCode_.Value = value; }
				else { this.MCode_.Value = value.Length > 250 ? value.Substring(0, 250) : value; }
			}
		}
		#endregion
		
		#region FIELD_MFile
		
		public const string F_N_MFile = "MFile";
		
		private FieldFile MFile_ = null;
		public FieldFile FIELD_MFile { get { return this.MFile_; } }
		public string MFile_Summary
		{
			get { return this.FIELD_MFile.ViewValue == null ? string.Empty : this.FIELD_MFile.ViewValue.ToString(); }
		}
		public byte[] MFile
		{
			// The file field holds an object that is cast here to a byte array; the setter stores
			// the array as given.
			get { return (byte[])this.MFile_.Value; }
			set { this.MFile_.Value = value; }
		}
		#endregion
		
        /// <summary>
        /// Constructor for a row with a known ID: the row is flagged new and, after initRow, the ID
        /// field is assigned while onload is set, the same flag initRow raises during field setup.
        /// </summary>
        public GALNEVO(IRowCollection parent, IRow parentRow, Guid IDnew)
            : base(parent, parentRow)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";
            
            isNew = true;
            this.initRow(parent, parentRow);
            this.onload = true;
            this.FieldByName("ID").FieldValue = IDnew;
            this.onload = false;
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IRowCollection parent, IRow parentRow)
            : base(parent, parentRow)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";
            
            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            : base(parent, parentRow, parentTreeRow)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";

            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            : base(document, parent, parentRow, parentTreeRow, template)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";

            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            : base(document, parent, parentRow, template)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";

            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";

            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }

        public GALNEVO(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
			this.BeforeConstructor_ManualCode();
            typeName_ = "GALNEVO";
            documentTypeName_ = "GALNEVO";

            this.initRow(parent, parentRow);
			this.AfterConstructor_ManualCode();
        }
		
        /// <summary>
        /// Shared setup for every constructor. The order is: drop the ParentRowID field, create and
        /// add the fields under onload, fill ParentTreeRowID, and only then subscribe the row to
        /// its document, so subscribers receive a fully built row.
        /// </summary>
        private void initRow(IRowCollection parent, IRow parentRow)
        {
            rowDataType_ = RowDataType.Row;
			current_caption_ = @SystemUtils.StringFromBase64String("0K3QutGB0L/QvtGA0YIg0LIg0JzQtdC00KHRgtCw0YIgLSDQntCx0YnQtdC1");
			// Template rows and rows without a document get no template row.
			if (document_ != null && !isTemplate_) this.rowtemplate = this.Document.GetRowTemplate("GALNEVO"); 

            this.fieldRemove("ParentRowID");                                            
			onload = true;
            summary_template_ = "";
            
			#region MCode_
            // The code field starts as an empty string and is declared not nullable, with a
            // 250-character limit that the MCode setter mirrors.
            object[] MCode_Param = new object[] { string.Empty };
            this.MCode_ = new FieldString(F_N_MCode, MCode_Param);
            this.MCode_.MaxLength = 250;
            this.MCode_.CodeName = "String";
            this.MCode_.AllowDBNull = false;
			this.MCode_.Caption = @SystemUtils.StringFromBase64String("0JrQvtC0INCc0JjQkNCm");
            this.MCode_.ParentRow = this;
            this.fieldAdd(F_N_MCode, MCode_);
            #endregion
			#region MFile_
            // The file field is constructed with the row's type name, two empty strings and the
            // row itself as parameters.
            object[] MFile_Param = new object[] { ((IRow)this).TypeName, string.Empty, string.Empty, this };
            this.MFile_ = new FieldFile(F_N_MFile, MFile_Param);
            this.MFile_.CodeName = "File";
            this.MFile_.AllowDBNull = false;
			this.MFile_.Caption = @SystemUtils.StringFromBase64String("0KTQsNC50LsgLSDRiNCw0LHQu9C+0L0g0LLRi9Cz0YDRg9C30LrQuA==");
            this.MFile_.ParentRow = this;
            this.fieldAdd(F_N_MFile, MFile_);
            #endregion
			
            // When the base row carries a ParentTreeRowID field, it is set to the tree parent's
            // ID, or to Guid.Empty when there is no tree parent.
            if (this.FieldByName("ParentTreeRowID") != null) { this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID; }

            if (this.Document is IObjectSubscriber) { ((IObjectSubscriber)(this.Document)).SubScribe_Row(this); }
            onload = false;
        }

        /// <summary>
        /// Template rows skip the base save and report success; the before and after hooks still
        /// run in both cases.
        /// </summary>
        public override bool Save(bool recursive)
        {
            bool rslt = true;
            this.BeforeSave_ManualCode();
            if (!this.isTemplate_) { rslt = base.Save(recursive); }
            this.AfterSave_ManualCode(result:recursive);
            return rslt;
        }
        public override bool Save()
        {
            bool rslt = true;
            this.BeforeSave_ManualCode();
            if (!this.isTemplate_) { rslt = base.Save(); }
            this.AfterSave_ManualCode(result:false);
            return rslt;
        }

        /// <summary>
        /// Получение строки коллекции по ключу
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            // This row type exposes no keyed child collections, so the method returns null for
            // template rows, for blank keys and for any other key alike.
            if (isTemplate_) return null;
            if (String.IsNullOrWhiteSpace(Key)) return null;
            return null;
        }

        #region Summary
        string IRow.Summary { get { return this.Summary; } }
        /// <summary>
        /// Summary is resolved in steps. Template rows return their type name. A non-blank
        /// summary_template_ is evaluated first, though initRow leaves it empty. Next comes the
        /// code text with a trailing space, so code "A1" gives "A1 ". The final result always
        /// passes through GetSummary_ManualCode.
        /// </summary>
        public override string Summary
        {
            get
            { 
                if (this.isTemplate_) return this.TypeName;
                
                string rslt = string.Empty;
                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    rslt = CalculatedSummary(summary_template_);
                    if (!String.IsNullOrWhiteSpace(rslt)) { return rslt; }
                }
                
				rslt = string.Empty + (this.FIELD_MCode.IsEmpty ? string.Empty : this.MCode_Summary + " ") + string.Empty;
				
				// Если все пустое тогда берем по ключу
				if (String.IsNullOrWhiteSpace(rslt))
				{ 
					// This fallback applies only when the code text is blank and the row has key
					// fields. A "Name" field value is used if present, otherwise the code text
					// capped at 511 characters, so a 600-character text yields its first 511.
					if (this.FieldKeys.Count > 0) 
					{
						IField farm_name = this.FieldByName("Name");
	                    if (farm_name != null && farm_name.FieldValue != null) { rslt = farm_name.FieldValue.ToString(); }
	                    else { if (this.MCode_Summary != null) if (this.MCode_Summary.Length < 512) rslt = this.MCode_Summary; else rslt = this.MCode_Summary.Substring(0, 511); }
					}
				}
                
				rslt = GetSummary_ManualCode(rslt); 
                
                return rslt;
            }
        }
        #endregion
        public override IRow Copy()
        {
	        // The copy is built as a non-template row with the same manager, document, collection
	        // and parents. It is marked as a copy before the field values are transferred into it.
	        IRow rslt = new GALNEVO(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((GALNEVO)rslt).isCopy_ = true;
            this.CopyTo(rslt);
            return rslt;
        }
        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }
        /// <summary>
        /// Загрузка локальных полей
        /// </summary>
        protected override void loadFieldsBack()
        {
            // Rebinds the typed references to the field objects now held in the field collection;
            // the casts throw if those names hold other field types.
            this.MCode_ = (FieldString)fieldcollection[F_N_MCode];
            this.MFile_ = (FieldFile)fieldcollection[F_N_MFile];
			base.loadFieldsBack();
		}
        protected override void loadCollectionBack() { base.loadCollectionBack(); }
		/// <summary>
		/// Neither multilanguage data nor logging is reported for this row type.
		/// </summary>
		public override bool IsHaveMultilanguageData
		{
			get
			{
				return false;
			}
		}
        public override bool IsLoggable
        {
            get 
            {
                return false;
            }
        }
        protected override void setCollectionInCopy(Row row_in)
        {
            base.setCollectionInCopy(row_in);
        }
		#region Manual Code
		/// <summary>
		/// The hooks below do nothing, and GetSummary_ManualCode returns its input unchanged, so
		/// Summary yields whatever the earlier steps produce.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{}
		protected void AfterConstructor_ManualCode()
		{}
		protected string GetSummary_ManualCode(string result) 
		{
			string rslt = result;
			return rslt;
		}
		protected void BeforeSave_ManualCode()
		{}
		protected void AfterSave_ManualCode(bool result)
		{}
		#endregion
    }
}
