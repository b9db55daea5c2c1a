/*
 * Defines a document row for a person, holding surname, name, middle name, e-mail, photo,
 * birthday, gender, note and phone as typed field objects registered in the row's field
 * collection, plus a static class of field-name constants and journal column lists. Every
 * constructor calls the base row constructor, runs the empty before-hook, sets the type names,
 * calls initRow to build and register the fields, then runs the empty after-hook. The typed
 * properties read and write the Value of the private field objects, trimming strings to their
 * maximum length and dropping the time part of dates, while the _Summary properties turn ViewValue
 * into text. Summary builds a display caption from the name parts, loadFieldsBack re-binds the
 * private field references from the collection, and Copy builds a fresh row and hands it to
 * CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
namespace BELLERIA.BLL.Objects.STDPerson
{
	#region STDPersonMain

	///<summary>
	/// Персона
	///</summary>
	public class STDPersonMain : BELLERIA.BLL.Document.Row, BELLERIA.BLL.Document.IRow, BELLERIA.BLL.Document.IRowEvents
	{
		/// <summary>
		/// Row template fetched from the owning document in initRow under the name "STDPersonMain";
		/// it stays null for template rows and for rows whose document_ is null.
		/// </summary>
		protected BELLERIA.BLL.Document.IRow rowtemplate;

		/// <summary>
		/// Field-name keys: initRow passes each constant to its field's constructor and registers
		/// the field under an equal literal key, and loadFieldsBack looks the fields up again by
		/// these constants, so a rename must change the constant, the fieldAdd key and the matching
		/// STDPersonMain_Constants entry together.
		/// </summary>
		public const string F_N_Surname = "Surname";
		public const string F_N_Name = "Name";
		public const string F_N_MiddleName = "MiddleName";
		public const string F_N_EMail = "EMail";
		public const string F_N_Photo = "Photo";
		public const string F_N_BirthDay = "BirthDay";
		public const string F_N_Gender = "Gender";
		public const string F_N_Note = "Note";
		public const string F_N_PhoneNumber = "PhoneNumber";
		
		#region Поля

                /// <summary>
                /// Фамилия
                /// </summary>
                public BELLERIA.BLL.Fields.FieldString FIELD_Surname
                {
                    // Returns the field object itself rather than its value, so callers can reach
                    // its metadata such as Caption, MaxLength or ViewValue; it is the object
                    // created in initRow or the one re-bound by loadFieldsBack.
                    get {
                            return Surname_; 
                        }
                }


                public string Surname_Summary
                {
                    get
                    {
						// A null ViewValue becomes an empty string rather than null, which lets
						// Summary concatenate this text without null checks.
						return FIELD_Surname.ViewValue == null ? string.Empty : FIELD_Surname.ViewValue.ToString();
                    }
                }
                public string Surname
                {	
	                get
					{
                        return Surname_.Value;
                    }
					set
					{
						                            // Null, empty and whitespace-only values are stored
						                            // exactly as given, whatever their length; any other
						                            // value longer than 1024 characters is cut to its
						                            // first 1024, the same limit set as MaxLength in
						                            // initRow. Example: a 1500-character surname is
						                            // stored as characters 0 to 1023, while a
						                            // 20-character one is stored unchanged.
						                            if (string.IsNullOrWhiteSpace(value))
                            {
                                Surname_.Value = value;
                            }
                            else
                            {
                                Surname_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                            }
                    }
                        
                }

                        /// <summary>
                /// Имя
                /// </summary>
                public BELLERIA.BLL.Fields.FieldString FIELD_Name
                {
                    get {
                            return Name_; 
                        }
                }


                public string Name_Summary
                {
                    get
                    {
						// Same null-to-empty rule as Surname_Summary, applied to the name field's
						// ViewValue.
						return FIELD_Name.ViewValue == null ? string.Empty : FIELD_Name.ViewValue.ToString();
                    }
                }
				[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId="Name")]				public string Name
                {	
	                get
					{
                        return Name_.Value;
                    }
					set
					{
						                            // Same rule as the Surname setter: blank values pass
						                            // through untouched, others are cut to 1024
						                            // characters.
						                            if (string.IsNullOrWhiteSpace(value))
                            {
                                Name_.Value = value;
                            }
                            else
                            {
                                Name_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                            }
                    }
                        
                }

                        /// <summary>
                /// Отчество
                /// </summary>
                public BELLERIA.BLL.Fields.FieldString FIELD_MiddleName
                {
                    get {
                            return MiddleName_; 
                        }
                }


                public string MiddleName_Summary
                {
                    get
                    {
						return FIELD_MiddleName.ViewValue == null ? string.Empty : FIELD_MiddleName.ViewValue.ToString();
                    }
                }
                public string MiddleName
                {	
	                get
					{
                        return MiddleName_.Value;
                    }
					set
					{
						                            // Blank middle names are stored as given; longer
						                            // non-blank ones keep only their first 1024
						                            // characters.
						                            if (string.IsNullOrWhiteSpace(value))
                            {
                                MiddleName_.Value = value;
                            }
                            else
                            {
                                MiddleName_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                            }
                    }
                        
                }

                        /// <summary>
                /// E-mail
                /// </summary>
                public BELLERIA.BLL.Fields.FieldString FIELD_EMail
                {
                    get {
                            return EMail_; 
                        }
                }


                public string EMail_Summary
                {
                    get
                    {
						return FIELD_EMail.ViewValue == null ? string.Empty : FIELD_EMail.ViewValue.ToString();
                    }
                }
                public string EMail
                {	
	                get
					{
                        return EMail_.Value;
                    }
					set
					{
						                            // Only the length is enforced here; the e-mail
						                            // pattern set in initRow is held by the field and is
						                            // not applied by this setter.
						                            if (string.IsNullOrWhiteSpace(value))
                            {
                                EMail_.Value = value;
                            }
                            else
                            {
                                EMail_.Value = value.Length > 1024 ? value.Substring(0, 1024) : value;
                            }
                    }
                        
                }

                        /// <summary>
		/// Фото
		/// </summary>
		public BELLERIA.BLL.Fields.FieldImage FIELD_Photo
		{
			get {
					return Photo_; 
				}
		}


		        public string Photo_Summary
		{
			get
			{
				// Text form of the image field's ViewValue, or an empty string when that is null;
				// the content of the text depends on FieldImage.
				return FIELD_Photo.ViewValue == null ? string.Empty : FIELD_Photo.ViewValue.ToString();
			}
		}
		public byte[] Photo
		{	
			get
			{
				// The stored value is cast to byte[], so whatever the field holds must be a byte
				// array or null; the setter below stores the given array reference with no length
				// limit.
				return (byte[])Photo_.Value;
			}
			set
			{
								Photo_.Value = value;
			}
		} 

                        /// <summary>
                /// День рождения
                /// </summary>
                public BELLERIA.BLL.Fields.FieldDate FIELD_BirthDay
                {
                    get {
                            return BirthDay_; 
                        }
                }


                public string BirthDay_Summary
                {
                    get
                    {
						// Uses the field's ViewValue, which may be formatted differently from the
						// raw DateTime returned by BirthDay.
						return FIELD_BirthDay.ViewValue == null ? string.Empty : FIELD_BirthDay.ViewValue.ToString();
                    }
                }
                public DateTime BirthDay
                {	
					get
					{
                        return BirthDay_.Value;
                    }
					set
					{
                                                // Keeps only the calendar date: for example
                                                // 2021-03-15 18:45:10 is stored as 2021-03-15
                                                // 00:00:00. The new DateTime has
                                                // DateTimeKind.Unspecified, so a Utc or Local kind
                                                // on the input is not carried over.
                                                BirthDay_.Value = new DateTime(value.Year, value.Month, value.Day);
                    }
                        
                }

                        /// <summary>
                /// Пол
                /// </summary>
                public BELLERIA.BLL.Fields.FieldEnum FIELD_Gender
                {
                    get {
                            return Gender_; 
                        }
                }


                public string Gender_Summary
                {
                    get
                    {
						return FIELD_Gender.ViewValue == null ? string.Empty : FIELD_Gender.ViewValue.ToString();
                    }
                }
                public enumGender Gender
                {	
	                get
					{
                        // The cast to enumGender performs no range check, so a fresh row, whose
                        // default from initRow is -1, returns (enumGender)(-1) whether or not the
                        // enum defines that value.
                        return (enumGender)Gender_.Value;
                    }
					set
					{
                        // Stores the enum's underlying integer, the same form the getter casts
                        // back from.
                        Gender_.Value = (int)value;
                    }
						
                        
                }

                        /// <summary>
                /// Примечание
                /// </summary>
                public BELLERIA.BLL.Fields.FieldMemoLocalized FIELD_Note
                {
                    get {
                            return Note_; 
                        }
                }


                public string Note_Summary
                {
                    get
                    {
						return FIELD_Note.ViewValue == null ? string.Empty : FIELD_Note.ViewValue.ToString();
                    }
                }
                public string Note
                {	
	                get
					{
                        return Note_.Value;
                    }
					set
					{
                        // The note is passed through with no length check; initRow sets no
                        // MaxLength on this localized memo field.
                        Note_.Value = value;
                    }
                        
                }

                        /// <summary>
                /// Телефон
                /// </summary>
                public BELLERIA.BLL.Fields.FieldString FIELD_PhoneNumber
                {
                    get {
                            return PhoneNumber_; 
                        }
                }


                public string PhoneNumber_Summary
                {
                    get
                    {
						return FIELD_PhoneNumber.ViewValue == null ? string.Empty : FIELD_PhoneNumber.ViewValue.ToString();
                    }
                }
                public string PhoneNumber
                {	
	                get
					{
                        return PhoneNumber_.Value;
                    }
					set
					{
						                            // Blank phone numbers are stored as given; others
						                            // are cut to 128 characters, matching the MaxLength
						                            // set in initRow. Example: a 200-character value
						                            // keeps its first 128.
						                            if (string.IsNullOrWhiteSpace(value))
                            {
                                PhoneNumber_.Value = value;
                            }
                            else
                            {
                                PhoneNumber_.Value = value.Length > 128 ? value.Substring(0, 128) : value;
                            }
                    }
                        
                }

		/// <summary>
		/// Backing field objects; all start null and are set by initRow during construction, then
		/// re-bound by loadFieldsBack from the field collection.
		/// </summary>
		private BELLERIA.BLL.Fields.FieldString Surname_ = null;
		private BELLERIA.BLL.Fields.FieldString Name_ = null;
		private BELLERIA.BLL.Fields.FieldString MiddleName_ = null;
		private BELLERIA.BLL.Fields.FieldString EMail_ = null;
		private BELLERIA.BLL.Fields.FieldImage Photo_ = null;
		private BELLERIA.BLL.Fields.FieldDate BirthDay_ = null;
		private BELLERIA.BLL.Fields.FieldEnum Gender_ = null;
		private BELLERIA.BLL.Fields.FieldMemoLocalized Note_ = null;
		private BELLERIA.BLL.Fields.FieldString PhoneNumber_ = null;
        
		#endregion // поля
		
		#region Все строки документа

		#endregion // Все строки документа
		


		/// <summary>
        /// Персона. Конструктор нового экземпляра объекта STDPersonMain
        /// </summary>
		public STDPersonMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, System.Guid IDnew) :
			base(parent, parentRow) 
        { 		
			// The before-hook runs ahead of the assignments to typeName_ and documentTypeName_, so
			// code placed in it cannot rely on those values yet.
			BeforeConstructor_ManualCode();

			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			// Only this constructor marks the row as new, and it does so before initRow builds the
			// fields.
			isNew = true;
			initRow(parent, parentRow); 
			
			// The ID is written with onload raised, the same flag initRow raises while it fills
			// field defaults, and it is lowered again right after.
			onload = true;
			// Relies on an ID field already existing in the collection; FieldByName can return
			// null, as the ParentTreeRowID check in initRow shows, and FieldValue on null would
			// throw a NullReferenceException.
			this.FieldByName("ID").FieldValue = IDnew;
			onload = false; 
			

			AfterConstructor_ManualCode();

        }

		/// <summary>
        /// Персона. Конструктор объекта STDPersonMain
        /// </summary>
		public STDPersonMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow) :
			base(parent, parentRow) 
		{
			// Constructor for an existing row: unlike the IDnew variant it neither sets isNew nor
			// writes an ID.
			BeforeConstructor_ManualCode();

			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow); 
			AfterConstructor_ManualCode();

		}

		/// <summary>
        /// Персона. Конструктор объекта STDPersonMain
        /// </summary>
		public STDPersonMain(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow) :
			base(parent, parentRow, parentTreeRow)
		{
            // The tree parent goes to the base constructor; initRow later writes its ID into
            // ParentTreeRowID when that field exists.
            BeforeConstructor_ManualCode();

			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow); 
			AfterConstructor_ManualCode();

		}

		/// <summary>
        /// Персона. Конструктор объекта STDPersonMain
        /// </summary>
		public STDPersonMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent, 
			BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
			: base(document, parent, parentRow, parentTreeRow, template)
		{
            // The template flag goes to the base constructor; initRow, Save, Summary and
            // PieceByKey each branch on isTemplate_ afterwards.
            BeforeConstructor_ManualCode();
			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);		


			AfterConstructor_ManualCode();

		}

		/// <summary>
        /// Персона. Конструктор объекта STDPersonMain
        /// </summary>
		public STDPersonMain(BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
			BELLERIA.BLL.Document.IRow parentRow, bool template)
			: base(document, parent, parentRow, template)
		{
           
			// Same sequence as the other constructors, without a tree parent.
			BeforeConstructor_ManualCode();

			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);

			AfterConstructor_ManualCode();

		}

		/// <summary>
		/// Персона. Конструктор объекта STDPersonMain.
		/// Необходим для удалённой работы с документами.
		/// </summary>
		public STDPersonMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
			BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
        {
            // Manager-aware variant, the one Copy uses; the typeName argument is handed to the
            // base, yet typeName_ is then overwritten with "STDPersonMain".
            BeforeConstructor_ManualCode();

						typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);	
			AfterConstructor_ManualCode();


        }

		/// <summary>
		/// Персона. Конструктор объекта STDPersonMain.
		/// Необходим для удалённой работы с документами.
		/// </summary>
		public STDPersonMain(IDocumentManager manager, BELLERIA.BLL.Document.IDocument document, BELLERIA.BLL.Document.IRowCollection parent,
			BELLERIA.BLL.Document.IRow parentRow, bool template, string typeName)
            : base(manager, document, parent, parentRow, template, typeName)
        {
            
			// Same as the previous constructor but without a tree parent.
			BeforeConstructor_ManualCode();

			typeName_ = "STDPersonMain";
			documentTypeName_ = "STDPerson";
			initRow(parent, parentRow);


			AfterConstructor_ManualCode();

        }

		
		/// <summary>
		/// Builds and registers the nine fields in a fixed order and wires the row into its
		/// document; each constructor calls it exactly once, after the type names are set, so all
		/// typed properties, Summary and loadFieldsBack depend on it having run.
		/// </summary>
		private void initRow(BELLERIA.BLL.Document.IRowCollection parent, BELLERIA.BLL.Document.IRow parentRow)
		{
			rowDataType_ = BELLERIA.BLL.Document.RowDataType.Row;
			// The row caption is stored Base64-encoded and decoded through SystemUtils at run
			// time.
			current_caption_ = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgdC90L7QstC90YvQtSDQtNCw0L3QvdGL0LU=");
			// A template is requested only when the row has a document and is not a template
			// itself, so building a template row never asks the document for a template.
			if(document_ != null && isTemplate_ == false)
				rowtemplate = this.Document.GetRowTemplate("STDPersonMain");
			// The ParentRowID field is removed before any person fields are created.
			this.fieldRemove("ParentRowID");
															
			// onload stays raised from here until the end of initRow, covering field creation, the
			// ParentTreeRowID write and the document subscription.
			onload = true;

				
			// With an empty summary template, Summary skips CalculatedSummary and builds its text
			// from the name fields.
			summary_template_ = "";
			#region Создание полей 
						// Фамилия
			Surname_ = new BELLERIA.BLL.Fields.FieldString(F_N_Surname, new object[]{string.Empty});
			// Every field below follows the same steps: construct with its name constant and a
			// default inside an object array, set MaxLength where it applies, CodeName,
			// AllowDBNull and a Base64-decoded caption, point ParentRow at this row, then fieldAdd
			// under the field name. Surname and Gender are the only two with AllowDBNull set to
			// false.
			Surname_.MaxLength = 1024;
			Surname_.CodeName = @"ChildField";
			Surname_.AllowDBNull = false;
			Surname_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC80LjQu9C40Y8=");
			Surname_.ParentRow = this;
			fieldAdd("Surname", Surname_);
						// Имя
			Name_ = new BELLERIA.BLL.Fields.FieldString(F_N_Name, new object[]{string.Empty});
			// Name allows DB nulls, unlike Surname, and shares the 1024-character limit.
			Name_.MaxLength = 1024;
			Name_.CodeName = @"ChildField";
			Name_.AllowDBNull = true;
			Name_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGP");
			Name_.ParentRow = this;
			fieldAdd("Name", Name_);
						// Отчество
			MiddleName_ = new BELLERIA.BLL.Fields.FieldString(F_N_MiddleName, new object[]{string.Empty});
			MiddleName_.MaxLength = 1024;
			MiddleName_.CodeName = @"ChildField";
			MiddleName_.AllowDBNull = true;
			MiddleName_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J7RgtGH0LXRgdGC0LLQvg==");
			MiddleName_.ParentRow = this;
			fieldAdd("MiddleName", MiddleName_);
						// E-mail
			EMail_ = new BELLERIA.BLL.Fields.FieldString(F_N_EMail, new object[]{string.Empty});
			EMail_.MaxLength = 1024;
			EMail_.CodeName = @"ChildField";
			EMail_.AllowDBNull = true;
			EMail_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("RS1tYWls");
			EMail_.ParentRow = this;
			fieldAdd("EMail", EMail_);
			// The e-mail validation expression is stored Base64-encoded, decoded here and assigned
			// after the field has been registered.
			EMail_.ValidateRegexp=BELLERIA.Common.SystemUtils.StringFromBase64String("XlthLXpBLVowLTkuXyUrLV0rQFthLXpBLVowLTkuLV0rXC5bYS16QS1aXXsyLDZ9JA==");
			// Фото
			Photo_ = new BELLERIA.BLL.Fields.FieldImage(F_N_Photo, new object[]{null, this.TypeName, this});
			// Unlike the other fields, the image field receives the row's TypeName and the row
			// itself in its constructor arguments, next to a null default value.
			Photo_.CodeName = @"Image";
			Photo_.AllowDBNull = true;
			Photo_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQvtGC0L4=");
			Photo_.ParentRow = this;
			fieldAdd("Photo", Photo_);
						// День рождения
			BirthDay_ = new BELLERIA.BLL.Fields.FieldDate(F_N_BirthDay, new object[]{null});
			BirthDay_.CodeName = @"ChildField";
			BirthDay_.AllowDBNull = true;
			BirthDay_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQsNGC0LAg0YDQvtC20LTQtdC90LjRjw==");
			BirthDay_.ParentRow = this;
			fieldAdd("BirthDay", BirthDay_);
						// Пол
			Gender_ = new BELLERIA.BLL.Fields.FieldEnum(F_N_Gender, new object[]{-1});
			if (this.Manager != null)
			Gender_.DataTable = this.Manager.EnumeratorToDataTable(F_N_Gender, false);
			Gender_.CodeName = @"ChildField";
			Gender_.AllowDBNull = false;
			Gender_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC7");
			Gender_.ParentRow = this;
			fieldAdd("Gender", Gender_);
						// Примечание
			Note_ = new BELLERIA.BLL.Fields.FieldMemoLocalized(F_N_Note, new object[]{string.Empty});
			// Note uses a localized memo field under the MultiLanguageMemo code name and, unlike
			// the string fields, gets no MaxLength.
			Note_.CodeName = @"MultiLanguageMemo";
			Note_.AllowDBNull = true;
			Note_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/RgNC40LzQtdGH0LDQvdC40LU=");
			Note_.ParentRow = this;
			fieldAdd("Note", Note_);
						// Телефон
			PhoneNumber_ = new BELLERIA.BLL.Fields.FieldString(F_N_PhoneNumber, new object[]{string.Empty});
			// The 128-character limit here matches the truncation done by the PhoneNumber setter.
			PhoneNumber_.MaxLength = 128;
			PhoneNumber_.CodeName = @"ChildField";
			PhoneNumber_.AllowDBNull = true;
			PhoneNumber_.Caption = BELLERIA.Common.SystemUtils.StringFromBase64String("0KLQtdC70LXRhNC+0L0=");
			PhoneNumber_.ParentRow = this;
			fieldAdd("PhoneNumber", PhoneNumber_);		
			#endregion //создание полей
			#region инициализация коллекций		
						
			#endregion //инициализация коллекций
			#region заполнение коллекций
			if(parent != null && isTemplate_ == false)
		    {
				
		    }
			#endregion //заполнение коллекций
			// ParentTreeRowID is written only when that field exists; a row without a tree parent
			// gets Guid.Empty, otherwise it gets the tree parent's ID.
			if(this.FieldByName("ParentTreeRowID")!=null)
			{
			this.FieldByName("ParentTreeRowID").FieldValue = (this.ParentTreeRow == null ? System.Guid.Empty : this.ParentTreeRow.ID);
			} // if 
			

			//Подписываем строку в объекте
			if (this.Document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)this.Document).SubScribe_Row(this);
			}
			// Lowered only after the document subscription, closing the span opened before the
			// fields were created.
			onload = false;
		}

#region События сохранения
		/// <summary>
		/// Template rows skip base.Save and report true; both hooks run in either case, and the
		/// after-hook receives the recursive flag, not the save result.
		/// </summary>
		public override bool Save(bool recursive)
		{
            bool result = true;
            BeforeSave_ManualCode();
            if (isTemplate_ == false)
                result = base.Save(recursive);

            AfterSave_ManualCode(recursive);
			return result;
		}

		/// <summary>
		/// Same flow as Save(bool) without recursion; the after-hook is passed false.
		/// </summary>
		public override bool Save()
		{
            bool result = true;
            BeforeSave_ManualCode();       
            if (isTemplate_ == false)
                result = base.Save();

            AfterSave_ManualCode(false);
			return result;
		}
	
		
		
#endregion // События сохранения
				
		#region Методы 

        /// <summary>
        /// Template rows and null or whitespace keys return null before the key is examined;
        /// otherwise the key is matched in the switch and rows, which starts as null, is returned.
        /// </summary>
        public override BELLERIA.BLL.Document.IRowCollection PieceByKey(string Key)
        {
			
			if(isTemplate_)
				return null;
			
			if (string.IsNullOrWhiteSpace(Key))
                return null;
            
        	string keys, RowType;
			keys = Key;
			RowType = keys;
			BELLERIA.BLL.Document.IRowCollection rows = null;
			switch (RowType)
			{
				default:
					break;
			}
           

            return rows;

        }
		
		#endregion //Методы 
		#region Свойства

		/// <summary>
		/// The explicit IRow.Summary forwards to the public override, so both ways of asking give
		/// one result.
		/// </summary>
		string BELLERIA.BLL.Document.IRow.Summary
		{
			get
			{
				return this.Summary;
			}
		}
		
		
		/// <summary>
		/// Order of choices: a template row returns TypeName; a non-blank result of the summary
		/// template wins next; otherwise the name parts are joined, with a fallback when that is
		/// blank; the manual hook gets the final word.
		/// </summary>
		public override string Summary
		{
			get
			{
				if(isTemplate_) 
					return base.TypeName;
				
				string result = string.Empty;

				// шаблон подписи
                if (!string.IsNullOrWhiteSpace(summary_template_ ))
                {
                    result = CalculatedSummary(summary_template_);
					
					if (!string.IsNullOrWhiteSpace(result))
                    {
                        return result;
                    }
                   
                }
 
// Each non-empty part adds its display text followed by a space, so the result keeps a trailing
// space: surname "A", name "B" and an empty middle name give "A B ". IsEmpty decides whether a
// part is used, while its text comes from the _Summary property.
result = string.Empty+ (FIELD_Surname.IsEmpty?string.Empty:Surname_Summary + " ") + (FIELD_Name.IsEmpty?string.Empty:Name_Summary + " ") + (FIELD_MiddleName.IsEmpty?string.Empty:MiddleName_Summary + " ") + string.Empty;
				if (string.IsNullOrWhiteSpace(result))
                {
                    
                    // Fallback when all three parts gave blank text: with at least one field
                    // registered, the raw value of the Name field is used when it is not null;
                    // otherwise Surname_Summary is taken whole below 512 characters and cut to its
                    // first 511 from 512 on. Example: a 600-character surname text yields 511
                    // characters, a 300-character one stays whole.
                    if (this.FieldKeys.Count > 0)
                    {
                        BELLERIA.BLL.Document.IField fld = FieldByName(STDPersonMain.F_N_Name);
                        if (fld != null && fld.FieldValue != null)
                        {
                            result = (fld.FieldValue).ToString();
                        }
                        else
                        {
                            if (Surname_Summary != null)
                                if (Surname_Summary.Length < 512)
                                    result = Surname_Summary;
                                else
                                    result = Surname_Summary.Substring(0, 511);
                        }
                        
                    }
                    
                }
				// Final pass through the manual hook, which returns its argument unchanged.
				result = GetSummary_ManualCode(result);		

				return result;

			} // get 
		
		} // Summary

		#region Методы Copy/Clone



		/// <summary>
		/// Creates a non-template row with the same manager, document, parent collection, parent
		/// row and tree parent, marks it as a copy, then lets CopyTo move the data. Because that
		/// constructor runs initRow, the new row has its own fields and is subscribed to the
		/// document before any values are copied.
		/// </summary>
		public override BELLERIA.BLL.Document.IRow Copy()
		{
            BELLERIA.BLL.Document.IRow rownew = new STDPersonMain(manager_, document_, parent_, base.ParentRow, base.ParentTreeRow, false, this.TypeName);
            ((STDPersonMain)rownew).isCopy_ = true;
		    this.CopyTo(rownew);

			return rownew;
			   
		} // Copy


		/// <summary>
		/// Delegates entirely to the base CopyTo; this class adds no copy steps of its own.
		/// </summary>
		public override void CopyTo(BELLERIA.BLL.Document.IRow row)
		{
			base.CopyTo(row);
			#region STDPersonMain_Copy

			#endregion //STDPersonMain_Copy
		}
		
		#endregion // Методы Copy/Clone


		/// <summary>
		/// Re-binds each private field reference to the object held in fieldcollection under its
		/// name constant, then calls the base. Each cast needs the stored object to be of the type
		/// initRow created, otherwise an InvalidCastException is thrown.
		/// </summary>
		protected override void loadFieldsBack()
		{	

			Surname_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Surname];
			Name_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_Name];
			MiddleName_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_MiddleName];
			EMail_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_EMail];
			Photo_ = (BELLERIA.BLL.Fields.FieldImage)fieldcollection[F_N_Photo];
			BirthDay_ = (BELLERIA.BLL.Fields.FieldDate)fieldcollection[F_N_BirthDay];
			Gender_ = (BELLERIA.BLL.Fields.FieldEnum)fieldcollection[F_N_Gender];
			Note_ = (BELLERIA.BLL.Fields.FieldMemoLocalized)fieldcollection[F_N_Note];
			PhoneNumber_ = (BELLERIA.BLL.Fields.FieldString)fieldcollection[F_N_PhoneNumber];

            base.loadFieldsBack();
            
		}

		protected override void loadCollectionBack()
		{ 
			
            base.loadCollectionBack();
		}
		
		public override  bool IsHaveMultilanguageData
		{
			get
			{
				// Returns true for every person row, template or not; the row carries a localized
				// Note field.
				return true;
			}
		}
		
		public override  bool IsLoggable
		{
			get
			{
				// Returns false for every person row, template or not.
				return false;
			}
		}

		protected override void setCollectionInCopy(BELLERIA.BLL.Document.Row row_in)
        {
			base.setCollectionInCopy(row_in); 
        }

		#region Методы ручного кода
		/// <summary>
		/// These hooks are empty or pass-through; the constructors, Save and Summary call them at
		/// fixed points, so code placed in them runs at exactly those points.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Ожидание>")]
		protected void BeforeConstructor_ManualCode()
		{
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Ожидание>")]
		protected void AfterConstructor_ManualCode()
		{
		}
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Ожидание>")]
        protected string GetSummary_ManualCode(string result)
        {
            // Returns the summary text unchanged.
            return result;
        }
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "<Ожидание>")]
		protected void BeforeSave_ManualCode()
		{
		}
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "<Ожидание>")]
		protected void AfterSave_ManualCode(bool result)
		{
		}

        #endregion //Методы ручного кода
		#endregion	//Свойства
		
		#region Взаимодействие с 1С

		#region Запись в 1С

		#endregion
		#region Чтение из 1С

		#endregion
		#endregion

	}

	#endregion // STDPersonMain
	
	
	/// <summary>
	/// Name constants for the person row; each equals the matching field name used in
	/// STDPersonMain, and every filter constant equals its field name except Gender_Filter, which
	/// is "Gender_ID".
	/// </summary>
	public static class STDPersonMain_Constants 
	{
		///<summary>Константа: Имя объекта в конфигурации LordaVel действия </summary>
        public const string STDPersonMain_TypeName = "STDPersonMain"; 
        
        ///<summary>Константа: Фамилия / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Фамилия" </summary>
        public const string Surname = "Surname";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Фамилия </summary>
        public const string Surname_Filter = "Surname";
        ///<summary>Константа: Имя / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Имя" </summary>
        public const string Name = "Name";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Имя </summary>
        public const string Name_Filter = "Name";
        ///<summary>Константа: Отчество / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Отчество" </summary>
        public const string MiddleName = "MiddleName";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Отчество </summary>
        public const string MiddleName_Filter = "MiddleName";
        ///<summary>Константа: E-mail / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: E-mail" </summary>
        public const string EMail = "EMail";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - E-mail </summary>
        public const string EMail_Filter = "EMail";
        ///<summary>Константа: Фото / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Фото" </summary>
        public const string Photo = "Photo";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Фото </summary>
        public const string Photo_Filter = "Photo";
        ///<summary>Константа: День рождения / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: День рождения" </summary>
        public const string BirthDay = "BirthDay";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - День рождения </summary>
        public const string BirthDay_Filter = "BirthDay";
        ///<summary>Константа: Пол / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Пол" </summary>
        public const string Gender = "Gender";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Пол </summary>
        public const string Gender_Filter = "Gender_ID";
        ///<summary>Константа: Примечание / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Примечание" </summary>
        public const string Note = "Note";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Примечание </summary>
        public const string Note_Filter = "Note";
        ///<summary>Константа: Телефон / Код свойства в конфигурации LordaVel действия "STDPersonMain" - "Поля: Телефон" </summary>
        public const string PhoneNumber = "PhoneNumber";
        
        ///<summary>Константа: Фильтр по установленному флагу в свойстве - Телефон </summary>
        public const string PhoneNumber_Filter = "PhoneNumber";

        /// <summary>
        /// Возвращает заголовок профиля документа
        /// </summary>
        public static string STDPersonMain_Caption(System.Globalization.CultureInfo Culture)
        {
            // Reads the "Caption" string from the Document resources for the given culture; with a
            // null culture, ResourceManager falls back to the current UI culture.
            var caption = Resources.Document.ResourceManager;
            return (caption.GetString("Caption", Culture));
        }

		/// <summary>
        /// Колонки журнала Оперативные показатели, для базовой конфигурации (можно расширить или переопределить в данном методе).
        /// </summary>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            IFDJournalParameterColumn col;

            // Starts from the system columns and appends one column per field in the order the
            // fields are declared; titles come from the STDPersonMain_DefView resources keyed by
            // field name, and a null culture passes null as the culture name.
            List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);

            var columnTitles = Resources.STDPersonMain_DefView.ResourceManager;

            // Every column below sorts as a string; DbType follows the field's storage: String for
            // text fields, Binary for Photo, DateTime for BirthDay.
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.Surname, columnTitles.GetString(STDPersonMain_Constants.Surname, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.Name, columnTitles.GetString(STDPersonMain_Constants.Name, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.MiddleName, columnTitles.GetString(STDPersonMain_Constants.MiddleName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.EMail, columnTitles.GetString(STDPersonMain_Constants.EMail, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(col);
            // The photo column is typed Binary yet still declared with string sorting, like every
            // other column here.
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.Photo, columnTitles.GetString(STDPersonMain_Constants.Photo, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.Binary, typeof(BELLERIA.BLL.Fields.FieldImage));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.BirthDay, columnTitles.GetString(STDPersonMain_Constants.BirthDay, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.DateTime, typeof(BELLERIA.BLL.Fields.FieldDate));
            columns.Add(col);
            // The gender column is registered under "Gender" with DbType.String, not under the
            // "Gender_ID" filter name.
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.Gender, columnTitles.GetString(STDPersonMain_Constants.Gender, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldEnum));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.Note, columnTitles.GetString(STDPersonMain_Constants.Note, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldMemoLocalized));
            columns.Add(col);
            col = new BELLERIA.BLL.Common.FDJournalParameterColumn(STDPersonMain_Constants.PhoneNumber, columnTitles.GetString(STDPersonMain_Constants.PhoneNumber, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(BELLERIA.BLL.Fields.FieldString));
            columns.Add(col);

            return columns;
        }

				/// <summary>
		/// Колонки профиля журнала viewSTDPersonMain, для базовой конфигурации (можно расширить или переопределить в данном методе).
		/// </summary>
		/// <param name="culture"></param>
		/// <returns></returns>
		public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDPersonMain(System.Globalization.CultureInfo culture)
		{
		    IFDJournalParameterColumn col;

			// Returns just the system columns from DefaultSystemRowViewColumns; no person field
			// columns are added to this list.
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			var columnTitles = Resources.viewSTDPersonMain.ResourceManager;
			return columns;
        }
	}
}
