/*
 * Defines a row of a roles document that pairs a yes/no Accessibility flag with a reference to an
 * entry-point row of a workplace document, plus typed collections for these rows and for
 * FDRolesWorkPlace rows. Every row constructor runs the same sequence: the before hook, fixed type
 * names, initRow to build and register both fields, then the after hook. initRow attaches a filter
 * so the EntryPointRef lookup offers only rows from the workplace document that the parent row
 * references. The collections create rows through NewRow, which checks the template, virtual,
 * document and read-only states, raises a cancellable before-new event, adds the row and then
 * raises new-row events. For template rows, Save and Summary skip the storage and field work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Data.Common;         
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Text;

using BELLERIA.Common;      
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;
using BELLERIA.BLL.Common.Utils; 
 
using FDColumn =  BELLERIA.BLL.Common.FDJournalParameterColumn;

#pragma warning disable 0649
namespace BELLERIA.BLL.Objects.FDRoles
{
	///<Summary>
	///Строка документа FDRoles: FDRolesWorkPlaceActivity
	///</Summary>			
		
	public  class FDRolesWorkPlaceActivity : Row, IRow, IRowEvents 
	{
 		/// <summary>
 		/// Set in initRow from Document.GetRowTemplate only when a document exists and this row is
 		/// not a template; otherwise it stays null.
 		/// </summary>
 		protected IRow rowtemplate;


		///<summary>
		///Название поля: Accessibility
		///</summary>                         
		public const string F_N_Accessibility = "Accessibility";



		///<summary>
		///Название поля: EntryPointRef
		///</summary>                        
		public const string F_N_EntryPointRef = "EntryPointRef";
	      
		/// <summary>
		/// Exposes the field object rather than its value; it is null until initRow runs and is
		/// re-bound by loadFieldsBack after a reload.
		/// </summary>
		public FieldEnum FIELD_Accessibility
		{
			get
			{    
				return Accessibility_;
			}
		}

		/// <summary>
		/// Feeds the Summary property: empty when the field has no view value, otherwise the view
		/// value's text.
		/// </summary>
		public string Accessibility_Summary
		{
			get
			{
				return FIELD_Accessibility.ViewValue == null ? string.Empty : FIELD_Accessibility.ViewValue.ToString();
			}
		}

		///<summary>
		///The column with the alias Accessibility
		///</summary>
		public enumYesNo Accessibility
		{
			get
			{
				// The stored integer is cast without a range check, so an integer outside
				// enumYesNo's members comes back as an unnamed enum value rather than throwing.
				// initRow assigns 0 to every new row.
				return (enumYesNo)Accessibility_.Value;
			}
			set
			{
				Accessibility_.Value=(int)value;
			}
		}
       

		public FieldRow FIELD_EntryPointRef
		{
			get
			{    
				return EntryPointRef_;
			}
		}

		public string EntryPointRef_Summary
		{
			get
			{
				return FIELD_EntryPointRef.ViewValue == null ? string.Empty : FIELD_EntryPointRef.ViewValue.ToString();
			}
		}

		///<summary>
		///The column with the alias EntryPointRef
		///</summary>
		public IRow EntryPointRef
		{
			get
			{
				// The rows a user can pick here are narrowed by EntryPointRef_OnFieldFilter to the
				// parent's workplace document.
				return EntryPointRef_.Value;
			}
			set
			{
				EntryPointRef_.Value=value;
			}
		}

		/// <summary>
		/// Backing fields for both properties; initRow creates them and loadFieldsBack re-reads
		/// them from fieldcollection by the F_N_ names, so those names must match the keys passed
		/// to fieldAdd.
		/// </summary>
		private FieldEnum Accessibility_ = null;
		private FieldRow EntryPointRef_ = null;
       

		/// <summary>
		/// Used by the collection's NewRow: marks the row new and writes the given ID into the ID
		/// field after initRow has created the fields.
		/// </summary>
		public FDRolesWorkPlaceActivity(IRowCollection parent, IRow parentRow, Guid IDnew):base(parent, parentRow)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

			isNew = true;
            initRow(parent, parentRow);
			// initRow ends by clearing onload, so it is raised again here so the ID is written in
			// the same load mode as the field setup.
			onload = true;
            FieldByName("ID").FieldValue=IDnew;
			onload = false;
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// This constructor neither assigns an ID nor sets isNew; it relies on the base for both.
		/// </summary>
		public FDRolesWorkPlaceActivity(IRowCollection parent, IRow parentRow):base(parent, parentRow)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
		
		/// <summary>
		/// Used by the collection's getTemplateRow, which passes the collection's tree parent.
		/// </summary>
		public FDRolesWorkPlaceActivity(IRowCollection parent, IRow parentRow, IRow parentTreeRow):base(parent, parentRow, parentTreeRow)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// The template flag goes to the base; initRow then skips the row-template lookup for
		/// template rows.
		/// </summary>
		public FDRolesWorkPlaceActivity(IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template):
            base(document, parent, parentRow, parentTreeRow, template)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		public FDRolesWorkPlaceActivity(IDocument document, IRowCollection parent, IRow parentRow, bool template):
            base(document, parent, parentRow, template)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}

		/// <summary>
		/// Used by Copy. The typeName argument goes only to the base, because typeName_ is then
		/// overwritten with the fixed name.
		/// </summary>
		public FDRolesWorkPlaceActivity(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, IRow parentTreeRow, bool template, string typeName)
            :base(manager, document, parent, parentRow, parentTreeRow, template, typeName)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
      
		public FDRolesWorkPlaceActivity(IDocumentManager manager, IDocument document, IRowCollection parent, IRow parentRow, bool template, string typeName):
            base(manager, document, parent, parentRow, template, typeName)
		{
		  
			BeforeConstructor_ManualCode();
		  
			typeName_ = "FDRolesWorkPlaceActivity";
			documentTypeName_ = "FDRoles";

            initRow(parent, parentRow);
			AfterConstructor_ManualCode();
		}
	      
		/// <summary>
		/// Order matters: the row-template lookup needs the document, the fields are built and
		/// registered while onload is true, and the document subscription comes last so it sees a
		/// fully built row.
		/// </summary>
		private void initRow(IRowCollection parent, IRow parentRow)
		{                             
			rowDataType_=RowDataType.Row;

			// The caption is stored Base64-encoded and decoded at run time; the collection's
			// getTypeNameCaption decodes the same string.
			current_caption_=SystemUtils.StringFromBase64String("0JTQvtC/0YPRgdGC0LjQvNGL0LUg0LTQtdC50YHRgtCy0LjRjw==");

			if(document_!=null && !isTemplate_) rowtemplate=Document.GetRowTemplate("FDRolesWorkPlaceActivity");

			onload=true;
			// An empty template makes Summary skip CalculatedSummary and build its text from the
			// fields.
			summary_template_="";


			//Field Accessibility
			object[] CreateArgsAccessibility ={ -1 };
			Accessibility_ = new FieldEnum(F_N_Accessibility, CreateArgsAccessibility ); 
			// The YesNo lookup table is loaded only when a manager exists; without one the field
			// has no DataTable.
			if(Manager != null) Accessibility_.DataTable = this.Manager.EnumeratorToDataTable("YesNo", false);
			Accessibility_.CodeName = "YesNo";
			Accessibility_.AllowDBNull = false;
			Accessibility_.Caption = SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3QvtGB0YLRjA==");
			Accessibility_.ParentRow = this;
 			fieldAdd(F_N_Accessibility, Accessibility_);
			Accessibility_.AssignValue(0);			


			//Field EntryPointRef
			object[] CreateArgsEntryPointRef ={ Guid.Empty, Manager, "WP2_2EntryPoints", "FDWorkPlace", this };
			// Creation arguments are an empty Guid, the manager, the target row type, the target
			// document type and this row as owner. GetDefaultViewColumns attaches the same two
			// type names as column attributes.
			EntryPointRef_ = new FieldRow(F_N_EntryPointRef, CreateArgsEntryPointRef ); 
			EntryPointRef_.CodeName = "RowReference";
			EntryPointRef_.AllowDBNull = false;
			EntryPointRef_.Caption = SystemUtils.StringFromBase64String("0JzQtdC90Y4g0JDQoNCc");
			EntryPointRef_.ParentRow = this;
 			fieldAdd(F_N_EntryPointRef, EntryPointRef_);
			// The handler runs whenever the field asks for a lookup filter, so the list of choices
			// always follows the parent's current workplace.
			EntryPointRef_.OnFieldFilter += EntryPointRef_OnFieldFilter;

			// The field is set only if the base defines it; a row without a tree parent gets
			// Guid.Empty.
			if(FieldByName("ParentTreeRowID") != null) {
				FieldByName("ParentTreeRowID").FieldValue = ParentTreeRow == null ? Guid.Empty : ParentTreeRow.ID;
			}

			// Documents that implement IObjectSubscriber are told about each row as it is built;
			// other documents are not.
			if(Document is IObjectSubscriber)
			{
				((IObjectSubscriber) Document).SubScribe_Row(this);
			}
			onload=false;
		} 

		/// <summary>
		/// Gets or creates the AND group under a fixed key, adds an AND subgroup and requires
		/// DocumentID to equal the DocumentID of the parent row's WorkPlaceRef field. For example,
		/// if the parent references workplace document D, only entry points with DocumentID D are
		/// offered. The cast throws InvalidCastException if ParentRow is another row type, and a
		/// null ParentRow gives a NullReferenceException.
		/// </summary>
		private void EntryPointRef_OnFieldFilter(object sender, FieldFilterArgs e)
		{
			
			IFDFilterGroup GFilter=e.GetGroup("b5c83f491392472480755f8ba4952cdd", FDFilterGroup_operand.AND, true);

			var FGFilter=GFilter.AddFilterGroup(FDFilterGroup_operand.AND, 1, string.Empty, "d462cf00f66a41b4a218b418cc698ec2");
			var ConValueId=((FDRolesWorkPlace)ParentRow).FIELD_WorkPlaceRef.DocumentID;
			FGFilter.AddFilter("DocumentID", FDFilter_operand.equal, ConValueId);
			
		} 
      
		/// <summary>
		/// Template rows are never written, and the method reports true for them. Both hooks run in
		/// every case, and the after hook receives the recursive flag rather than the save result.
		/// </summary>
		public override bool Save(bool recursive)
		{
			bool result = true;	  
			
			BeforeSave_ManualCode();

			if(!isTemplate_)
			{			
				result = base.Save(recursive);
			}

			AfterSave_ManualCode(recursive);

			return result;
		}          
		
		/// <summary>
		/// Same flow as Save(bool), except that false is passed to the after hook.
		/// </summary>
		public override bool Save()
		{
			bool result = true;	  

			BeforeSave_ManualCode();

			if(!isTemplate_)
			{			
				result = base.Save();
			}

			AfterSave_ManualCode(false);

			return result;
		}          
	

		public override IRowCollection PieceByKey(string Key )
		{
			if (isTemplate_) return null;

			if(string.IsNullOrWhiteSpace(Key))
				return null;

			return null;
		}


		#region Summary


		/// <summary>
		/// The explicit interface member forwards to the override, so both routes give the same
		/// text.
		/// </summary>
		string IRow.Summary 
		{
			get
			{
				return Summary;
			}
		}

		///<summary>
		///Описание записи
		///</summary>
		public override string Summary
		{    
			// Resolution order: a template row returns its TypeName; a non-empty summary_template_
			// wins if it yields text; next come the non-empty field summaries, each followed by a
			// space, so view texts A and B give "A B ". If both fields are empty, the Name field's
			// value is used if it exists. Otherwise Accessibility_Summary is used, and when it is
			// 512 characters or longer only its first 511 are kept.
			get                  
			{
                if (isTemplate_) return TypeName;

				string result=string.Empty;

				if(!string.IsNullOrWhiteSpace(summary_template_))
				{
					result=CalculatedSummary(summary_template_);
					if(!string.IsNullOrWhiteSpace(result))
					{
						return result;
					}
				}
     
				result=string.Empty+(FIELD_Accessibility.IsEmpty?string.Empty:Accessibility_Summary+" ")+(FIELD_EntryPointRef.IsEmpty?string.Empty:EntryPointRef_Summary+" ")+string.Empty;

				if(string.IsNullOrWhiteSpace(result))
				{
					if(FieldKeys.Count>0)
					{
						IField nameField= this.FieldByName("Name");
						if (nameField!= null && nameField.FieldValue != null)
						{
							result=(nameField.FieldValue).ToString();
						} else
						{
							if(Accessibility_Summary!=null) if (Accessibility_Summary.Length<512)
								result=Accessibility_Summary; 
							else
								result=Accessibility_Summary.Substring(0,511);
						}
					}
				}
				// The hook currently returns its input unchanged, so the computed text is final.
				result=GetSummary_ManualCode(result);
				return result;
			} 
		}
		#endregion



		/// <summary>
		/// The copy shares the manager, document, collection and parents and is not a template. It
		/// gets no new ID here and is not added to the collection. isCopy_ is set before CopyTo, so
		/// the base copy already sees the flag.
		/// </summary>
		public override IRow Copy()
		{
			IRow newrow = new FDRolesWorkPlaceActivity(manager_, document_, parent_, ParentRow, ParentTreeRow, false, this.TypeName);
			((FDRolesWorkPlaceActivity)newrow).isCopy_ = true;
			this.CopyTo(newrow);
			return newrow;
		}

		public override void CopyTo(IRow row)
		{
			base.CopyTo(row);
		}

		/// <summary>
		/// Re-binds the typed backing fields to whatever fieldcollection holds under each name,
		/// then lets the base continue. The casts throw if an entry has another field type.
		/// </summary>
		protected override void loadFieldsBack()
		{
			Accessibility_ = (FieldEnum)fieldcollection[F_N_Accessibility];
	
			EntryPointRef_ = (FieldRow)fieldcollection[F_N_EntryPointRef];
	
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
		#region ManualCodeSection

		/// <summary>
		/// This hook and the ones below are empty extension points that the constructors, Save and
		/// Summary call at fixed points.
		/// </summary>
		protected void BeforeConstructor_ManualCode()
		{
		}

		protected void AfterConstructor_ManualCode()
		{
		}

		// result - description generated automatically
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

		#endregion ManualCodeSection
	}


	/// <summary>
	/// Shared names for the row type and its columns; each _Filter name is the column name with an
	/// _ID suffix.
	/// </summary>
	public static class FDRolesWorkPlaceActivity_Constants
	{

		public const string FDRolesWorkPlaceActivity_TypeName="FDRolesWorkPlaceActivity";

		public const string Accessibility="Accessibility";
		public const string Accessibility_Filter="Accessibility_ID";

		public const string EntryPointRef="EntryPointRef";
		public const string EntryPointRef_Filter="EntryPointRef_ID";


		/// <summary>
		/// Reads the "Caption" entry of the FDRoles document resources for the given culture;
		/// ResourceManager.GetString returns null if the entry is missing.
		/// </summary>
		public static string FDRolesWorkPlaceActivity_Caption(System.Globalization.CultureInfo Culture)
		{
				var resManager = BELLERIA.BLL.Objects.FDRoles.Resources.Document.ResourceManager;
				return resManager.GetString("Caption", Culture);
		}  

		/// <summary>
		/// Starts from the system columns supplied by RowViewHelper and appends one column per
		/// field. Headers come from the DefView resources keyed by column name. The custom
		/// attributes link each column to the YesNo enum and to the workplace entry-point rows,
		/// matching the field creation arguments. A null culture passes a null culture name.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn col = null;
			List<IFDJournalParameterColumn> cols = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
			var resManager  = Resources.FDRolesWorkPlaceActivity_DefView.ResourceManager;

			col = new BELLERIA.BLL.Common.FDJournalParameterColumn(Accessibility, resManager.GetString(Accessibility, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldEnum));
			col.CustomAttributeSet("EnumName", "YesNo");
			cols.Add(col);
				
			col = new BELLERIA.BLL.Common.FDJournalParameterColumn(EntryPointRef, resManager.GetString(EntryPointRef, culture), ColumnSortType.AsString, culture?.Name, false, true, DbType.String, typeof(FieldRow));
			col.CustomAttributeSet("DocumentTypeName", "FDWorkPlace");
			col.CustomAttributeSet("RowTypeName", "WP2_2EntryPoints");
			cols.Add(col);
				
			return cols;
		}

	}

	/// <summary>
	/// Every constructor only forwards to the base and then registers the collection with its
	/// document.
	/// </summary>
	public class FDRolesWorkPlaceActivityCollection: RowCollection, IRowCollection
    {
		bool registered=false;

		public FDRolesWorkPlaceActivityCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceActivityCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceActivityCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceActivityCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceActivityCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceActivityCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name,  document, parentRow, parentTreeRow, template)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceActivityCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceActivityCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection(); 
		}

		private void initRowCollection()								
		{														
			registerRowCollection();
		}

		private void registerRowCollection()							
		{
			// The registered flag limits subscription to one per instance, even if registration is
			// called again.
			if (registered) return;

			if (this.document is IObjectSubscriber)
			{
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}

			registered = true;
		}
												
		public override int Version
		{
			get{ return 1;}
		} 
		         
		protected override string getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JTQvtC/0YPRgdGC0LjQvNGL0LUg0LTQtdC50YHRgtCy0LjRjw==");
		}

		/// <summary>
		/// Removal is refused with false for virtual collections and for missing or read-only
		/// documents; only then does the base remove the row.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if(virtual_) return false;
			if(document==null || document.ReadOnly) return false;

			return base.Remove(row);
		}

		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		/// <summary>
		/// Creates the row with a fresh random Guid; template collections get null.
		/// </summary>
		public new FDRolesWorkPlaceActivity NewRow()
		{
			if (isTemplate_) return null;

			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for template collections, virtual collections and when there is no
		/// document.
		/// </summary>
		public FDRolesWorkPlaceActivity NewRow(Guid rowID)
		{
			if (isTemplate_) return null;

			if(virtual_) return null;
			if(document==null) return null;
			// While loading the read-only check is skipped and no new-row events are
			// raised, so neither listeners nor cancellation apply there.
			if(document.DocumentStateMode!= DocumentStateModeResult.loading)
				if(Document.ReadOnly) 
				{
					return null;
				}

			bool FEvent=true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading) 
			{
				FEvent=false;
			}

			FDRolesWorkPlaceActivity newrow = new FDRolesWorkPlaceActivity(this, ParentRow, rowID);
			if(FEvent)
			{
				// A listener can cancel the new row; it is then disposed and a warning carrying
				// the listener's reason is raised, and the caller gets null.
				RowCancelArgs evqa = new RowCancelArgs(newrow);
				Rise_OnBeforeNewRow(this, evqa);
				if(evqa.Cancel) 
				{ 
					Rise_OnInformation(this, new InfoEventArg(evqa.Reason, InfoEventArg.InfoEventType.warning));
					newrow.Dispose();
					newrow=null;
					return null; 
				}
			}

			newrow.IsNew=true; 
			// The row is added before the new-row events fire, so listeners find it already in the
			// collection.
			Add(newrow);

			if(FEvent)
			{
				// The collection event fires first, then the row's own event.
				Rise_OnNewRow(this, new RowArgs(newrow));
				newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}
			
			return newrow;
		}


		/// <summary>
		/// Every indexer returns null for a template collection. Otherwise the cast throws
		/// InvalidCastException if the stored row is another type.
		/// </summary>
		public new FDRolesWorkPlaceActivity this[Guid id]
		{     
			get
			{        
				if(isTemplate_) return null;
				return (FDRolesWorkPlaceActivity)base[id];
			}       
		}
		public new FDRolesWorkPlaceActivity this[Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlaceActivity)base[id, unfiltered];
			}        
		}
		public new FDRolesWorkPlaceActivity this[int index] 
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlaceActivity)base[index];
			}
		}
		public new FDRolesWorkPlaceActivity this[int index, bool unfiltered] 
		{
			get
			{		
				if(isTemplate_) return null;
				return (FDRolesWorkPlaceActivity)base[index, unfiltered];
			}
		}
 		public new FDRolesWorkPlaceActivity this[string key]
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlaceActivity)base[key];
			}
		}

		/// <summary>
		/// Each read builds a new unattached row from the collection's parents; it is not a stored
		/// instance.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				FDRolesWorkPlaceActivity roww = new FDRolesWorkPlaceActivity(this, ParentRow, ParentTreeRow);
				return roww;
			}
		}

		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}

		/// <summary>
		/// Cast is lazy, so an element of the wrong type throws only when the query is enumerated.
		/// The queryable runs in memory over the current rows.
		/// </summary>
		public IQueryable<FDRolesWorkPlaceActivity> RowsQueryable
		{
			get
			{
				var rows=Rows.Cast<FDRolesWorkPlaceActivity>();
				return rows?.AsQueryable();
			}
		}

	}

	/// <summary>
	/// Same structure as the collection above, but it creates and casts FDRolesWorkPlace rows and
	/// has its own encoded caption.
	/// </summary>
	public class FDRolesWorkPlaceCollection: RowCollection, IRowCollection
    {
		bool registered=false;

		public FDRolesWorkPlaceCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name,  document, parentRow, parentTreeRow, template)
		{
			initRowCollection(); 
		}

		public FDRolesWorkPlaceCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
			initRowCollection(); 
		}

 		public FDRolesWorkPlaceCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection(); 
		}

		private void initRowCollection()								
		{														
			registerRowCollection();
		}

		private void registerRowCollection()							
		{
			if (registered) return;

			if (this.document is IObjectSubscriber)
			{
				((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
			}

			registered = true;
		}
												
		public override int Version
		{
			get{ return 1;}
		} 
		         
		protected override string getTypeNameCaption()
		{
			// The caption is decoded from Base64 at run time, as in the activity collection.
			return SystemUtils.StringFromBase64String("0JTQvtGB0YLRg9C/0L3Ri9C1INC/0YDQuNC70L7QttC10L3QuNGP");
		}

		/// <summary>
		/// Refused with false for virtual collections and for missing or read-only documents.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if(virtual_) return false;
			if(document==null || document.ReadOnly) return false;

			return base.Remove(row);
		}

		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}

		IRow IRowCollection.NewRow(Guid rowID)
		{
			return NewRow(rowID);
		}

		public new FDRolesWorkPlace NewRow()
		{
			if (isTemplate_) return null;

			return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Same checks, cancellation path and event order as the activity collection's NewRow: no
		/// read-only check while loading, and no events while loading.
		/// </summary>
		public FDRolesWorkPlace NewRow(Guid rowID)
		{
			if (isTemplate_) return null;

			if(virtual_) return null;
			if(document==null) return null;
			if(document.DocumentStateMode!= DocumentStateModeResult.loading)
				if(Document.ReadOnly) 
				{
					return null;
				}

			bool FEvent=true;
			if(document.DocumentStateMode == DocumentStateModeResult.loading) 
			{
				FEvent=false;
			}

			FDRolesWorkPlace newrow = new FDRolesWorkPlace(this, ParentRow, rowID);
			if(FEvent)
			{
				RowCancelArgs evqa = new RowCancelArgs(newrow);
				Rise_OnBeforeNewRow(this, evqa);
				if(evqa.Cancel) 
				{ 
					Rise_OnInformation(this, new InfoEventArg(evqa.Reason, InfoEventArg.InfoEventType.warning));
					// On cancellation the new row is disposed and null is returned after the
					// warning.
					newrow.Dispose();
					newrow=null;
					return null; 
				}
			}

			newrow.IsNew=true; 
			Add(newrow);

			if(FEvent)
			{
				Rise_OnNewRow(this, new RowArgs(newrow));
				// The collection is notified before the row itself.
				newrow.Rise_OnNewRow(newrow, new RowArgs(newrow));
			}
			
			return newrow;
		}


		/// <summary>
		/// Returns null for template collections; the cast throws if the stored row is not an
		/// FDRolesWorkPlace.
		/// </summary>
		public new FDRolesWorkPlace this[Guid id]
		{     
			get
			{        
				if(isTemplate_) return null;
				return (FDRolesWorkPlace)base[id];
			}       
		}
		public new FDRolesWorkPlace this[Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlace)base[id, unfiltered];
			}        
		}
		public new FDRolesWorkPlace this[int index] 
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlace)base[index];
			}
		}
		public new FDRolesWorkPlace this[int index, bool unfiltered] 
		{
			get
			{		
				if(isTemplate_) return null;
				return (FDRolesWorkPlace)base[index, unfiltered];
			}
		}
 		public new FDRolesWorkPlace this[string key]
		{
			get
			{
				if(isTemplate_) return null;
				return (FDRolesWorkPlace)base[key];
			}
		}

		public override IRow getTemplateRow
		{
			get
			{
				// Each read builds a new row from the collection's parents.
				FDRolesWorkPlace roww = new FDRolesWorkPlace(this, ParentRow, ParentTreeRow);
				return roww;
			}
		}

		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		public override bool AllowChildRows
		{
			get
			{
				return false;
			}
		}

		protected override bool FreeRowResources(IRow row)
		{
			return true;
		}

		public IQueryable<FDRolesWorkPlace> RowsQueryable
		{
			get
			{
				// Cast is lazy, so a row of another type throws only during enumeration.
				var rows=Rows.Cast<FDRolesWorkPlace>();
				return rows?.AsQueryable();
			}
		}

	}}
