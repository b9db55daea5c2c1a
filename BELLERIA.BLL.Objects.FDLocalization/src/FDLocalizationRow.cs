/*
 * Defines a localization row with four fields: the ResourceType enum, a RowKey string capped at
 * 512 characters, a localized memo RowValue and a localized image TheImage, plus typed accessors
 * over them. Every constructor records the type and document-type names and calls initRow. initRow
 * creates each field with its caption, null rule and default, adds it to the row's field set, and
 * subscribes the row to a subscribing document. Save, Summary and Copy wrap the base Row
 * behaviour, calling empty ManualCode hooks around construction, saving and summary building.
 * loadFieldsBack re-reads the four typed references from the field collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDLocalization
{
    public class FDLocalizationRow : Row, IRow,IRowEvents
    {
        /// <summary>
        /// Holds the document's "FDLocalizationRow" template. initRow fetches it only when
        /// document_ is set and the row is not itself a template; otherwise it stays null.
        /// </summary>
        protected IRow rowtemplate;
        
        public const string F_N_ResourceType = "ResourceType";
        /// <summary>
        /// Each field follows one pattern: a name constant, a private field object created in
        /// initRow, a FIELD_ accessor, a _Summary string from ViewValue (empty when ViewValue is
        /// null) and a typed property.
        /// </summary>
        FieldEnum ResourceType_ = null;
        public FieldEnum FIELD_ResourceType
        {
            get
            {
                return this.ResourceType_;
            }
        }
        public string ResourceType_Summary
        {
            get
            {
                return this.FIELD_ResourceType.ViewValue == null ? string.Empty : this.FIELD_ResourceType.ViewValue.ToString();
            }
        }
        /// <summary>
        /// The field stores the enum as an int: the setter writes (int)value and the getter casts
        /// Value back to enumReourceType.
        /// </summary>
        public enumReourceType ResourceType
        {
            get
            {
                return (enumReourceType)ResourceType_.Value;
            }
            set
            {
                ResourceType_.Value = (int)value;
            }
        }

        public const string F_N_RowKey = "RowKey";
        FieldString RowKey_ = null;
        public FieldString FIELD_RowKey
        {
            get
            {
                return this.RowKey_;
            }
        }
        public string RowKey_Summary
        {
            get
            {
                return this.FIELD_RowKey.ViewValue == null ? string.Empty : this.FIELD_RowKey.ViewValue.ToString();
            }
        }
        public string RowKey
        {
            get
            {
                return RowKey_.Value;
            }
            set
            {
                // Null or whitespace values are stored unchanged. Longer values are cut to 512
                // characters to match MaxLength, so a 600-character key keeps its first 512.
                if (String.IsNullOrWhiteSpace(value))
                {
                    RowKey_.Value = value;
                }
                else
                {
                    RowKey_.Value = value.Length > 512 ? value.Substring(0, 512) : value;
                }
            }
        }

        public const string F_N_RowValue = "RowValue";
        FieldMemoLocalized RowValue_ = null;
        public FieldMemoLocalized FIELD_RowValue
        {
            get
            {
                return this.RowValue_;
            }
        }
        public string RowValue_Summary
        {
            get
            {
                return this.FIELD_RowValue.ViewValue == null ? string.Empty : this.FIELD_RowValue.ViewValue.ToString();
            }
        }
        public string RowValue
        {
            get
            {
                // Reads and writes go through the FieldString view of the localized memo field.
                return ((FieldString)RowValue_).Value;
            }
            set
            {
                ((FieldString)RowValue_).Value = value;
            }
        }

        public const string F_N_TheImage = "TheImage";
        FieldImageLocalized TheImage_ = null;
        public FieldImageLocalized FIELD_TheImage
        {
            get
            {
                return this.TheImage_;
            }
        }
        public string TheImage_Summary
        {
            get
            {
                return this.FIELD_TheImage.ViewValue == null ? string.Empty : this.FIELD_TheImage.ViewValue.ToString();
            }
        }
        public byte[] TheImage
        {
            get
            {
                // Returns Value cast to byte[]. A null value comes back as null, and a value of
                // another type throws InvalidCastException.
                return (byte[])((FieldImage)TheImage_).Value;
            }
            set
            {
                ((FieldImage)TheImage_).Value = value;
            }
        }

        #region Constructor
        /// <summary>
        /// Marks the row new and runs initRow, then writes IDnew into the "ID" field. The write
        /// sits inside onload true/false, the same flag initRow uses while setting up fields.
        /// </summary>
        public FDLocalizationRow(IRowCollection parent, IRow parentRow, Guid IDnew)
            :base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";
            documentTypeName_ = "FDLocalization";

            isNew = true;
            initRow(parent, parentRow);
            onload = true;
            base.FieldByName("ID").FieldValue = IDnew;
            onload = false;

            AfterConstructor_ManualCode();
        }
                        
        /// <summary>
        /// Unlike the ID overload, this one leaves isNew and the ID as the base constructor set
        /// them.
        /// </summary>
        public FDLocalizationRow(IRowCollection parent, IRow parentRow)
            :base(parent, parentRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";
            
            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public FDLocalizationRow(IRowCollection parent, IRow parentRow, IRow parentTreeRow)
            :base(parent, parentRow, parentTreeRow)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";

            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public FDLocalizationRow(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template)
            :base( document,  parent, parentRow, parentTreeRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";

            documentTypeName_ = "FDLocalization";
        
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        public FDLocalizationRow(IDocument document, IRowCollection parent, IRow parentRow, bool template)
            :base( document,  parent, parentRow, template)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";

            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

                public FDLocalizationRow(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            :base( manager, document,  parent, parentRow, parentTreeRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";

            documentTypeName_ = "FDLocalization";

        
            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

                public FDLocalizationRow(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName)
            :base( manager, document,  parent, parentRow, template, typeName)
        {
            BeforeConstructor_ManualCode();

            typeName_ = "FDLocalizationRow";

            documentTypeName_ = "FDLocalization";

            initRow(parent, parentRow);

            AfterConstructor_ManualCode();
        }

        #endregion

        /// <summary>
        /// Builds the row's fields in a fixed order, sets their captions, null rules and defaults,
        /// and registers each one under its F_N_ name; loadFieldsBack and the Summary text depend
        /// on those names.
        /// </summary>
        void initRow(IRowCollection parent, IRow parentRow)
        {
            
            
            rowDataType_ = RowDataType.Collection;
            current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtC60LDQu9C40LfQvtCy0LDQvdC90YvQtSDRgNC10YHRg9GA0YHRiw==");
            
            if (this.document_ != null && !isTemplate_)
                rowtemplate = base.Document.GetRowTemplate("FDLocalizationRow");

			// onload stays true for the whole field setup and is reset only at the end of initRow.
			onload = true;

            // An empty template makes Summary skip CalculatedSummary and build its text from the
            // field summaries.
            summary_template_ = "";

            
            // Created with -1, then given enumReourceType.Text through AssignValue once it has
            // been added, so new rows default to Text.
            ResourceType_ = new FieldEnum( F_N_ResourceType, 
									-1);
            // The ReourceType lookup table is loaded from the manager only when one exists;
            // without a manager, DataTable keeps the value FieldEnum gives it.
            if( base.Manager != null)                 
            {
            
                ResourceType_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("ReourceType", false);
            }

            ResourceType_.CodeName = "ReourceType";
            ResourceType_.AllowDBNull = false;
            ResourceType_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQuNC/");
            ResourceType_.ParentRow = this;
            
            this.fieldAdd( F_N_ResourceType, ResourceType_);
    
            ResourceType_.AssignValue(((int)(enumReourceType.Text)));

            RowKey_ = new FieldString( F_N_RowKey, 
									string.Empty);
            // Matches the 512-character cut in the RowKey setter.
            RowKey_.MaxLength = 512;
            RowKey_.CodeName = "String";
            RowKey_.AllowDBNull = false;
            RowKey_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQu9GO0Yc=");
            RowKey_.ParentRow = this;
            
            this.fieldAdd( F_N_RowKey, RowKey_);


            // Starts as an empty string and allows database null.
            RowValue_ = new FieldMemoLocalized( F_N_RowValue, 
									string.Empty);

            RowValue_.CodeName = "MultiLanguageMemo";
            RowValue_.AllowDBNull = true;
            RowValue_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQvdCw0YfQtdC90LjQtQ==");
            RowValue_.ParentRow = this;
            
            this.fieldAdd( F_N_RowValue, RowValue_);


            // Starts with no image and receives the row's TypeName and the row itself at
            // construction.
            TheImage_ = new FieldImageLocalized( F_N_TheImage, 
									null
									,this.TypeName, this);
                
            TheImage_.CodeName = "MultiLanguageImage";
            TheImage_.AllowDBNull = true;
            TheImage_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQt9C+0LHRgNCw0LbQtdC90LjQtQ==");
            TheImage_.ParentRow = this;
            
            this.fieldAdd( F_N_TheImage, TheImage_);


            if (parent != null && !isTemplate_)
            {
            }

            // Set only if the row has a "ParentTreeRowID" field; a row without a tree parent gets
            // Guid.Empty.
            if (this.FieldByName("ParentTreeRowID") != null)
            {
                this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
            }

			if (this.Document is IObjectSubscriber)
			{
			    ((IObjectSubscriber)this.Document).SubScribe_Row(this);
			}

            onload = false;
		}

		/// <summary>
		/// The hooks run even for a template row, but the base save is skipped and true is
		/// returned. AfterSave_ManualCode receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive)
		{
            bool result = true;

            BeforeSave_ManualCode();

            if (!this.isTemplate_)
            {
                result = base.Save(recursive);
            }

            AfterSave_ManualCode(recursive);

			return result;
		}

		/// <summary>
		/// Same flow as Save(bool), with false passed to the after-save hook.
		/// </summary>
		public override bool Save()
		{
            bool result = true;

            BeforeSave_ManualCode();

            if (!this.isTemplate_)
            {
                result = base.Save();
            }

            AfterSave_ManualCode(false);

            return result;
		}

        /// <summary>
        /// Returns null for every key: blank keys and template rows are checked first, and no child
        /// collection is reachable by key after that.
        /// </summary>
        public override IRowCollection PieceByKey(string Key)
        {
            if (isTemplate_)
                return null;

            if (string.IsNullOrWhiteSpace(Key))
                return null;

 
            return null;
        }

        string IRow.Summary
        {
            get
            {
                return Summary;
            }
        }

        /// <summary>
        /// Returns TypeName for a template, then a non-blank template result, then the non-empty
        /// summaries of ResourceType, RowKey and RowValue, each followed by a space (TheImage is
        /// not used). If types "A" and key "k" are set and the value is empty, the result is "A k
        /// ". Blank text falls back to a "Name" field value, or to ResourceType_Summary, and the
        /// hook gets the final say.
        /// </summary>
        public override string Summary
        {
            get
            {
                if (isTemplate_)
                    return TypeName;

                string summ_ = string.Empty;

                if (!String.IsNullOrWhiteSpace(summary_template_))
                {
                    summ_ = CalculatedSummary(summary_template_);

                    if (!string.IsNullOrWhiteSpace(summ_))
                    {
                        return summ_;
                    }
                }

                summ_ = string.Empty + 
				(FIELD_ResourceType.IsEmpty ? string.Empty : ResourceType_Summary + " ")+
				(FIELD_RowKey.IsEmpty ? string.Empty : RowKey_Summary + " ")+
				(FIELD_RowValue.IsEmpty ? string.Empty : RowValue_Summary + " ")+
				string.Empty;

                if (string.IsNullOrWhiteSpace(summ_))
                {
                    if (FieldKeys.Count > 0)
                    {
                        IField field_name = this.FieldByName("Name");
                        if (field_name != null && field_name.FieldValue != null)
                        {
                            summ_ = field_name.FieldValue.ToString();
                        }
                        else
                        {
                            // A ResourceType summary of 512 or more characters is cut to its first
                            // 511.
                            if(ResourceType_Summary!=null)
                            if (ResourceType_Summary.Length < 512)
                                summ_ = ResourceType_Summary;
                            else
                                summ_ = ResourceType_Summary.Substring(0, 511);
                        }
                    }
                    
                }

                summ_ = GetSummary_ManualCode(summ_);

                return summ_;
            }
        }

        /// <summary>
        /// Builds the copy through the manager constructor with the same document, parent
        /// collection and parent rows, as a non-template row. It marks the copy with isCopy_ and
        /// then copies field data through CopyTo.
        /// </summary>
        public override IRow Copy()
        {
            IRow newRow = new FDLocalizationRow(manager_, document_, parent_, this.ParentRow, this.ParentTreeRow, false, this.TypeName);
            ((FDLocalizationRow)newRow).isCopy_ = true;
            this.CopyTo(newRow);
            return newRow;
        }

        public override void CopyTo(IRow row)
        {
            base.CopyTo(row);
        }

		/// <summary>
		/// Re-points the four typed references at the entries now in fieldcollection before the
		/// base reload. An entry of another field type makes the cast throw.
		/// </summary>
		protected override void loadFieldsBack()
		{
            ResourceType_=(FieldEnum)(fieldcollection[F_N_ResourceType]);
            RowKey_=(FieldString)(fieldcollection[F_N_RowKey]);
            RowValue_=(FieldMemoLocalized)(fieldcollection[F_N_RowValue]);
            TheImage_=(FieldImageLocalized)(fieldcollection[F_N_TheImage]);

            base.loadFieldsBack();
		}

        protected override void loadCollectionBack()
        {
             
            
            
            
            base.loadCollectionBack();
        }

        /// <summary>
        /// Marks the row as holding multi-language data, which its localized memo and image fields
        /// carry.
        /// </summary>
        public override bool IsHaveMultilanguageData
        {
            get
            {
                return true; 
            }
        }

        /// <summary>
        /// Reports the row as not loggable.
        /// </summary>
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

        #region Methods, ManualCode
        #region Calculated summary
        #endregion
        /// <summary>
        /// The ManualCode hooks are empty, and GetSummary_ManualCode returns its input unchanged,
        /// so Summary's result is the text built before it.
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

        #endregion
    }
}
