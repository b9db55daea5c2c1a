/*
 * Defines the "Users" row of the "FDUsers" document type, which holds three string fields: Login,
 * Password and DomainName. Every constructor runs the same sequence: the empty before-hook, then
 * setting the type names, then initRow to build and register the fields, then the empty
 * after-hook. initRow ties each field to this row and subscribes the row to the document when the
 * document is an IObjectSubscriber. The typed properties read and write through private field
 * objects, which loadFieldsBack re-binds to the loaded field collection. Save, Summary and Copy
 * delegate to the Row base, and template rows skip the base save.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;

using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDUsers { 
	/// <summary >
	/// Строка: Логины
	/// </summary>
	public class Users: Row, IRow, IRowEvents {
		
		/// <summary>
		/// Set in initRow to the document's "Users" template row only when a document exists and
		/// this row is not itself a template; otherwise it stays null.
		/// </summary>
		protected IRow rowtemplate;

		 // Константы --------------------------------------------

		public const string F_N_Login = BELLERIA.BLL.Objects.FDUsers.Users_Constants.Login;

		public const string F_N_Password = BELLERIA.BLL.Objects.FDUsers.Users_Constants.Password;

		public const string F_N_DomainName = BELLERIA.BLL.Objects.FDUsers.Users_Constants.DomainName;
		
		
		// Поля --------------------------------------------------
		/// <summary >
        /// Код для обращения к полю "Login" из кода:
		/// FIELD_Login
		/// </summary>
		public FieldString FIELD_Login { get { return Login_; } }
		/// <summary>
		/// Turns a null ViewValue into an empty string, so Summary and other callers never get null
		/// from this property.
		/// </summary>
		public string Login_Summary { get { return Login_.ViewValue == null ? string.Empty : Login_.ViewValue.ToString(); } }        
		/// <summary >
        /// Код для обращения к значению поля "Login"
        /// <para/> пример: Login = "222",
        /// <para/> значение не проверяется на допустимую длину
        /// </summary>
		public string Login {
			// Null or blank input is stored as it is; anything else is cut to 64 characters to
			// match Login_.MaxLength, so a 70-character login keeps only its first 64.
			set { 
				if ( string.IsNullOrWhiteSpace(value) ) Login_.Value = value;
					else Login_.Value = value.Length>64?value.Substring(0,64):value; 
			}
			get {
				return Login_.Value;
			}
		}
		/// <summary >
        /// Код для обращения к полю "Password" из кода:
		/// FIELD_Password
		/// </summary>
		public FieldPassword FIELD_Password { get { return Password_; } }
		public string Password_Summary { get { return Password_.ViewValue == null ? string.Empty : Password_.ViewValue.ToString(); } }        
		/// <summary >
        /// Код для обращения к значению поля "Password"
        /// <para/> пример: Password = "222",
        /// <para/> значение не проверяется на допустимую длину
        /// </summary>
		public string Password {
			// Same rule with a 255-character limit, matching Password_.MaxLength.
			set { 
				if ( string.IsNullOrWhiteSpace(value) ) Password_.Value = value;
					else Password_.Value = value.Length>255?value.Substring(0,255):value; 
			}
			get {
				return Password_.Value;
			}
		}
		/// <summary >
        /// Код для обращения к полю "DomainName" из кода:
		/// FIELD_DomainName
		/// </summary>
		public FieldString FIELD_DomainName { get { return DomainName_; } }
		public string DomainName_Summary { get { return DomainName_.ViewValue == null ? string.Empty : DomainName_.ViewValue.ToString(); } }        
		/// <summary >
        /// Код для обращения к значению поля "DomainName"
        /// <para/> пример: DomainName = "222",
        /// <para/> значение не проверяется на допустимую длину
        /// </summary>
		public string DomainName {
			// Same rule with a 255-character limit, matching DomainName_.MaxLength.
			set { 
				if ( string.IsNullOrWhiteSpace(value) ) DomainName_.Value = value;
					else DomainName_.Value = value.Length>255?value.Substring(0,255):value; 
			}
			get {
				return DomainName_.Value;
			}
		}		 

		// переменные для полей класса -------------------------
	
		private FieldString Login_ = null;

		/// <summary>
		/// These field objects are created in initRow and replaced in loadFieldsBack. The typed
		/// properties dereference them, so they must be set before any property is used.
		/// </summary>
		private FieldPassword Password_ = null;

		private FieldString DomainName_ = null;	

		// Конструктор 1 ---------------------------
		public Users( IRowCollection parent, IRow parentRow, Guid IDnew) : base(parent, parentRow) {
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			isNew = true;
			initRow( parent, parentRow);
			// The new ID is written while onload is set, which is the same flag initRow raises
			// while it builds fields. The flag is cleared right after.
			onload=true;
			FieldByName("ID").FieldValue = IDnew;
			onload=false;
			AfterConstructor_ManualCode();
		}
		// Конструктор 3 ---------------------------
		public Users( IRowCollection parent, IRow parentRow) : base(parent, parentRow) { 
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}
		// Конструктор 4 ---------------------------
		public Users( IRowCollection parent, IRow parentRow, IRow parentTreeRow) : base(parent, parentRow, parentTreeRow) { 
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}
		// Конструктор 5 ---------------------------
		public Users( IDocument document, IRowCollection parent, IRow parentRow , IRow parentTreeRow, bool template)
						: base(document, parent, parentRow, parentTreeRow, template) { 
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}
		// Конструктор 6 ---------------------------
		public Users( IDocument document, IRowCollection parent, IRow parentRow, bool template)
						: base(document, parent, parentRow, template) { 
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
				
			AfterConstructor_ManualCode();
		}		 
		// Конструктор 7 ---------------------------
		public Users( IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow , 
						IRow parentTreeRow, bool template, string typeName)
						: base(manager, document, parent, parentRow , parentTreeRow, template, typeName) {
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}	
		// Конструктор 8 ---------------------------
		public Users( IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow , bool template, string typeName)
						: base(manager, document, parent, parentRow, template, typeName) {
			BeforeConstructor_ManualCode();
			typeName_ =  "Users";
			documentTypeName_ =  "FDUsers";
			initRow( parent, parentRow);
			AfterConstructor_ManualCode();
		}		
		/// <summary>
		/// Shared by every constructor. It removes the inherited ParentRowID field and then, with
		/// onload set, creates the three fields with length limits that match the property setters
		/// (64, 255, 255). Only Login disallows DB null. Each field gets this row as its ParentRow
		/// before fieldAdd registers it under its constant name.
		/// </summary>
		private void initRow( IRowCollection parent, IRow parentRow)	{
			 rowDataType_ =  RowDataType.Row ; 
			 current_caption_ =  BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtCz0LjQvdGL") ;
			if (document_ != null && !isTemplate_) rowtemplate = Document.GetRowTemplate("Users");
			fieldRemove("ParentRowID"); 
			onload=true;
			summary_template_ = "";
			Login_ = new FieldString( F_N_Login, string.Empty);
			Login_.MaxLength = 64; 
			Login_.CodeName =  "String" ; 
			Login_.AllowDBNull = false; 
			Login_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0JjQvNGPINC00LvRjyDQstGF0L7QtNCw") ;
			((FieldBase)Login_).ParentRow = this; 
			fieldAdd( F_N_Login, Login_);
			 
			Password_ = new FieldPassword( F_N_Password, string.Empty);
			Password_.MaxLength = 255; 
			Password_.CodeName =  "Password" ; 
			Password_.AllowDBNull = true; 
			Password_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0J/IpRDQ4Z7Tg2SH") ;
			((FieldBase)Password_).ParentRow = this; 
			fieldAdd( F_N_Password, Password_);
			 
			DomainName_ = new FieldString( F_N_DomainName, string.Empty);
			DomainName_.MaxLength = 255; 
			DomainName_.CodeName =  "String" ; 
			DomainName_.AllowDBNull = true; 
			DomainName_.Caption =  BELLERIA.Common.SystemUtils.StringFromBase64String("0JTQvtC80LXQvdC90L7QtSDQuNC80Y8=") ;
			((FieldBase)DomainName_).ParentRow = this; 
			fieldAdd( F_N_DomainName, DomainName_);
			
			// Only a row whose field set includes ParentTreeRowID gets that field filled: with the
			// tree parent's ID, or with Guid.Empty when there is no tree parent.
			if (FieldByName("ParentTreeRowID") != null) { 
					FieldByName("ParentTreeRowID").FieldValue =  ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID ; 
				}
			// Subscription happens after all three fields are added, so the row is registered only
			// once its fields exist.
			if (Document is IObjectSubscriber) {
				((IObjectSubscriber)Document).SubScribe_Row(this);
			}

			onload=false; 
		}	
				
		
		/// <summary>
		/// A template row skips base.Save and reports true. The hooks run in both cases, and the
		/// after-hook receives the recursive flag.
		/// </summary>
		public override bool Save(bool recursive) {
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) {
				result = base.Save(recursive);
			}
			AfterSave_ManualCode(recursive);
			return result;
		}
		/// <summary>
		/// Same as Save(bool), except that the after-hook gets false.
		/// </summary>
		public override bool Save() {
			bool result = true;
			BeforeSave_ManualCode();
			if(!isTemplate_) { 
				result = base.Save();
			}
			AfterSave_ManualCode(false);
			return result;
		}


		
		/// <summary>
		/// Every path returns null, whatever the key or template state.
		/// </summary>
		public override IRowCollection PieceByKey( string Key)
		{
			if (isTemplate_) return null;
			if (string.IsNullOrWhiteSpace(Key)) return null;
			return null;
		}
		

		// Summary 
		string IRow.Summary  { get { return Summary; } }
		
		/// <summary>
		/// Template rows return the type name. A non-blank summary_template_ (initRow sets it
		/// empty) yields CalculatedSummary when that result is non-blank. Otherwise, and only when
		/// the row has key fields, the text comes from a "Name" field's value. When there is no
		/// such value, it comes from Login_Summary capped at 511 characters, so a 600-character
		/// value keeps its first 511. With no key fields the result is empty, and the hook returns
		/// it unchanged.
		/// </summary>
		public override string Summary {get{
			if (isTemplate_) return TypeName; 
			
			string firstPart = string.Empty;
			if ( !string.IsNullOrWhiteSpace(summary_template_) ) {
				firstPart = CalculatedSummary( summary_template_ );
				if (!string.IsNullOrWhiteSpace(firstPart) ) {
					return firstPart ;
				} 
			}
			
			// This always yields an empty string, so the branch below is always entered.
			firstPart = string.Empty + string.Empty; 
			if (string.IsNullOrWhiteSpace(firstPart)) {
				// Если нет ключевых полей - берём из поля "Имя"
				if (FieldKeys.Count>0) {
					var name = FieldByName("Name");
					if (name != null && name.FieldValue != null) {
						firstPart = name.FieldValue.ToString();
					}	else {					
					   if (Login_Summary != null) if (Login_Summary.Length<512) firstPart=Login_Summary; else firstPart=Login_Summary.Substring(0, 511);
					}
				}
			}
			firstPart = GetSummary_ManualCode(firstPart);
			return firstPart ; 
		}}		
		
		/// <summary>
		/// Builds a non-template Users with the same manager, document, parents and type name,
		/// which runs initRow again. It flags the new row as a copy, then lets CopyTo fill it
		/// through the Row base.
		/// </summary>
		public override IRow Copy() {
			IRow result = new Users(manager_, document_, parent_, ParentRow, ParentTreeRow, false, TypeName);
			((Users)result).isCopy_ = true;
			CopyTo( result);
			return result;
		}		

		public override void CopyTo( IRow row) {
			base.CopyTo(row);
		}


		// Вызов при создании класса на основе документа найденного в БД
		protected override void loadFieldsBack() {
			// Runs when the row is built from stored data. It points the typed fields at the
			// entries already in fieldcollection, so the properties read loaded values instead of
			// the ones initRow created. A stored field of another type makes the cast throw
			// InvalidCastException.
			Login_ = (FieldString)fieldcollection[ F_N_Login];
            Password_ = (FieldPassword)fieldcollection[ F_N_Password];
            DomainName_ = (FieldString)fieldcollection[ F_N_DomainName];

			base.loadFieldsBack();
		}		
		
		
	
		
		protected override void loadCollectionBack() {
						
			base.loadCollectionBack();			
		}		

		public override bool IsHaveMultilanguageData { get { return false; } }
		
		public override bool IsLoggable { get { return false; } }
		
		// Вызывается для установки значения поля при копировании строки
		protected override void setCollectionInCopy(Row row_in) {
			base.setCollectionInCopy(row_in);
		}
		
		/// <summary>
		/// The hooks from here to the end have empty bodies, and GetSummary_ManualCode passes its
		/// argument through, so constructors, Save and Summary behave as if the hooks were absent.
		/// </summary>
		protected void BeforeConstructor_ManualCode() { 
		}

		protected void AfterConstructor_ManualCode() { 
		}

		protected string GetSummary_ManualCode(string result) { 
				return result;
		}

		protected void BeforeSave_ManualCode() { 
			}

		/// <summary>
		/// The parameter named result actually carries the recursive flag passed by Save.
		/// </summary>
		protected void AfterSave_ManualCode(bool result) { 
	}
	}

}
