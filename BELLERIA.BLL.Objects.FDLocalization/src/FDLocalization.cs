/*
 * Supplies the caption and journal column layouts for FDLocalizationInfo records, and the row
 * collection that holds those records inside a document. Both column methods start from the system
 * columns returned by RowViewHelper and append ApplicationRef, Name and Code, each captioned from
 * a culture-specific resource manager. The collection registers itself once with a subscribing
 * document when it is constructed. New rows come only through NewRow, which checks the template,
 * virtual, document and read-only states, builds an FDLocalizationInfo and raises before/after
 * events unless the document is loading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Resources;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Fields;
using BELLERIA.BLL.Common;

namespace BELLERIA.BLL.Objects.FDLocalization {
    public static class FDLocalizationInfo_Constants {

        public const string FDLocalizationInfo_TypeName = "FDLocalizationInfo";
                        
        public const string ApplicationRef = "ApplicationRef";
		
		/// <summary>
		/// The reference column filters on its name plus an "_ID" suffix, while the Name and Code
		/// filters reuse the column names unchanged.
		/// </summary>
		public const string ApplicationRef_Filter = "ApplicationRef_ID";
                        
        public const string Name = "Name";
		
		public const string Name_Filter = Name;
                        
        public const string Code = "Code";
		
		public const string Code_Filter = Code;
        
        /// <summary>
        /// Looks up the "Caption" entry in the document resources for the given culture;
        /// ResourceManager falls back through parent cultures when that culture has no entry.
        /// </summary>
        public static string FDLocalizationInfo_Caption(CultureInfo Culture)
        {
            ResourceManager RM = Objects.FDLocalization.Resources.Document.ResourceManager;
            
            return RM.GetString("Caption",Culture);
        }
        
        /// <summary>
        /// Puts the system columns first, then ApplicationRef, Name and Code in that order, with
        /// headers from the FDLocalizationInfo_DefView resources. Each added column sorts as a
        /// string, carries culture.Name and declares DbType.String.
        /// </summary>
        public static List<IFDJournalParameterColumn> GetDefaultViewColumns(CultureInfo culture) 
        {
            IFDJournalParameterColumn column = null;
            
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			ResourceManager resourceManager_ = Objects.FDLocalization.Resources.FDLocalizationInfo_DefView.ResourceManager;
			
			column = new FDJournalParameterColumn(ApplicationRef, resourceManager_.GetString(ApplicationRef,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(GalbeTec));
			// The ApplicationRef column is typed GalbeTec and tagged with DocumentTypeName
			// "FDApplication", the document type its values refer to.
			column.CustomAttributeSet("DocumentTypeName","FDApplication"); 
			columns.Add(column);
                        
			column = new FDJournalParameterColumn(Name, resourceManager_.GetString(Name,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldString));
			columns.Add(column);
                        
			column = new FDJournalParameterColumn(Code, resourceManager_.GetString(Code,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldString));
			columns.Add(column);
                        
			
			return columns;
        }
        
        /// <summary>
        /// Builds the same three columns as GetDefaultViewColumns, but takes headers from the
        /// viewFDLocalizationInfo resources and puts Code before Name; a new field must be added to
        /// both methods.
        /// </summary>
        public  static List<IFDJournalParameterColumn> GetViewColumns_viewFDLocalizationInfo(CultureInfo culture)
        {
            IFDJournalParameterColumn column = null;
            
            List<IFDJournalParameterColumn> columns = RowViewHelper.DefaultSystemRowViewColumns(culture, false, false);
			
			ResourceManager resourceManager_ = Objects.FDLocalization.Resources.viewFDLocalizationInfo.ResourceManager;
			
			column = new FDJournalParameterColumn(ApplicationRef, resourceManager_.GetString(ApplicationRef,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(GalbeTec));
			column.CustomAttributeSet("DocumentTypeName","FDApplication"); 
			columns.Add(column);
            
			column = new FDJournalParameterColumn(Code, resourceManager_.GetString(Code,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldString));
			columns.Add(column);
            
			column = new FDJournalParameterColumn(Name, resourceManager_.GetString(Name,culture), ColumnSortType.AsString ,culture.Name,false,true,System.Data.DbType.String, typeof(FieldString));
			columns.Add(column);
            
            return columns;
        }
    }

    public class FDLocalizationInfoCollection : RowCollection, IRowCollection
    {
        /// <summary>
        /// Makes RegisterRowCollection run its subscription at most once per collection, even if
        /// InitRowCollection is called again.
        /// </summary>
        private bool registered = false;

        /// <summary>
        /// Every constructor passes its arguments to the matching RowCollection constructor and
        /// then calls InitRowCollection, so registration sees whatever document the base
        /// constructor assigned.
        /// </summary>
        public FDLocalizationInfoCollection(string name, Document document, IRow parentRow)
            : base(name, document, parentRow)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, Document document, IRow parentRow, IRow parentTreeRow)
            : base(name, document, parentRow, parentTreeRow)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, IRow row, IRow parentRow)
            : base(name, row, parentRow)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow)
            : base(name, row, parentRow, parentTreeRow)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, Document document, IRow parentRow, bool template)
            : base(name, document, parentRow, template)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, Document document, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, document, parentRow, parentTreeRow, template)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, IRow row, IRow parentRow, bool template)
            : base(name, row, parentRow, template)
		{
			InitRowCollection();
		}
        public FDLocalizationInfoCollection(string name, IRow row, IRow parentRow, IRow parentTreeRow, bool template)
            : base(name, row, parentRow, parentTreeRow, template)
		{
			InitRowCollection();
		}

        private void InitRowCollection()
        {
            RegisterRowCollection();
        }

        private void RegisterRowCollection()
        {
            if (registered)
                return;
            // Only a document that implements IObjectSubscriber is told about the collection. The
            // flag is set in either case, so a later call does not try again.
            if (this.document is IObjectSubscriber)
            {
                ((IObjectSubscriber)this.document).SubScribe_RowCollection(this);
            }
            registered = true;
        }

        public override int Version
        {
            get { return 1; }
        }
        
        protected override string getTypeNameCaption()
        {
            // The caption is stored Base64-encoded and decoded through SystemUtils on every call.
            return BELLERIA.Common.SystemUtils.StringFromBase64String("0J7Qv9C40YHQsNC90LjQtSDQu9C+0LrQsNC70LjQt9Cw0YbQuNC4");
        }

        /// <summary>
        /// Returns false without touching the rows when the collection is virtual, has no document,
        /// or its document is read-only. Otherwise the base class decides.
        /// </summary>
        public override bool Remove(IRow row)
        {
            if (virtual_)
                return false;

            if (document == null || document.ReadOnly)
                return false;

            if (row.IsNew)
            {
            }

            return base.Remove(row);
        }


        /// <summary>
        /// The explicit IRowCollection members forward to the typed public NewRow overloads, so
        /// callers through the interface get the same checks and events.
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
        /// A template collection never creates rows; otherwise the row gets a fresh Guid as its ID.
        /// </summary>
        public FDLocalizationInfo NewRow()
        {
            if (isTemplate_)
                return null;

            return NewRow(Guid.NewGuid());
        }

        /// <summary>
        /// Returns null, creating nothing, for a template or virtual collection, a missing
        /// document, or a read-only document that is not loading. It also returns null when a
        /// before-new-row handler cancels.
        /// </summary>
        public FDLocalizationInfo NewRow(Guid rowID)
        {
            if (isTemplate_)
                return null;

            if (virtual_)
                return null;

            if (document == null)
                return null;

			// A document being loaded may add rows even when marked read-only.
			if( (document.DocumentStateMode != DocumentStateModeResult.loading) && ( base.Document.ReadOnly)  )
				return null;
				
            bool raiseEvents = true;

            // During loading no before/after events are raised, so handlers never
            // see rows created by that load.
            if (document.DocumentStateMode == DocumentStateModeResult.loading)
            {
                raiseEvents = false;
            }

			// The row is built before the before-event so handlers inspect the actual candidate.
			// It is not yet in the collection, so a cancelled row is disposed without ever being
			// added.
			FDLocalizationInfo newRow = new FDLocalizationInfo(this, base.ParentRow, rowID);
			
            if (raiseEvents)
            {
                RowCancelArgs rcae = new RowCancelArgs(newRow);
                base.Rise_OnBeforeNewRow(this, rcae);

                if (rcae.Cancel)
                {
                    // The handler's cancel reason is passed on to listeners as a warning
                    // information event.
                    base.Rise_OnInformation(this, new InfoEventArg(rcae.Reason, InfoEventArg.InfoEventType.warning));
                    newRow.Dispose();
                    newRow = null;
                    return null;
                }
            }

            // IsNew is set before Add, so the collection and the after-event handlers already see
            // the row as new.
            newRow.IsNew = true;
            this.Add(newRow);

            if (document.DocumentStateMode != DocumentStateModeResult.loading)
            {
            }

            // The collection-level OnNewRow fires first, then the row's own OnNewRow, both with
            // the same RowArgs content.
            if (raiseEvents)
            {
                base.Rise_OnNewRow(this, new RowArgs(newRow));
                newRow.Rise_OnNewRow(newRow, new RowArgs(newRow));
            }

            return newRow;
		}

        /// <summary>
        /// Each read builds a new FDLocalizationInfo with the parent and tree-parent rows; the
        /// instance is returned but not added to the collection.
        /// </summary>
        public override IRow getTemplateRow
        {
            get
            {
                FDLocalizationInfo r = new FDLocalizationInfo(this, base.ParentRow, base.ParentTreeRow);
                return r;
            }
        }

        /// <summary>
        /// Each indexer returns null for a template collection and otherwise casts the base lookup.
        /// A null result passes through, while a row of another type throws InvalidCastException.
        /// </summary>
        new public FDLocalizationInfo this[Guid id]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDLocalizationInfo)base[id];
            }
        }
        new public FDLocalizationInfo this[Guid id, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDLocalizationInfo)base[id, unfiltered];
            }
        }
        new public FDLocalizationInfo this[int index]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDLocalizationInfo)base[index];
            }
        }
        new public FDLocalizationInfo this[int index, bool unfiltered]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDLocalizationInfo)base[index, unfiltered];
            }
        }
        new public FDLocalizationInfo this[string key]
        {
            get
            {
                if (isTemplate_)
                    return null;
                return (FDLocalizationInfo)base[key];
            }
        }

        public override bool AllowMultiRows
        {
            get { return false;}
        }

        public override bool AllowChildRows
        {
            get { return false;}
        }

        /// <summary>
        /// Reports success for every row; nothing is released here.
        /// </summary>
        protected override bool FreeRowResources(IRow row)
        {
            if (row.IsNew)
            {
            }

            return true;
        }

        /// <summary>
        /// Each read wraps the current Rows in a new queryable. Cast throws InvalidCastException
        /// during enumeration if any row is not an FDLocalizationInfo.
        /// </summary>
        public IQueryable<FDLocalizationInfo> RowsQueryable
        {
            get
            {
                return this.Rows.Cast<FDLocalizationInfo>().AsQueryable();
            }
        }
    }
}
