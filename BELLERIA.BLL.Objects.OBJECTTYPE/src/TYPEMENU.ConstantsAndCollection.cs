/*
 * Describes TYPEMENU rows through field-name constants and default journal columns, and keeps them
 * in a typed row collection. TYPEMENU_Constants pairs each field name with its filter name, looks
 * up a localized caption, and builds the default view columns. Each TYPEMENUCollection constructor
 * calls initRowCollection, which subscribes the collection to its document if that document is an
 * IObjectSubscriber. NewRow creates rows with a fresh Guid and is blocked for template, virtual,
 * document-less or read-only cases. Before-new and new-row events are raised only when the
 * document is not loading. The indexers cast the base lookups to TYPEMENU and return null in a
 * template collection.
 */
#pragma warning disable

using System;
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;

using BELLERIA.Constants;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Common.Utils;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{
	/// <summary>
	/// Reference and enum fields (Target, IsMenuItem, IsToolBarButton) filter on a name with an
	/// "_ID" suffix, while plain fields filter on their own name.
	/// </summary>
	public static class TYPEMENU_Constants
	{
	
		public const string TYPEMENU_TypeName = "TYPEMENU";
				public const string Target = "Target";
		public const string Target_Filter = "Target_ID";
		public const string Name = "Name";
		public const string Name_Filter = "Name";
		public const string Caption = "Caption";
		public const string Caption_Filter = "Caption";
		public const string ToolTip = "ToolTip";
		public const string ToolTip_Filter = "ToolTip";
		public const string IsMenuItem = "IsMenuItem";
		public const string IsMenuItem_Filter = "IsMenuItem_ID";
		public const string IsToolBarButton = "IsToolBarButton";
		public const string IsToolBarButton_Filter = "IsToolBarButton_ID";
		public const string HotKey = "HotKey";
		public const string HotKey_Filter = "HotKey";
		public const string AssemblyName = "AssemblyName";
		public const string AssemblyName_Filter = "AssemblyName";
		public const string ClassName = "ClassName";
		public const string ClassName_Filter = "ClassName";
		public const string ClassConfig = "ClassConfig";
		public const string ClassConfig_Filter = "ClassConfig";
		public const string Code = "Code";
		public const string Code_Filter = "Code";
		
		/// <summary>
		/// Reads the "Caption" entry from the OBJECTTYPE Document resources; with a null culture,
		/// ResourceManager uses the current UI culture.
		/// </summary>
		public static string TYPEMENU_Caption(System.Globalization.CultureInfo Culture)
		{
			System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.Document.ResourceManager;
			
			return RM.GetString("Caption",Culture);
			
		}
		
		/// <summary>
		/// Starts from the system columns returned by RowViewHelper (both flags false here) and
		/// appends one column per TYPEMENU field, so the order of the Add calls is the column
		/// order. Each column is keyed by the field name, takes its header from the
		/// TYPEMENU_DefView resources, sorts as a string with DbType.String, and carries the field
		/// class that renders it.
		/// </summary>
		public static List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
		{
			IFDJournalParameterColumn column = null;
			
			List<IFDJournalParameterColumn> columns = BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			System.Resources.ResourceManager RM = BELLERIA.BLL.Objects.OBJECTTYPE.Resources.TYPEMENU_DefView.ResourceManager;
			
			
			// A row-reference column needs DocumentTypeName and RowTypeName so the referenced row
			// can be resolved, here a GENERATOR_TARGET row of a GENPACKAGE document.
			column = new FDJournalParameterColumn(TYPEMENU_Constants.Target,RM.GetString(TYPEMENU_Constants.Target,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldRow));
			column.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
			column.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.Name,RM.GetString(TYPEMENU_Constants.Name,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.Caption,RM.GetString(TYPEMENU_Constants.Caption,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.ToolTip,RM.GetString(TYPEMENU_Constants.ToolTip,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldStringLocalized));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.IsMenuItem,RM.GetString(TYPEMENU_Constants.IsMenuItem,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
			// Enum columns name the enumeration that supplies their values; both flag columns use
			// "Boolean".
			column.CustomAttributeSet("EnumName", "Boolean");
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.IsToolBarButton,RM.GetString(TYPEMENU_Constants.IsToolBarButton,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldEnum));
			column.CustomAttributeSet("EnumName", "Boolean");
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.HotKey,RM.GetString(TYPEMENU_Constants.HotKey,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.AssemblyName,RM.GetString(TYPEMENU_Constants.AssemblyName,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.ClassName,RM.GetString(TYPEMENU_Constants.ClassName,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldString));
			
			columns.Add(column);
			
			// ClassConfig and Code are shown as memo fields rather than single-line strings.
			column = new FDJournalParameterColumn(TYPEMENU_Constants.ClassConfig,RM.GetString(TYPEMENU_Constants.ClassConfig,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			
			columns.Add(column);
			
			column = new FDJournalParameterColumn(TYPEMENU_Constants.Code,RM.GetString(TYPEMENU_Constants.Code,culture),ColumnSortType.AsString,culture==null?null:culture.Name,false,true,DbType.String,typeof(BELLERIA.BLL.Fields.FieldMemo));
			
			columns.Add(column);
			
			
			return columns;
			
		}
		
	}
	
public class TYPEMENUCollection : RowCollection, IRowCollection
	{
		
		/// <summary>
		/// Set by registerRowCollection so the document subscription happens at most once per
		/// instance.
		/// </summary>
		private bool registered=false;
		
		#region Constructors
		
		public  TYPEMENUCollection(string name, Document document, IRow parentRow) : base(name, (IDocument)document, parentRow) 
		{
			initRowCollection();
		}
		
		public  TYPEMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow) : base(name, (IDocument)document, parentRow, parentTreeRow) 
		{
			initRowCollection();
		}

		public  TYPEMENUCollection(string name, IRow row, IRow parentRow) : base(name, row, parentRow)
		{
			initRowCollection();
		}
		
		public  TYPEMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow) : base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}
		
		public  TYPEMENUCollection(string name, Document document, IRow parentRow, bool template) : base(name, (IDocument)document, parentRow, template) 
		{
			initRowCollection();
		}
		
		public  TYPEMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template) : base(name, (IDocument)document, parentRow, parentTreeRow, template) 
		{
			initRowCollection();
		}

		public  TYPEMENUCollection(string name, IRow row, IRow parentRow, bool template) : base(name, row, parentRow, template)
		{
			initRowCollection();
		}
		
		public  TYPEMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template) : base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}
		
		private void initRowCollection()
		{
			

			
			registerRowCollection();
		}

		
		/// <summary>
		/// Subscribes only when the document implements IObjectSubscriber; otherwise the collection
		/// is just marked registered.
		/// </summary>
		private void registerRowCollection()
		{
			if(registered) return;
			
			if(document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection(this);
			}

			registered=true;
		}
		#endregion
		
		
		#region Props
		
		public override int Version
		{
			get 
			{
				return 1;
			}
		}
		
		#endregion
		
		
		/// <summary>
		/// Returns the type caption decoded from a Base64 constant rather than reading it from
		/// resources.
		/// </summary>
		protected override string getTypeNameCaption()
		{
			
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGC0LjQv9Cw");
		}
		
		
		/// <summary>
		/// Refuses removal with false for a virtual collection, a missing document or a read-only
		/// document, and the base Remove is never reached in those cases.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if(virtual_) return false;
			if(document==null||document.ReadOnly)return false;
			
			if(row.IsNew)
			{
				
			}
			
			return base.Remove(row);
		}
		
		#region NewRow
		
		/// <summary>
		/// Interface callers are routed to the typed NewRow overloads, so they get the same guards
		/// and events.
		/// </summary>
		IRow IRowCollection.NewRow()
		{
			return NewRow();
		}
		
		IRow IRowCollection.NewRow(System.Guid rowID)
		{
			return NewRow(rowID);
		}
		
		/// <summary>
		/// Returns null for a template collection; otherwise delegates with a newly generated Guid.
		/// </summary>
		public TYPEMENU NewRow()
		{
			if(isTemplate_) return null;
			return NewRow(System.Guid.NewGuid());
		}
		
		public TYPEMENU NewRow(System.Guid rowID)
		{
			if(isTemplate_) return null;
			if(virtual_) return null;

			if (document == null) return null;
			// Read-only blocks creation only outside loading, so a read-only document can still
			// fill this collection while it loads.
			if (document.DocumentStateMode != DocumentStateModeResult.loading && base.Document.ReadOnly == true)
			{
				return null;
			}
			bool doevent = true;
			// While the document is loading, no before/after events are raised for the new row.
			if(document.DocumentStateMode==DocumentStateModeResult.loading)
			{
				doevent = false;
			}
			TYPEMENU row = new TYPEMENU(this, ParentRow,rowID);
			
			if(doevent)
			{
				// The row is built but not yet added, so a cancelled before-event leaves the
				// collection unchanged. The cancel reason is reported as an error information
				// event, and the row is disposed.
				RowCancelArgs e1 =new RowCancelArgs(row);
				Rise_OnBeforeNewRow(this, e1);
				if (e1.Cancel)
				{
					Rise_OnInformation(this, new InfoEventArg(e1.Reason, InfoEventArg.InfoEventType.error));
					row.Dispose();
					row=null;
					return null;
				}
			}
			

			
			// The row is flagged as new before Add.
			row.IsNew = true;
			Add(row);
			
			if (document.DocumentStateMode != DocumentStateModeResult.loading)
			{
			}
			if(doevent)
			{
				// The collection-level event fires first, then the row's own new-row event.
				Rise_OnNewRow(this, new RowArgs(row));
				row.Rise_OnNewRow(row, new RowArgs(row));
			}
			
			return row;
		}
		#endregion
		/// <summary>
		/// Builds a fresh TYPEMENU on every access from ParentRow and ParentTreeRow; the row is not
		/// added to the collection.
		/// </summary>
		public override IRow getTemplateRow
		{
			get
			{
				TYPEMENU row = new TYPEMENU(this, ParentRow,ParentTreeRow);
				
				

				
				return row;
			}
		}
		
		
		/// <summary>
		/// Each indexer returns null for a template collection and otherwise casts the base lookup
		/// result to TYPEMENU.
		/// </summary>
		public TYPEMENU this[System.Guid id]
		{
			get
			{
				if(isTemplate_) return null;
				return (TYPEMENU)base[id];
			}
		}
		
		public TYPEMENU this[System.Guid id, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (TYPEMENU)base[id,unfiltered];
			}
		}
		
		
		
		public TYPEMENU this[int index]
		{
			get
			{
				if(isTemplate_) return null;
				return (TYPEMENU)base[index];
			}
		}
		
		public TYPEMENU this[int index, bool unfiltered]
		{
			get
			{
				if(isTemplate_) return null;
				return (TYPEMENU)base[index,unfiltered];
			}
		}				
		

		
		public TYPEMENU this[string key]
		{
			get
			{
				if(isTemplate_) return null;
				return (TYPEMENU)base[key];
			}
		}

		
			
		public override bool AllowMultiRows
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Rows in this collection cannot have child rows, though the collection itself may hold
		/// many.
		/// </summary>
		public override bool AllowChildRows
		{
			get
			{
				
				return false;
			}
		}

		/// <summary>
		/// Reports success for every row and releases nothing extra.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			
			if(row.IsNew)
			{
				
			}
			return true;
		}
		
		/// <summary>
		/// Cast is applied lazily, so a row that is not a TYPEMENU would only throw
		/// InvalidCastException when the query is enumerated.
		/// </summary>
		public IQueryable<TYPEMENU> RowsQueryable
		{
			get
			{
				return Rows.Cast<TYPEMENU>()?.AsQueryable();
			
			}	
			
		}
		
		
	}
}
#pragma warning restore
