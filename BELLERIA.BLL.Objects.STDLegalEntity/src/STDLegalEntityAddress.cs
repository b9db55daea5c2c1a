/*
 * Row type for address entries of an STDLegalEntity document, holding Sequence, IsDefault, Name
 * and Address fields. Every constructor runs the same steps: manual-code hook, fixed type and
 * document names, initRow, closing hook. initRow creates the four field objects, adds them to the
 * row's field collection and subscribes the row to a subscribing document. Typed properties read
 * and write through those fields, and the string setters cut input to 128 characters. Summary
 * builds a display text from Address, then Name, then Sequence. Save runs the base save only for
 * non-template rows. loadFieldsBack rebinds the private field references after the field
 * collection is replaced.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.Constants;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;
using BELLERIA.BLL.Objects.STDLegalEntity.Resources;

namespace BELLERIA.BLL.Objects.STDLegalEntity
{
	/// <summary>
	/// Row of a document's address collection; there are no child collections, see PieceByKey.
	/// </summary>
	public class STDLegalEntityAddress : Row, BELLERIA.BLL.Document.IRow,BELLERIA.BLL.Document.IRowEvents
	{

// column ParentRowID was removed
protected BELLERIA.BLL.Document.IRow rowtemplate;

    #region Наименование полей

    	/// <summary>
    	/// These names are the keys used by fieldAdd in initRow and by the fieldcollection lookups
    	/// in loadFieldsBack, so they must stay in step.
    	/// </summary>
    	public const string F_N_Sequence = "Sequence";
    	public const string F_N_IsDefault = "IsDefault";
    	public const string F_N_Name = "Name";
    	public const string F_N_Address = "Address";
	    #endregion
	    
        public BELLERIA.BLL.Fields.FieldInt FIELD_Sequence
		{
		 get { return Sequence_; }
		}

		/// <summary>
		/// Each *_Summary property returns the field's view value as text, or an empty string when
		/// it is null.
		/// </summary>
		public string Sequence_Summary
		{
		   get{ return FIELD_Sequence.ViewValue == null ? string.Empty : FIELD_Sequence.ViewValue.ToString(); }
		}

		/// <summary>
		/// Номер
		/// </summary>
		public int Sequence
		{
			// Reads and writes go straight to the FieldInt created in initRow, which starts at 0.
			get { return Sequence_.Value; }
			set { Sequence_.Value = value; }
		}

        public BELLERIA.BLL.Fields.FieldEnum FIELD_IsDefault
		{
		 get { return IsDefault_; }
		}

		public string IsDefault_Summary
		{
		   get{ return FIELD_IsDefault.ViewValue == null ? string.Empty : FIELD_IsDefault.ViewValue.ToString(); }
		}

		/// <summary>
		/// По умолчанию
		/// </summary>
		public enumYesNo IsDefault
		{
			// The stored int is cast to enumYesNo as is; the field's initial value is -1.
			get { return (enumYesNo)IsDefault_.Value; }
			set { IsDefault_.Value = (int)value; }
		}

        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Name
		{
		 get { return Name_; }
		}

		public string Name_Summary
		{
		   get{ return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString(); }
		}

		public string Name
		{
			get { return ((FieldString)Name_).Value;	}
			// Null, empty or whitespace input is stored unchanged; any other value is cut to the
			// 128-character MaxLength, so a 200-character name keeps its first 128 characters.
			set
			{
				if(String.IsNullOrWhiteSpace(value))
				{
					((FieldString)Name_).Value = value;
					return;
				}
				((FieldString)Name_).Value = value.Length <= 128 ? value: value.Substring(0,128);
			}
		}

        public BELLERIA.BLL.Fields.FieldStringLocalized FIELD_Address
		{
		 get { return Address_; }
		}

		public string Address_Summary
		{
		   get{ return FIELD_Address.ViewValue == null ? string.Empty : FIELD_Address.ViewValue.ToString(); }
		}

		public string Address
		{
			get { return ((FieldString)Address_).Value;	}
			set
			{
				// Same rule as Name: blank values pass through, longer text is truncated to 128
				// characters.
				if(String.IsNullOrWhiteSpace(value))
				{
					((FieldString)Address_).Value = value;
					return;
				}
				((FieldString)Address_).Value = value.Length <= 128 ? value: value.Substring(0,128);
			}
		}

        /// <summary>
        /// Null until initRow creates the fields; loadFieldsBack reassigns them from the field
        /// collection.
        /// </summary>
        private BELLERIA.BLL.Fields.FieldInt Sequence_ = null;
        private BELLERIA.BLL.Fields.FieldEnum IsDefault_ = null;
        private BELLERIA.BLL.Fields.FieldStringLocalized Name_ = null;
        private BELLERIA.BLL.Fields.FieldStringLocalized Address_ = null;

        /// <summary>
        /// Only this overload marks the row new and sets its ID. The ID is written while onload is
        /// true, as initRow does for its own field setup.
        /// </summary>
        public STDLegalEntityAddress(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Guid IDnew)
			:base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

			// typeName_ and documentTypeName_ are set before initRow in every constructor.
			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";

			// isNew is set before initRow runs.
			isNew = true;
			initRow(parent, parentRow);
			onload = true;
			base.FieldByName("ID").FieldValue = IDnew;
			onload = false;

            AfterConstructor_ManualCode();
		}
		/// <summary>
		/// These overloads neither mark the row new nor assign an ID.
		/// </summary>
		public STDLegalEntityAddress(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
			:base(parent, parentRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}
		public STDLegalEntityAddress(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
			:base(parent, parentRow,parentTreeRow)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base; initRow then skips the row-template lookup for
		/// template rows.
		/// </summary>
		public STDLegalEntityAddress(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template)
			:base(document, parent, parentRow,parentTreeRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		public STDLegalEntityAddress(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Boolean template)
			:base(document, parent, parentRow, template)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The typeName argument reaches only the base; typeName_ is then overwritten with
		/// "STDLegalEntityAddress".
		/// </summary>
		public STDLegalEntityAddress(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, Boolean template, string typeName)
			:base(manager, document, parent, parentRow,parentTreeRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}

		public STDLegalEntityAddress(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, Boolean template, string typeName)
			:base(manager, document, parent, parentRow, template, typeName)
		{
            BeforeConstructor_ManualCode();

			typeName_ = "STDLegalEntityAddress";
			documentTypeName_ = "STDLegalEntity";
			
			initRow(parent, parentRow);

            AfterConstructor_ManualCode();
		}
		
		/// <summary>
        /// Инициализация строки
        /// </summary>
        private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
        {
			// Marks the row as collection data, then sets a caption decoded from a Base64
			// constant.
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Collection;
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");

			// A row template is fetched only for non-template rows that have a document.
			if (document_ != null && !isTemplate_)
				rowtemplate = this.Document.GetRowTemplate("STDLegalEntityAddress");
			
			// column ParentRowID was removed
			fieldRemove("ParentRowID");

			// onload stays true while the fields are built and is cleared at the end of initRow.
			onload = true;
			
			// An empty template makes Summary skip CalculatedSummary.
			summary_template_ = "";




			// Sequence starts at 0 and does not accept DB null.
			Sequence_ = new FieldInt(F_N_Sequence, new object[]{0});
				Sequence_.CodeName = "Int";
				Sequence_.AllowDBNull = false;
				Sequence_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");


				Sequence_.ParentRow = this;
		
			fieldAdd(F_N_Sequence, Sequence_);



			// IsDefault starts at -1. Its YesNo lookup table is loaded only when a Manager exists,
			// because the if governs only the next statement; the remaining settings always apply.
			IsDefault_ = new FieldEnum(F_N_IsDefault, new object[]{-1});

		    if(Manager != null)
			IsDefault_.DataTable = ((IRow)this).Manager.EnumeratorToDataTable("YesNo", false);
				IsDefault_.CodeName = "YesNo";
				IsDefault_.AllowDBNull = false;
				IsDefault_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");


				IsDefault_.ParentRow = this;
		
			fieldAdd(F_N_IsDefault, IsDefault_);



			// Name allows DB null while Address does not; both are localized strings limited to
			// 128 characters.
			Name_ = new FieldStringLocalized(F_N_Name, new object[]{string.Empty});
				Name_.MaxLength = 128;
				Name_.CodeName = "MultiLanguageString";
				Name_.AllowDBNull = true;
				Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");


				Name_.ParentRow = this;
		
			fieldAdd(F_N_Name, Name_);



			Address_ = new FieldStringLocalized(F_N_Address, new object[]{string.Empty});
				Address_.MaxLength = 128;
				Address_.CodeName = "MultiLanguageString";
				Address_.AllowDBNull = false;
				Address_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");


				Address_.ParentRow = this;
		
			fieldAdd(F_N_Address, Address_);


			// Empty block; a parent row needs no extra setup here.
			if (parent != null && !isTemplate_)
			{
				// column ParentRowID was removed
			}

			// When the base row has a ParentTreeRowID field it gets the tree parent's ID, or
			// Guid.Empty when there is none.
			if (this.FieldByName("ParentTreeRowID") != null){
				this.FieldByName("ParentTreeRowID").FieldValue = this.ParentTreeRow == null ? Guid.Empty : this.ParentTreeRow.ID;
			}
			
			      // Subscribes the row to a document that implements IObjectSubscriber.
			      if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber){
            	((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
           	 }

			onload = false;
		}
		
		/// <summary>
		/// Сохранить строку. Если аргумент является истиной Save сохраняет все дочерние коллекции в строке.
		/// </summary>
		public override bool Save(bool recursive)
		{
			// Template rows are never saved but still report true. Both manual hooks run either
			// way, with the recursive flag passed to the closing hook.
			bool res = true;
			
			BeforeSave_ManualCode();
			
			if (!isTemplate_){
				// column ParentRowID was removed
				
				res = base.Save(recursive);
			}
			
			
			AfterSave_ManualCode(recursive);

			return res;
		}

		/// <summary>
		/// Сохранить строку без сохранения дочерних коллекций в строке.
		/// </summary>
		public override bool Save()
		{
			bool res = true;
			
			// Same flow as Save(bool), with false passed to the closing hook.
			BeforeSave_ManualCode();
			
			if (!isTemplate_){
				// column ParentRowID was removed
				
				res = base.Save();
			}
			

			AfterSave_ManualCode(false);
			
			return res;
		}
		
		/// <summary>
		/// Получает дочернюю коллекцию строки по ключу
		/// </summary>
        public override IRowCollection PieceByKey(string Key)
		{
			// This row has no child collections, so every key, including a blank one, yields null.
			if (isTemplate_) return null;

			if (string.IsNullOrWhiteSpace(Key)) return null;

			return null;
		}
		
		string BELLERIA.BLL.Document.IRow.Summary {
    	get { return this.Summary; }
    }

		/// <summary>
		/// Order: template rows return TypeName; a non-empty summary template would be tried next,
		/// but initRow leaves it empty. An Address of "Main" gives "Main " with a trailing space.
		/// With an empty Address, the raw Name value is used if it is not null, else Sequence text
		/// cut to 511 characters. The result then passes through GetSummary_ManualCode.
		/// </summary>
		public override string Summary
		{
			get
			{
				if (isTemplate_) return TypeName;
				string result = string.Empty;

				if(!String.IsNullOrWhiteSpace(summary_template_))
				{
					result = CalculatedSummary(summary_template_);
					if(!String.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
				result =  string.Empty
				 + (FIELD_Address.IsEmpty ? string.Empty : Address_Summary + " ")
				+ string.Empty;

				if(String.IsNullOrWhiteSpace(result))
				{
				  if (FieldKeys.Count > 0)
       	   		  {
         	  		 IField field = FieldByName(F_N_Name);
         	  		 if (field != null && field.FieldValue != null)
            	      {
                  	   result = field.FieldValue.ToString();
                	  }
					else
					{
					    // Sequence text of 512 or more characters is cut to its first 511.
					    if(Sequence_Summary !=null)
						  if(Sequence_Summary.Length<512)
					  		 result = Sequence_Summary;
						  else
						  	    result = Sequence_Summary.Substring(0, 512 - 1);
					   }
             	   }
				}
				
				result = GetSummary_ManualCode(result);
				
				return result;
			}
		}

        /// <summary>
        /// The copy shares manager, document, parent and parents but is never a template. It is
        /// flagged isCopy_ before CopyTo fills its values.
        /// </summary>
        public override IRow Copy()
        {
            			IRow newRow = 
            			new STDLegalEntityAddress(manager_, document_, parent_, ParentRow,ParentTreeRow, false, TypeName);

			((STDLegalEntityAddress)newRow).isCopy_ = true;

			((IRow)this).CopyTo((IRow)newRow);

			return newRow;	
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Rebinds the typed references after the field collection is replaced; the keys must match
		/// the F_N_ constants or the casts fail.
		/// </summary>
		protected override void  loadFieldsBack()
		{
			Sequence_ = (FieldInt)this.fieldcollection[F_N_Sequence];
			IsDefault_ = (FieldEnum)this.fieldcollection[F_N_IsDefault];
			Name_ = (FieldStringLocalized)this.fieldcollection[F_N_Name];
			Address_ = (FieldStringLocalized)this.fieldcollection[F_N_Address];

			base.loadFieldsBack();
		}

		protected override void loadCollectionBack()
		{
			base.loadCollectionBack();
		}


		        /// <summary>
		        /// True because Name and Address are localized string fields.
		        /// </summary>
		        public override bool IsHaveMultilanguageData
        {
            get
            {
                return true;
            }
        }

        
        
        /// <summary>
        ///  Указывает, нужно ли добавлять изменения к журналу регистрации изменений
        /// </summary>
        public override bool IsLoggable
        {
        	// Changes to these rows are not added to the change log.
        	get
        	{
        	  return false;
        	}
        }

        #region Код обработчиков событий

				/// <summary>
				/// No collections of its own to set, so the call only passes through to the base.
				/// </summary>
				protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
		{
BELLERIA.BLL.Document.Row row = row_in as BELLERIA.BLL.Document.Row;

			base.setCollectionInCopy(row);
		}

        #endregion
        

        /// <summary>
        /// The manual-code hooks are empty; constructors, Save and Summary call them at fixed
        /// points.
        /// </summary>
        protected void BeforeConstructor_ManualCode()
        {
        }


        protected void AfterConstructor_ManualCode()
        {
        }


        /// <summary>
        /// Returns the summary unchanged.
        /// </summary>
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
}
