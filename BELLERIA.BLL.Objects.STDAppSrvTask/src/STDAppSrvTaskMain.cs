/*
 * Defines field-name constants and journal column layouts for a task row type, a typed row
 * collection that creates and looks up those rows, a subscriber that routes subscriptions by type
 * and field name, and resource accessors for localized captions. The collection's constructors
 * register it with its document when that document implements IObjectSubscriber, and NewRow passes
 * through template, virtual, document and read-only checks before a cancellable before-new event,
 * the Add, and the new-row events. Both column methods start from the system default columns and
 * append the task's own columns, with captions read from a resource set chosen per view. The
 * events class must be given its manager and document through Init. It keeps lists of actions in
 * dictionaries keyed by part and field name, and Dispose disposes every action and empties those
 * dictionaries.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.Constants;

namespace BELLERIA.BLL.Objects.STDAppSrvTask
{
  /// <summary>
  /// Each field has a name constant and a _Filter constant: reference and YesNo fields filter on an
  /// "_ID" column, while text and date fields filter on the name itself, e.g. IsActive filters on
  /// "IsActive_ID" but CLASSName filters on "CLASSName".
  /// </summary>
  public static class STDAppSrvTaskMain_Constants
  {
    /// <summary>
    /// Same text as the "STDAppSrvTaskMain" case label that SubScribe_Field switches on, so the two
    /// must change together.
    /// </summary>
    public const string STDAppSrvTaskMain_TypeName       = "STDAppSrvTaskMain";
    
    	public const string CreationDT = "CreationDT";
		public const string CreationDT_Filter = "CreationDT";
		public const string CreationAccountRef = "CreationAccountRef";
		public const string CreationAccountRef_Filter = "CreationAccountRef_ID";
		public const string IsActive = "IsActive";
		public const string IsActive_Filter = "IsActive_ID";
		public const string LIBRef = "LIBRef";
		public const string LIBRef_Filter = "LIBRef_ID";
		public const string CLASSName = "CLASSName";
		public const string CLASSName_Filter = "CLASSName";
		public const string ScheduleRef = "ScheduleRef";
		public const string ScheduleRef_Filter = "ScheduleRef_ID";
		public const string FirstStartDT = "FirstStartDT";
		public const string FirstStartDT_Filter = "FirstStartDT";
		public const string LastStartDT = "LastStartDT";
		public const string LastStartDT_Filter = "LastStartDT";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string TheNote = "TheNote";
		public const string TheNote_Filter = "TheNote";
		public const string IsLOG = "IsLOG";
		public const string IsLOG_Filter = "IsLOG_ID";
		public const string TaskTypeRef = "TaskTypeRef";
		public const string TaskTypeRef_Filter = "TaskTypeRef_ID";
    

    /// <summary>
    /// Looks up the "Caption" key in the Document resource set for the given culture rather than
    /// through Document.Culture; ResourceManager.GetString uses the current UI culture when culture
    /// is null and returns null when the key is absent.
    /// </summary>
    public static string STDAppSrvTaskMain_Caption(System.Globalization.CultureInfo Culture)
    {
      System.Resources.ResourceManager resourceManager=BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document.ResourceManager;

      return resourceManager.GetString("Caption",Culture);
    }  
    /// <summary>
    /// Builds the default journal view: the system columns from RowViewHelper come first, then
    /// twelve task columns in a fixed order, each caption read from the STDAppSrvTaskMain_DefView
    /// resources under the column's own name. Date columns use sort type 2 and DbType.DateTime, all
    /// others sort type 0 and DbType.String.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
    {
      System.Resources.ResourceManager resourceManager=BELLERIA.BLL.Objects.STDAppSrvTask.Resources.STDAppSrvTaskMain_DefView.ResourceManager;

      IFDJournalParameterColumn column=null;
      // A fresh list is returned by the helper, so appending here cannot change another view's
      // columns.
      List<IFDJournalParameterColumn> result =RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);


					 // Arguments are name, localized caption, sort type, culture name (null when
					 // culture is null), two flags, the database type and the field class that
					 // renders the value.
					 column= new FDJournalParameterColumn("CreationDT", resourceManager.GetString("CreationDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 // Reference columns carry DocumentTypeName and RowTypeName attributes naming
					 // the target document and row type, which is how a stored reference can be
					 // tied back to its row.
					 column= new FDJournalParameterColumn(CreationAccountRef, resourceManager.GetString(CreationAccountRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","STDAccount");
          column.CustomAttributeSet("RowTypeName","STDAcc_Account");
					result.Add(column);


					 column= new FDJournalParameterColumn(IsActive, resourceManager.GetString(IsActive, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 

          // YesNo columns name their enum through the EnumName attribute instead of a target
          // document.
          column.CustomAttributeSet("EnumName","YesNo");
					result.Add(column);


					 column= new FDJournalParameterColumn(LIBRef, resourceManager.GetString(LIBRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","FDLIBs");
          column.CustomAttributeSet("RowTypeName","FDLIBs");
					result.Add(column);


					 column= new FDJournalParameterColumn("CLASSName", resourceManager.GetString("CLASSName", culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString)); 

					result.Add(column);


					 // ScheduleRef is built with the GalbeTec field class and sets only
					 // DocumentTypeName, with no RowTypeName as the other reference columns have.
					 column= new FDJournalParameterColumn(ScheduleRef, resourceManager.GetString(ScheduleRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.GalbeTec)); 

          column.CustomAttributeSet("DocumentTypeName","STDSchedule");
					result.Add(column);


					 column= new FDJournalParameterColumn("FirstStartDT", resourceManager.GetString("FirstStartDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 column= new FDJournalParameterColumn("LastStartDT", resourceManager.GetString("LastStartDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 // Name uses the localized string field class and TheNote the localized memo
					 // class, so both hold per-culture text.
					 column= new FDJournalParameterColumn("Name", resourceManager.GetString("Name", culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized)); 

					result.Add(column);


					 column= new FDJournalParameterColumn("TheNote", resourceManager.GetString("TheNote", culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemoLocalized)); 

					result.Add(column);


					 column= new FDJournalParameterColumn(IsLOG, resourceManager.GetString(IsLOG, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 

          column.CustomAttributeSet("EnumName","YesNo");
					result.Add(column);


					 column= new FDJournalParameterColumn(TaskTypeRef, resourceManager.GetString(TaskTypeRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","STDAppSrvRef");
          column.CustomAttributeSet("RowTypeName","STDAppSrvTaskType");
					result.Add(column);
	

        return result;
    }

    /// <summary>
    /// Builds the named view: the same system columns followed by eleven task columns in a
    /// different order, leaving out TheNote, with captions from the viewSTDAppSrvTaskMain resource
    /// set. Changing a column here does not affect GetDefaultViewColumns.
    /// </summary>
    public static List<IFDJournalParameterColumn> GetViewColumns_viewSTDAppSrvTaskMain(System.Globalization.CultureInfo culture)
    {
      			System.Resources.ResourceManager resourceManager=BELLERIA.BLL.Objects.STDAppSrvTask.Resources.viewSTDAppSrvTaskMain.ResourceManager;



			IFDJournalParameterColumn column=null;
			List<IFDJournalParameterColumn> result =RowViewHelper.DefaultSystemRowViewColumns(culture,false,false);


					 column= new FDJournalParameterColumn(ScheduleRef, resourceManager.GetString(ScheduleRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.GalbeTec)); 

          column.CustomAttributeSet("DocumentTypeName","STDSchedule");
					result.Add(column);


					 column= new FDJournalParameterColumn(IsLOG, resourceManager.GetString(IsLOG, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 

          column.CustomAttributeSet("EnumName","YesNo");
					result.Add(column);


					 column= new FDJournalParameterColumn("FirstStartDT", resourceManager.GetString("FirstStartDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 column= new FDJournalParameterColumn(TaskTypeRef, resourceManager.GetString(TaskTypeRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","STDAppSrvRef");
          column.CustomAttributeSet("RowTypeName","STDAppSrvTaskType");
					result.Add(column);


					 column= new FDJournalParameterColumn("CreationDT", resourceManager.GetString("CreationDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 column= new FDJournalParameterColumn(CreationAccountRef, resourceManager.GetString(CreationAccountRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","STDAccount");
          column.CustomAttributeSet("RowTypeName","STDAcc_Account");
					result.Add(column);


					 column= new FDJournalParameterColumn("CLASSName", resourceManager.GetString("CLASSName", culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString)); 

					result.Add(column);


					 column= new FDJournalParameterColumn(IsActive, resourceManager.GetString(IsActive, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum)); 

          column.CustomAttributeSet("EnumName","YesNo");
					result.Add(column);


					 column= new FDJournalParameterColumn("Name", resourceManager.GetString("Name", culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized)); 

					result.Add(column);


					 column= new FDJournalParameterColumn("LastStartDT", resourceManager.GetString("LastStartDT", culture), (ColumnSortType)2,culture!=null ? culture.Name: null,false,true,DbType.DateTime,typeof(BELLERIA.BLL.Fields.FieldDateTime)); 

					result.Add(column);


					 column= new FDJournalParameterColumn(LIBRef, resourceManager.GetString(LIBRef, culture), (ColumnSortType)0,culture!=null ? culture.Name: null,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow)); 

          column.CustomAttributeSet("DocumentTypeName","FDLIBs");
          column.CustomAttributeSet("RowTypeName","FDLIBs");
					result.Add(column);
	

        return result;
    }

  }

		/// <summary>
		/// Typed collection of STDAppSrvTaskMain rows; every constructor passes its arguments to
		/// the base and then registers the collection once with its document.
		/// </summary>
		public class STDAppSrvTaskMainCollection : RowCollection, IRowCollection
		{
			/// <summary>
			/// Guards registration so a second call cannot subscribe the collection twice.
			/// </summary>
			bool registered=false;
			/// <summary>
			/// The overloads differ only in owner (document or row), an optional parent tree row
			/// and an optional template flag.
			/// </summary>
			public STDAppSrvTaskMainCollection(string name,Document document, IRow parentRow) : base(name, document, parentRow)
			{
				initRowCollection();
				}

			public STDAppSrvTaskMainCollection(string name, Document document, IRow parentRow,IRow parentTreeRow) : base(name, document, parentRow, parentTreeRow)
			{
				initRowCollection();
				}
			public STDAppSrvTaskMainCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
			{
				initRowCollection();
				}
			public STDAppSrvTaskMainCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
			{
				initRowCollection();
				}
			public STDAppSrvTaskMainCollection(string name, Document document, IRow parentRow, bool template) : base(name, document, parentRow,template)
			{
				initRowCollection();
				}

			public STDAppSrvTaskMainCollection(string name, Document document, IRow parentRow,IRow parentTreeRow, bool template) : base(name, document, parentRow, parentTreeRow,template)
			{
				initRowCollection();
				}
			public STDAppSrvTaskMainCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow,template)
			{
				initRowCollection();
				}
			public STDAppSrvTaskMainCollection(string name, IRow row, IRow parentRow,IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow,template)
			{
				initRowCollection();
				}

			private void initRowCollection()
			{
				registerRowCollection();
			}

			/// <summary>
			/// Base constructors run before these bodies, so document holds whatever they set. The
			/// flag is set even when the document is not a subscriber, so no later call retries.
			/// </summary>
			private void registerRowCollection()
			{
				if(registered)return;

				if(document is IObjectSubscriber)
				{
					((IObjectSubscriber)document).SubScribe_RowCollection(this);
					}

				registered=true;
			}

			/// <summary>
			/// Fixed at 1 for this collection type.
			/// </summary>
			public override int Version { get { return 1; } }

			protected override string getTypeNameCaption()
			{
				// The caption is produced by passing a fixed Base64 literal through
				// SystemUtils.StringFromBase64String rather than read from resources.
				return BELLERIA.Common.SystemUtils.StringFromBase64String("0JfQsNC00LDRh9Cw");
					}

			/// <summary>
			/// Returns false without touching the base for virtual collections, a missing document
			/// or a read-only document; otherwise the base decides.
			/// </summary>
			public override bool Remove(IRow row)
			{
				if(virtual_)return false;
				if(document==null || document.ReadOnly)return false;
					if(row.IsNew)
					{}
				return base.Remove(row);
				}

			/// <summary>
			/// Explicit interface members forward to the typed overloads, so callers through
			/// IRowCollection go through the same checks and events.
			/// </summary>
			IRow IRowCollection.NewRow()
			{
				return NewRow();
				}
			IRow IRowCollection.NewRow(Guid rowID)
			{
				return NewRow(rowID);
				}

			/// <summary>
			/// Returns null on a template collection; otherwise delegates with a freshly generated
			/// Guid.
			/// </summary>
			public STDAppSrvTaskMain NewRow()
			{
				if(isTemplate_)return null;
				return NewRow(Guid.NewGuid());
				}
			/// <summary>
			/// Returns null for a template or virtual collection, a missing document, a read-only
			/// document outside loading, or a cancelled before-new event. The template check is
			/// repeated because callers can reach this overload directly with their own id.
			/// </summary>
			public STDAppSrvTaskMain NewRow(Guid rowID)
			{
				if(isTemplate_)return null;

				if(virtual_)return null;
				if(document==null)return null;

				// Read-only blocks new rows only outside loading. A document being loaded can
				// still take rows even when ReadOnly is set.
				if(document.DocumentStateMode!=DocumentStateModeResult.loading && base.Document.ReadOnly)
				{
					return null;
					}

				// While loading no before-new or new-row events are raised at all, so subscribers
				// see only rows added outside that mode.
				bool raiseBeforeNew=true;
				if(document.DocumentStateMode==DocumentStateModeResult.loading)
				{
					raiseBeforeNew=false;
					}

				// The row is built before the before-new event so handlers can inspect it; a
				// cancelled row is disposed and never added.
				STDAppSrvTaskMain row=new STDAppSrvTaskMain(this,ParentRow, rowID);

				if(raiseBeforeNew)
				{
					RowCancelArgs newEventArgs=new RowCancelArgs(row);
					Rise_OnBeforeNewRow(this,newEventArgs);
					if(newEventArgs.Cancel)
					{
						// The cancel reason reaches listeners as a warning information event
						// before null is returned.
						Rise_OnInformation(this,new InfoEventArg(newEventArgs.Reason,InfoEventArg.InfoEventType.warning));
						row.Dispose();row=null;
						return null;
						}
					}
				// IsNew is set only after the event has passed and before Add, so the row is
				// already marked new when it enters the collection.
				row.IsNew=true;


				// Adding before the new-row events means handlers already find the row in the
				// collection.
				Add(row);

				if(raiseBeforeNew)
				{
					// Collection-level event first, then the row's own event, both with the same
					// row.
					Rise_OnNewRow(this,new RowArgs(row));
					row.Rise_OnNewRow(row,new RowArgs(row));
					}

				return row;
			}

			/// <summary>
			/// Each access builds a new row through the parent-tree constructor and does not add it
			/// to the collection.
			/// </summary>
			public override IRow  getTemplateRow{
    		get {
					STDAppSrvTaskMain row=new STDAppSrvTaskMain(this,ParentRow,ParentTreeRow);
		  	  return row;
					}
				}
		/// <summary>
		/// Template collections answer null; otherwise the base result is cast, so a null from the
		/// base stays null and a row of another type throws InvalidCastException.
		/// </summary>
		public new STDAppSrvTaskMain this[Guid id]
		{
		get
		{
			if(isTemplate_)return null;
			return (STDAppSrvTaskMain)base[id];
		}
		}

		/// <summary>
		/// The unfiltered flag is passed through to the base lookup unchanged.
		/// </summary>
		public new STDAppSrvTaskMain this[Guid id, bool unfiltered]
		{
		get
		{
			if(isTemplate_)return null;
			return (STDAppSrvTaskMain)base[id, unfiltered];
		}
		}

		public new STDAppSrvTaskMain this[int index]
		{
		get
		{
			if(isTemplate_)return null;
			return (STDAppSrvTaskMain)base[index];
		}
		}

		public new STDAppSrvTaskMain this[int index, bool unfiltered]
		{
		get
		{
			if(isTemplate_)return null;
			return (STDAppSrvTaskMain)base[index, unfiltered];
		}
		}
		/// <summary>
		/// Lookup by string key, with the same template and cast rules as the id indexers.
		/// </summary>
		public new STDAppSrvTaskMain this[string key]
		{
		get
		{
			if(isTemplate_)return null;
			return (STDAppSrvTaskMain)base[key];
		}
		}

			/// <summary>
			/// Both report false to the base collection for this row type.
			/// </summary>
			public override bool AllowMultiRows { get { return false; } }
			public override bool AllowChildRows { get { return false; } }


			/// <summary>
			/// Reports success for every row, new or not.
			/// </summary>
			protected override bool FreeRowResources(IRow row)
			{
				if(row.IsNew)
				{}
				return true;
				}


			/// <summary>
			/// Cast is lazy, so a row of another type throws only when the query is enumerated.
			/// </summary>
			public IQueryable<STDAppSrvTaskMain> RowsQueryable{ get {return Rows.Cast<STDAppSrvTaskMain>()?.AsQueryable();} }

		}			

//====================================================================================================
		public class STDAppSrvTaskEvents : IObjectSubscriber, IDisposable
{
	/// <summary>
	/// Drops Document and Manager first, then for each of the four action dictionaries disposes
	/// every action that implements IDisposable, empties each list and clears the dictionary. The
	/// dictionaries themselves are kept, so the instance can take new actions after another Init.
	/// </summary>
	public void Dispose()
	{
			Document = null;
			Manager =null;

			if( actions_field !=null )
			{
					foreach(KeyValuePair<string,List<IBLLFieldAction>> key in actions_field )
					{
							for(int i = 0; i < key.Value.Count ; i++)
							{
								IBLLFieldAction action = key.Value[i];
								if( action is IDisposable )
									((action as IDisposable)).Dispose();
									action =null;
								}
							key.Value.Clear();
						}

					actions_field.Clear() ;
				}
			if( actions_row !=null )
			{
					foreach(KeyValuePair<string,List<IBLLRowAction>> key in actions_row )
					{
							for(int i = 0; i < key.Value.Count ; i++)
							{
								IBLLRowAction action = key.Value[i];
								if( action is IDisposable )
									((action as IDisposable)).Dispose();
									action =null;
								}
							key.Value.Clear();
						}

					actions_row.Clear() ;
				}
			if( actions_rowcollection !=null )
			{
					foreach(KeyValuePair<string,List<IBLLRowCollectionAction>> key in actions_rowcollection )
					{
							for(int i = 0; i < key.Value.Count ; i++)
							{
								IBLLRowCollectionAction action = key.Value[i];
								if( action is IDisposable )
									((action as IDisposable)).Dispose();
									action =null;
								}
							key.Value.Clear();
						}

					actions_rowcollection.Clear() ;
				}
			if( actions_document !=null )
			{
					foreach(KeyValuePair<string,List<IBLLDocumentAction>> key in actions_document )
					{
							for(int i = 0; i < key.Value.Count ; i++)
							{
								IBLLDocumentAction action = key.Value[i];
								if( action is IDisposable )
									((action as IDisposable)).Dispose();
									action =null;
								}
							key.Value.Clear();
						}

					actions_document.Clear() ;
				}
			}
	

			/// <summary>
			/// Set by Init and cleared by Dispose; both are public fields, so other code may also
			/// assign them.
			/// </summary>
			public IDocument                 Document = null;
			public IDocumentManager          Manager = null;


			/// <summary>
			/// Field actions are keyed "part_field", row actions "part_Row", collection actions
			/// "part_RowCollection" and document actions by the bare event name. Being protected,
			/// derived classes can read and fill them.
			/// </summary>
			protected Dictionary<string, List<IBLLFieldAction>> actions_field =new Dictionary<string, List<IBLLFieldAction>>();
			protected Dictionary<string, List<IBLLRowAction>> actions_row =new Dictionary<string, List<IBLLRowAction>>();
			protected Dictionary<string, List<IBLLRowCollectionAction>> actions_rowcollection =new Dictionary<string, List<IBLLRowCollectionAction>>();
			protected Dictionary<string, List<IBLLDocumentAction>> actions_document =new Dictionary<string, List<IBLLDocumentAction>>();

		
			/// <summary>
			/// Manager and document are stored before the four register calls so those calls can
			/// use them; actions are registered in the order field, row, collection, document.
			/// </summary>
			public void Init(IDocumentManager manager,IDocument document)
			{
				Manager = manager;
				Document = document;

				RegisterFieldBLLActions();
				RegisterRowBLLActions();
				RegisterRowCollectionBLLActions();
				RegisterDocumentBLLActions();
				}

			/// <summary>
			/// Get-or-create: repeated calls with the same names return the same list, so actions
			/// accumulate. For example, part "STDAppSrvTaskMain" and field "Name" give the key
			/// "STDAppSrvTaskMain_Name"; a null part gives "_Name".
			/// </summary>
			private List<IBLLFieldAction> GetFieldActionList(string partname,string fieldname)
			{
				if(actions_field.ContainsKey(partname + "_" + fieldname))
				{
					return	actions_field[partname + "_" + fieldname];
					}
				else
				{
					List<IBLLFieldAction> list=new List<IBLLFieldAction>();

					actions_field.Add(partname + "_" + fieldname,list);
					return list;
					}
				}
			/// <summary>
			/// Appends "_Row" to the part name, e.g. "STDAppSrvTaskLOG_Row"; row keys live in their
			/// own dictionary, so they cannot meet field keys.
			/// </summary>
			private List<IBLLRowAction> GetRowActionList(string partname)
			{
				if(actions_row.ContainsKey(partname + "_Row"))
				{
					return	actions_row[partname + "_Row"];
					}
				else
				{
					List<IBLLRowAction> list=new List<IBLLRowAction>();
					actions_row.Add(partname + "_Row",list);
					return list;
					}
				}
			/// <summary>
			/// Same get-or-create rule with the "_RowCollection" suffix.
			/// </summary>
			private List<IBLLRowCollectionAction> GetRowCollectionActionList(string partname)
			{
				if(actions_rowcollection.ContainsKey(partname + "_RowCollection"))
				{
					return	actions_rowcollection[partname + "_RowCollection"];
					}
				else
				{
					List<IBLLRowCollectionAction> list=new List<IBLLRowCollectionAction>();
					actions_rowcollection.Add(partname + "_RowCollection",list);
					return list;
					}
				}
			/// <summary>
			/// Document actions use the event name as the key with no suffix.
			/// </summary>
			private List<IBLLDocumentAction> GetDocumentActionList(string docevent)
			{
				if(actions_document.ContainsKey(docevent))
				{
					return	actions_document[docevent];
					}
				else
				{
					List<IBLLDocumentAction> list=new List<IBLLDocumentAction>();

					actions_document.Add(docevent,list);
					return list;
					}
				}

			private void RegisterFieldBLLActions()
			{
				IBLLFieldAction blleventobject =null;
   			}
			private void RegisterRowBLLActions()
			{
				IBLLRowAction blleventobject =null;
   			}
			private void RegisterRowCollectionBLLActions()
			{
				IBLLRowCollectionAction blleventobject =null;
   			}
			private void RegisterDocumentBLLActions()
			{
				IBLLDocumentAction blleventobject =null;
   			}

			/// <summary>
			/// Dispatches on the row's TypeName to a per-type handler; rows of other types are
			/// ignored without error.
			/// </summary>
			public void SubScribe_Field(IRow row, IField field)
			{
				switch (row.TypeName)
				{
					    case "STDAppSrvTaskMain": SubScribe_STDAppSrvTaskMain_Field(row,field); break;
    case "STDAppSrvTaskLOG": SubScribe_STDAppSrvTaskLOG_Field(row,field); break;

					}
				}
			/// <summary>
			/// Mirror of SubScribe_Field for removal, with the same two type names.
			/// </summary>
			public void UnSubScribe_Field(IRow row, IField field)
			{
				switch (row.TypeName)
				{
					    case "STDAppSrvTaskMain": UnSubScribe_STDAppSrvTaskMain_Field(row,field); break;
    case "STDAppSrvTaskLOG": UnSubScribe_STDAppSrvTaskLOG_Field(row,field); break;

					}
				}
			/// <summary>
			/// The switch has no cases, so no row type leads to any work here.
			/// </summary>
			public void SubScribe_Row(IRow row)
			{
				switch(row.TypeName)
				{

					}
				}
			public void UnSubScribe_Row(IRow row)
			{
				switch(row.TypeName)
				{

					}
				}
			/// <summary>
			/// This is the method the collection calls while registering itself; its switch on
			/// TypeName has no cases, so registration has no effect here.
			/// </summary>
			public void SubScribe_RowCollection(IRowCollection rowCollection)
			{
				switch(rowCollection.TypeName)
				{

					}
				}
			public void UnSubScribe_RowCollection(IRowCollection rowCollection)
			{
				switch(rowCollection.TypeName)
				{

					}
				}

			/// <summary>
			/// Per-field dispatch for task rows; the switch on field.Name has no cases.
			/// </summary>
			void SubScribe_STDAppSrvTaskMain_Field(IRow row, IField field)
			{
				switch(field.Name)
				{

					}
				}
			void UnSubScribe_STDAppSrvTaskMain_Field(IRow row, IField field)
			{
				switch(field.Name)
				{

					}
				}
			/// <summary>
			/// Per-field dispatch for log rows; the switch on field.Name has no cases.
			/// </summary>
			void SubScribe_STDAppSrvTaskLOG_Field(IRow row, IField field)
			{
				switch(field.Name)
				{

					}
				}
			void UnSubScribe_STDAppSrvTaskLOG_Field(IRow row, IField field)
			{
				switch(field.Name)
				{

					}
				}

			/// <summary>
			/// Document subscription and unsubscription take no action.
			/// </summary>
			public void SubScribe_Document(IDocument document)
			{
				}
			public void UnSubScribe_Document(IDocument document)
			{
				}
		}

}

namespace BELLERIA.BLL.Objects.STDAppSrvTask.Resources 
{
  using System;
  
  
  /// <summary>
  /// Typed access to the "Document" resource set, which holds the task document caption read by
  /// STDAppSrvTaskMain_Caption.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class Document {
    
    /// <summary>
    /// Created on first access to ResourceManager and reused afterwards.
    /// </summary>
    private static global::System.Resources.ResourceManager resourceMan;
    
    /// <summary>
    /// Shared by every property of this class only; null means the current UI culture is used.
    /// </summary>
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    /// <summary>
    /// The internal constructor keeps other assemblies from creating instances; only static members
    /// are used.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Document() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        // The manager is bound to the base name
        // "BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document" in this type's assembly, so
        // renaming the resource file breaks every lookup.
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAppSrvTask.Resources.Document", typeof(Document).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    /// Uses the class-wide culture; STDAppSrvTaskMain_Caption reads the same key but with a culture
    /// passed in.
    /// </summary>
    public static string Caption {
      get {
        return ResourceManager.GetString("Caption", resourceCulture);
      }
    }
  }
}
namespace BELLERIA.BLL.Objects.STDAppSrvTask.Resources 
{
  using System;
  
  
  /// <summary>
  /// Typed access to the log row's resources: the row caption and description, plus a Caption and
  /// Description key pair for each log field.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public class STDAppSrvTaskLOG {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal STDAppSrvTaskLOG() {
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          // Bound to the STDAppSrvTaskLOG base name in this type's assembly; resource and key
          // names must match exactly.
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BELLERIA.BLL.Objects.STDAppSrvTask.Resources.STDAppSrvTaskLOG", typeof(STDAppSrvTaskLOG).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    /// <summary>
    /// Caption and description of the log row type itself.
    /// </summary>
    public static string STDAppSrvTaskLOG_Caption {
      get {
        return ResourceManager.GetString("STDAppSrvTaskLOG_Caption", resourceCulture);
      }
    }
    
    public static string STDAppSrvTaskLOG_Description {
      get {
        return ResourceManager.GetString("STDAppSrvTaskLOG_Description", resourceCulture);
      }
    }
    /// <summary>
    /// Field keys follow the pattern "FIELD_&lt;field&gt;_Caption" and
    /// "FIELD_&lt;field&gt;_Description"; each returns null if the key is missing.
    /// </summary>
    public static string FIELD_StartDT_Caption {
      get {
        return ResourceManager.GetString("FIELD_StartDT_Caption", resourceCulture);
      }
    }
    
    public static string FIELD_StartDT_Description {
      get {
        return ResourceManager.GetString("FIELD_StartDT_Description", resourceCulture);
      }
    }
    public static string FIELD_EventDT_Caption {
      get {
        return ResourceManager.GetString("FIELD_EventDT_Caption", resourceCulture);
      }
    }
    
    public static string FIELD_EventDT_Description {
      get {
        return ResourceManager.GetString("FIELD_EventDT_Description", resourceCulture);
      }
    }
    public static string FIELD_EventName_Caption {
      get {
        return ResourceManager.GetString("FIELD_EventName_Caption", resourceCulture);
      }
    }
    
    public static string FIELD_EventName_Description {
      get {
        return ResourceManager.GetString("FIELD_EventName_Description", resourceCulture);
      }
    }
    public static string FIELD_EventContent_Caption {
      get {
        return ResourceManager.GetString("FIELD_EventContent_Caption", resourceCulture);
      }
    }
    
    public static string FIELD_EventContent_Description {
      get {
        return ResourceManager.GetString("FIELD_EventContent_Description", resourceCulture);
      }
    }
    /// <summary>
    /// Caption and description for the log's LOGTaskTypeRef field.
    /// </summary>
    public static string FIELD_LOGTaskTypeRef_Caption {
      get {
        return ResourceManager.GetString("FIELD_LOGTaskTypeRef_Caption", resourceCulture);
      }
    }
    
    public static string FIELD_LOGTaskTypeRef_Description {
      get {
        return ResourceManager.GetString("FIELD_LOGTaskTypeRef_Description", resourceCulture);
      }
    }
  }
}
