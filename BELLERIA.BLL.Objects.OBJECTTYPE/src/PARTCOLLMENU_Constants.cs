/*
 * Provides constants and default grid columns for the PARTCOLLMENU row type, along with the
 * collection that holds those rows. The collection registers once with a subscribing document and
 * refuses changes when it is virtual or read-only. It creates rows through NewRow, which can be
 * vetoed by a before-event. Its indexers cast base lookups to PARTCOLLMENU and return null on
 * template collections.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Data.Common;

using BELLERIA.Common;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Objects;

namespace BELLERIA.BLL.Objects.OBJECTTYPE
{ 
  public static class PARTCOLLMENU_Constants
  {
		/// <summary>
		/// The filter keys for the Target reference and the two Boolean enums end in _ID. The
		/// string and memo fields filter by their plain names.
		/// </summary>
		public const System.String PARTCOLLMENU_TypeName = "PARTCOLLMENU";


				public const System.String Target = "Target";
				public const System.String Target_Filter = "Target_ID";
				public const System.String Name = "Name";
				public const System.String Name_Filter = "Name";
				public const System.String Caption = "Caption";
				public const System.String Caption_Filter = "Caption";
				public const System.String ToolTip = "ToolTip";
				public const System.String ToolTip_Filter = "ToolTip";
				public const System.String IsMenuItem = "IsMenuItem";
				public const System.String IsMenuItem_Filter = "IsMenuItem_ID";
				public const System.String IsToolBarButton = "IsToolBarButton";
				public const System.String IsToolBarButton_Filter = "IsToolBarButton_ID";
				public const System.String HotKey = "HotKey";
				public const System.String HotKey_Filter = "HotKey";
				public const System.String AssemblyName = "AssemblyName";
				public const System.String AssemblyName_Filter = "AssemblyName";
				public const System.String ClassName = "ClassName";
				public const System.String ClassName_Filter = "ClassName";
				public const System.String ClassConfig = "ClassConfig";
				public const System.String ClassConfig_Filter = "ClassConfig";
				public const System.String Code = "Code";
				public const System.String Code_Filter = "Code";


		/// <summary>
		/// Reads "Caption" from the Document resource set, unlike GetDefaultViewColumns, which
		/// reads PARTCOLLMENU_DefView.
		/// </summary>
		public static System.String PARTCOLLMENU_Caption(CultureInfo Culture)
		{
			ResourceManager resManager = Resources.Document.ResourceManager;
			return resManager.GetString("Caption", Culture);
		}

        /// <summary>
        /// Appends the eleven field columns after the system columns in declaration order, with
        /// headers read from PARTCOLLMENU_DefView for the culture.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture)
        {
            IFDJournalParameterColumn c = null;

            List<IFDJournalParameterColumn> cls = RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);

            ResourceManager resManager = new ResourceManager(typeof(Resources.PARTCOLLMENU_DefView));

			c = new FDJournalParameterColumn(Target, resManager.GetString(Target, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldRow));
			// The Target column refers to GENERATOR_TARGET rows of the GENPACKAGE document type.
			c.CustomAttributeSet("DocumentTypeName", "GENPACKAGE");
			c.CustomAttributeSet("RowTypeName", "GENERATOR_TARGET");
			cls.Add(c);
			c = new FDJournalParameterColumn(Name, resManager.GetString(Name, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			cls.Add(c);
			// Caption and ToolTip are declared as localized string fields, while ClassConfig and
			// Code are memo fields.
			c = new FDJournalParameterColumn(Caption, resManager.GetString(Caption, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			cls.Add(c);
			c = new FDJournalParameterColumn(ToolTip, resManager.GetString(ToolTip, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldStringLocalized));
			cls.Add(c);
			// Both Boolean columns set EnumName so the grid can resolve their values through the
			// Boolean enumerator.
			c = new FDJournalParameterColumn(IsMenuItem, resManager.GetString(IsMenuItem, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
			c.CustomAttributeSet("EnumName", "Boolean");
			cls.Add(c);
			c = new FDJournalParameterColumn(IsToolBarButton, resManager.GetString(IsToolBarButton, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldEnum));
			c.CustomAttributeSet("EnumName", "Boolean");
			cls.Add(c);
			c = new FDJournalParameterColumn(HotKey, resManager.GetString(HotKey, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			cls.Add(c);
			c = new FDJournalParameterColumn(AssemblyName, resManager.GetString(AssemblyName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			cls.Add(c);
			c = new FDJournalParameterColumn(ClassName, resManager.GetString(ClassName, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldString));
			cls.Add(c);
			c = new FDJournalParameterColumn(ClassConfig, resManager.GetString(ClassConfig, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
			cls.Add(c);
			c = new FDJournalParameterColumn(Code, resManager.GetString(Code, culture), ColumnSortType.AsString, culture != null ? culture.Name : null, false, true, DbType.String, typeof(FieldMemo));
			cls.Add(c);
			return cls;
		}
	}
	#pragma warning disable 1591

	/// <summary>
	/// Every constructor forwards to its base overload and then calls initRowCollection.
	/// </summary>
	public class PARTCOLLMENUCollection : RowCollection, IRowCollection
	{

		/// <summary>
		/// Guards registerRowCollection so the collection subscribes to its document at most once.
		/// </summary>
		private bool registered = false;

		public PARTCOLLMENUCollection(string name, Document document, IRow parentRow)
			: base(name, document, parentRow)
		{
            initRowCollection();
		}

		public PARTCOLLMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow )
			: base(name, document, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PARTCOLLMENUCollection(string name, IRow row, IRow parentRow)
			: base(name, row, parentRow)
		{
            initRowCollection();
        }

		public PARTCOLLMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
			: base(name, row, parentRow, parentTreeRow)
		{
			initRowCollection();
		}

		public PARTCOLLMENUCollection(string name, Document document, IRow parentRow, bool template)
			: base(name, document, parentRow, template)
		{
            initRowCollection();
        }

		public PARTCOLLMENUCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, document, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		public PARTCOLLMENUCollection(string name, IRow row, IRow parentRow, bool template)
			: base(name, row, parentRow, template)
		{
            initRowCollection();
        }

		public PARTCOLLMENUCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
			: base(name, row, parentRow, parentTreeRow, template)
		{
			initRowCollection();
		}

		private void initRowCollection()
		{
			registerRowCollection();
		}

		/// <summary>
		/// Subscription happens only when the document implements IObjectSubscriber. The flag is
		/// set either way, so a later call never retries.
		/// </summary>
		private void registerRowCollection()
		{
			if (registered) return;
			if (document is IObjectSubscriber)
			{
				((IObjectSubscriber)document).SubScribe_RowCollection((IRowCollection)this);
			}
			registered = true;
		}

        public override int Version
        {
            get { return 1; }
        }

		protected override System.String getTypeNameCaption()
		{
			return SystemUtils.StringFromBase64String("0JzQtdGC0L7QtNGLINGA0LDQt9C00LXQu9Cw");
		}

		/// <summary>
		/// Removal is refused, returning false, on a virtual collection, with no document, or on a
		/// read-only document.
		/// </summary>
		public override bool Remove(IRow row)
		{
			if (virtual_) return false;
			else if (document == null || document.ReadOnly) return false;
			else 
			{
				if (row.IsNew)
				{
				}
				return base.Remove(row);
			}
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
		/// Generates a fresh Guid for the new row; template collections return null.
		/// </summary>
		public PARTCOLLMENU NewRow()
		{
			if (isTemplate_) return null;
			else
				return NewRow(Guid.NewGuid());
		}

		/// <summary>
		/// Returns null for template or virtual collections, a missing document, or a read-only
		/// document. The read-only check is skipped while the document is loading.
		/// </summary>
		public PARTCOLLMENU NewRow(Guid rowID)
		{
			if (isTemplate_) return null;
			else if (virtual_) return null;
			else if (this.document == null) return null;
			else if (document.DocumentStateMode != DocumentStateModeResult.loading && this.Document.ReadOnly)
			{
				return null;
			}
			else
			{
				// During loading no events are raised, so loaded rows cannot be vetoed and do not
				// trigger new-row notifications.
				bool do_events = true;
				if (document.DocumentStateMode == DocumentStateModeResult.loading)
				{
					do_events = false;
				}
				PARTCOLLMENU child = new PARTCOLLMENU(this, this.ParentRow, rowID);
				if (do_events)
				{
					RowCancelArgs ra = new RowCancelArgs(child);
					Rise_OnBeforeNewRow(this, ra);
					// A cancelled creation reports the handler's reason as a warning, disposes the
					// unadded row and returns null.
					if (ra.Cancel)
					{
						Rise_OnInformation((IRowCollection)this, new InfoEventArg(ra.Reason, InfoEventArg.InfoEventType.warning));
						child.Dispose();
						child = null;
						return null;
					}
				}

				// The row is marked new and added before either OnNewRow event fires. The
				// collection's event fires first, then the row's own.
				child.IsNew = true;
				Add(child);
				if (!(document.DocumentStateMode == DocumentStateModeResult.loading))
				{
				}
				if (do_events)
				{
					Rise_OnNewRow(this, new RowArgs(child));
					child.Rise_OnNewRow(child, new RowArgs(child));
				}
				return child;
			}
		}

        /// <summary>
        /// Each read builds a new unsaved template row through the parent and tree-row constructor;
        /// it is not added to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
				PARTCOLLMENU res = new PARTCOLLMENU(this, this.ParentRow, this.ParentTreeRow);
				return res;
            }
        }

        /// <summary>
        /// Each typed indexer returns null on template collections and otherwise casts the base
        /// lookup result to PARTCOLLMENU.
        /// </summary>
        public new PARTCOLLMENU this[Guid id]

        {
            get
            {
                if (isTemplate_) return null;
                else
					return (PARTCOLLMENU)base[id];
            }
        }

        public new PARTCOLLMENU this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                else
                    return (PARTCOLLMENU)base[id, unfiltered];
            }
        }

        public new PARTCOLLMENU this[int index]
        {
            get
            {
                if (isTemplate_) return null;
                else
                    return (PARTCOLLMENU)base[index];
            }
        }

        public new PARTCOLLMENU this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_) return null;
                else
                    return (PARTCOLLMENU)base[index, unfiltered];
            }
        }

        public new PARTCOLLMENU this[string key]
        {
            get
            {
                if (isTemplate_) return null;
                else
                    return (PARTCOLLMENU)base[key];
            }
        }

		/// <summary>
		/// The collection may hold many rows, but its rows may not have child rows.
		/// </summary>
		public override bool AllowMultiRows { get { return true; } }

		public override bool AllowChildRows { get { return false; } }

		/// <summary>
		/// Returns true for every row, new or existing.
		/// </summary>
		protected override bool FreeRowResources(IRow row)
		{
			if (row.IsNew)
			{
			}
			return true;
		}

		/// <summary>
		/// Each element is cast to PARTCOLLMENU when the query is enumerated, not when the property
		/// is read.
		/// </summary>
		public IQueryable<PARTCOLLMENU> RowsQueryable 
			=> this.Rows.Cast<PARTCOLLMENU>().AsQueryable();

	}

	#pragma warning restore 1591
}
