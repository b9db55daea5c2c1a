/*
 * Defines the field-name constants and default journal columns for one row type, plus a typed row
 * collection that creates, looks up and removes those rows. GetDefaultViewColumns takes the system
 * columns from RowViewHelper and appends one column per field. Each column's caption comes from a
 * resource set keyed by the same constant names. Each collection constructor subscribes the
 * collection once to its document, provided the document implements IObjectSubscriber. NewRow
 * applies a chain of refusals, then raises a cancellable before-event, adds the row and raises
 * after-events; no events are raised while the document is loading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BC = BELLERIA.BLL.Common; 
using BELLERIA.Common;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.FDInstall;
using System.ComponentModel;


namespace BELLERIA.BLL.Objects.FDInstall
{
    /// <summary>
    /// Each field has a name constant and a _Filter constant. For string and int fields the filter
    /// equals the name. For enum and row-reference fields the filter is the name plus "_ID", so
    /// HaveToRun filters on "HaveToRun_ID" while SubDir filters on "SubDir".
    /// </summary>
    public static class FD_Inst_Sec_Files_Constants
    {
        public const String FD_Inst_Sec_Files_TypeName = "FD_Inst_Sec_Files";
        public const System.String TheSource = "TheSource";
		public const System.String TheSource_Filter = TheSource;
        public const System.String HaveToRun = "HaveToRun";
		public const System.String HaveToRun_Filter = "HaveToRun_ID";
        public const System.String CommanLineParams = "CommanLineParams";
		public const System.String CommanLineParams_Filter = CommanLineParams;
        /// <summary>
        /// Объект Свойство  
        /// </summary>
        public const System.String SysstemObject = "SysstemObject";
		public const System.String SysstemObject_Filter = "SysstemObject_ID";
        public const System.String SubDir = "SubDir";
		public const System.String SubDir_Filter = SubDir;
        public const System.String IsShortcut = "IsShortcut";
		public const System.String IsShortcut_Filter = "IsShortcut_ID";
        public const System.String ShortcutName = "ShortcutName";
		public const System.String ShortcutName_Filter = ShortcutName;
        public const System.String ShortCutInfo = "ShortCutInfo";
		public const System.String ShortCutInfo_Filter = ShortCutInfo;
        public const System.String DefaultInterface = "DefaultInterface";
		public const System.String DefaultInterface_Filter = DefaultInterface;
        public const System.String HaveToRunDeinst = "HaveToRunDeinst";
		public const System.String HaveToRunDeinst_Filter = "HaveToRunDeinst_ID";
        public const System.String DeinstallComandParam = "DeinstallComandParam";
		public const System.String DeinstallComandParam_Filter = DeinstallComandParam;
        public const System.String IsCustomScript = "IsCustomScript";
		public const System.String IsCustomScript_Filter = "IsCustomScript_ID";
        /// <summary>
        /// Статический класс Скрипт установщика(статический)  
        /// </summary>
        public const System.String CustomScriptInstall = "CustomScriptInstall";
		public const System.String CustomScriptInstall_Filter = "CustomScriptInstall_ID";
        /// <summary>
        /// Статический класс Скрипт деинсталляции  
        /// </summary>
        public const System.String CustomScriptUnInstall = "CustomScriptUnInstall";
		public const System.String CustomScriptUnInstall_Filter = "CustomScriptUnInstall_ID";
        public const System.String SEQ = "SEQ";
		public const System.String SEQ_Filter = SEQ;
        
        
        /// <summary>
        /// Looks up the "Caption" entry of the Document resource set for the culture passed in,
        /// ignoring the static Culture property of that resource class. ResourceManager falls back
        /// to the current UI culture when Culture is null, and returns null if the key is missing.
        /// </summary>
        static public System.String FD_Inst_Sec_Files_Caption(System.Globalization.CultureInfo Culture)
            
        {
             
             global::System.Resources.ResourceManager temp_manager = global::BELLERIA.BLL.Objects.FDInstall.Resources.Document.ResourceManager;            
             return temp_manager.GetString("Caption", Culture);
        }


        /// <summary>
        /// Builds a fresh list on every call, so callers may modify it. The order is the system
        /// columns, then the fifteen field columns in the order the constants are declared.
        /// </summary>
        public static System.Collections.Generic.List<IFDJournalParameterColumn> GetDefaultViewColumns(System.Globalization.CultureInfo culture)
        {
            // A single variable is reused for each column; every instance is added to the list
            // before the variable is reassigned.
            IFDJournalParameterColumn col = null;
            System.Collections.Generic.List<IFDJournalParameterColumn> result =
                BELLERIA.BLL.Common.RowViewHelper.DefaultSystemRowViewColumns(culture, true, false);
            // Captions come from the default-view resource set, whose keys are the field-name
            // constants themselves. Renaming a constant therefore also requires renaming its
            // resource key.
            System.Resources.ResourceManager resource_manager =
                global::BELLERIA.BLL.Objects.FDInstall.Resources.FD_Inst_Sec_Files_DefView.ResourceManager;
            
            // When culture is null, a null culture name is passed rather than an empty one. Every
            // column except SEQ is declared as DbType.String, including the enum and row-reference
            // columns, and uses ColumnSortType.None.
            col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.TheSource, resource_manager.GetString(FD_Inst_Sec_Files_Constants.TheSource, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.HaveToRun, resource_manager.GetString(FD_Inst_Sec_Files_Constants.HaveToRun, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldEnum));
            // The four yes/no flag columns (HaveToRun, IsShortcut, HaveToRunDeinst,
            // IsCustomScript) all carry the same EnumName attribute "YesNo" on a FieldEnum column.
            col.CustomAttributeSet("EnumName","YesNo");
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.CommanLineParams, resource_manager.GetString(FD_Inst_Sec_Files_Constants.CommanLineParams, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        // This is a row-reference column whose DocumentTypeName and RowTypeName attributes are
        // both "OBJECTTYPE".
        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.SysstemObject, resource_manager.GetString(FD_Inst_Sec_Files_Constants.SysstemObject, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName","OBJECTTYPE");
            col.CustomAttributeSet("RowTypeName","OBJECTTYPE");
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.SubDir, resource_manager.GetString(FD_Inst_Sec_Files_Constants.SubDir, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.IsShortcut, resource_manager.GetString(FD_Inst_Sec_Files_Constants.IsShortcut, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName","YesNo");
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.ShortcutName, resource_manager.GetString(FD_Inst_Sec_Files_Constants.ShortcutName, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.ShortCutInfo, resource_manager.GetString(FD_Inst_Sec_Files_Constants.ShortCutInfo, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.DefaultInterface, resource_manager.GetString(FD_Inst_Sec_Files_Constants.DefaultInterface, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.HaveToRunDeinst, resource_manager.GetString(FD_Inst_Sec_Files_Constants.HaveToRunDeinst, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName","YesNo");
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.DeinstallComandParam, resource_manager.GetString(FD_Inst_Sec_Files_Constants.DeinstallComandParam, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldString));
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.IsCustomScript, resource_manager.GetString(FD_Inst_Sec_Files_Constants.IsCustomScript, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldEnum));
            col.CustomAttributeSet("EnumName","YesNo");
        result.Add(col);

        // Both script columns reference rows of type FD_Inst_Common in the FDInstall document
        // type, one for install and one for uninstall.
        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.CustomScriptInstall, resource_manager.GetString(FD_Inst_Sec_Files_Constants.CustomScriptInstall, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName","FDInstall");
            col.CustomAttributeSet("RowTypeName","FD_Inst_Common");
        result.Add(col);

        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.CustomScriptUnInstall, resource_manager.GetString(FD_Inst_Sec_Files_Constants.CustomScriptUnInstall, culture), ColumnSortType.None, culture == null ? null : culture.Name, false, true, System.Data.DbType.String,  typeof(BELLERIA.BLL.Fields.FieldRow));
            col.CustomAttributeSet("DocumentTypeName","FDInstall");
            col.CustomAttributeSet("RowTypeName","FD_Inst_Common");
        result.Add(col);

        // SEQ is the only Int64/FieldInt column and the only one declared with ColumnSortType.Asc.
        col = new FDJournalParameterColumn(FD_Inst_Sec_Files_Constants.SEQ, resource_manager.GetString(FD_Inst_Sec_Files_Constants.SEQ, culture), ColumnSortType.Asc, culture == null ? null : culture.Name, false, true, System.Data.DbType.Int64,  typeof(BELLERIA.BLL.Fields.FieldInt));
        result.Add(col);

            return result;
        }
    }
}
namespace BELLERIA.BLL.Objects.FDInstall
{
    /// <summary>
    /// Section Files
    /// </summary>
    public class FD_Inst_Sec_FilesCollection : BELLERIA.BLL.Document.RowCollection, BELLERIA.BLL.Document.IRowCollection
    {
    
        /// <summary>
        /// This per-instance flag starts false and is set by registerRowCollection, so repeated
        /// calls do not subscribe the same collection twice.
        /// </summary>
        bool registered = false;
        
        /// <summary>
        /// All eight constructors forward their arguments unchanged to the matching base
        /// constructor and then call initRowCollection. Registration therefore happens only after
        /// the base class has stored the document and parent rows.
        /// </summary>
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Objects.FDInstall.Document document, BELLERIA.BLL.Document.IRow parentRow)
        	:
        	
        	base(name, (BELLERIA.BLL.Document.IDocument)document, parentRow)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Objects.FDInstall.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
        	:
        	
        	base(name, (BELLERIA.BLL.Document.IDocument)document, parentRow, parentTreeRow)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow)
        	:
        	
        	base(name, row, parentRow)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow)
        	:
        	
        	base(name, row, parentRow, parentTreeRow)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Objects.FDInstall.Document document, BELLERIA.BLL.Document.IRow parentRow, bool template)
        	:
        	
        	base(name, (BELLERIA.BLL.Document.IDocument)document, parentRow, template)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Objects.FDInstall.Document document, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
        	:
        	
        	base(name, (BELLERIA.BLL.Document.IDocument)document, parentRow, parentTreeRow, template)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, bool template)
        	:
        	
        	base(name, row, parentRow, template)
        {
        		
			initRowCollection();
        	
        }
        
        public FD_Inst_Sec_FilesCollection(string name, BELLERIA.BLL.Document.IRow row, BELLERIA.BLL.Document.IRow parentRow, BELLERIA.BLL.Document.IRow parentTreeRow, bool template)
        	:
        	
        	base(name, row, parentRow, parentTreeRow, template)
        {
        		
			initRowCollection();
        	
        }
        /// <summary>
        /// Currently does nothing but register. Any further per-instance setup added here runs in
        /// every constructor overload.
        /// </summary>
        private void initRowCollection()
        {
        
            
            
			registerRowCollection();
        }
        
        
        /// <summary>
        /// Subscribes through the inherited document field. A document that does not implement
        /// IObjectSubscriber is silently skipped.
        /// </summary>
        private void registerRowCollection()
        {
            
			if (registered) return;
			
			if (document is BELLERIA.BLL.Document.IObjectSubscriber)
			{
				((BELLERIA.BLL.Document.IObjectSubscriber)document).SubScribe_RowCollection((BELLERIA.BLL.Document.IRowCollection)this);
			}
			
			// The flag is set even when no subscription happened, so a later call will not retry
			// with the same document.
			registered = true;
            
        }
        
        
        public override int Version { get { return 1;}}

        
        protected override String getTypeNameCaption()
        {
        	
			// Returns the result of passing a fixed encoded literal to StringFromBase64String;
			// nothing here depends on culture.
			return BELLERIA.Common.SystemUtils.StringFromBase64String("0KTQsNC50LvRiyDRgdC10LrRhtC40Lg=");
			
        }
        
        
		/// <summary>
		/// Returns false without calling the base for virtual collections and for null or read-only
		/// documents. Unlike NewRow, there is no exception for a loading document.
		/// </summary>
		public override bool Remove(BELLERIA.BLL.Document.IRow row)
		{
		
		    if (virtual_) return false;
		    if (document == null || document.ReadOnly) return false;
		
			
			return base.Remove(row);
		
		}
        
        /// <summary>
        /// The explicit interface members forward to the typed overloads, so callers holding an
        /// IRowCollection go through the same refusals and events.
        /// </summary>
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow()
        {
        	return  NewRow();
        
        }
        
        BELLERIA.BLL.Document.IRow BELLERIA.BLL.Document.IRowCollection.NewRow(System.Guid rowID)
        {
        	return  NewRow(rowID);
        }
        
        /// <summary>
        /// Creates a fresh Guid and delegates to NewRow(Guid). Template collections return null
        /// before any Guid is generated.
        /// </summary>
        public FD_Inst_Sec_Files NewRow()
        {
        
			if (isTemplate_) return null;
			
			return  NewRow(System.Guid.NewGuid());
        
        }

		/// <summary>
		/// Checks run in this order: template, virtual, missing document, then read-only. Any of
		/// them returns null without creating a row. A read-only document that is loading still
		/// passes, so the row is added with IsNew set and no events are raised.
		/// </summary>
		public FD_Inst_Sec_Files NewRow(System.Guid rowID)
        {
        
			if (isTemplate_) return null;
			
			if (virtual_) return null;
			
			if (document == null) return null;

            // Loading bypasses the read-only check so that rows can be created while a
            // document is being loaded even if it is otherwise read-only.
            if (document.DocumentStateMode != BELLERIA.BLL.DocumentStateModeResult.loading && base.Document.ReadOnly)
			{
				return null;
            }

			
			bool sendEvents = true;
			
			// While loading no before/after events are raised, so subscribers never see rows
			// created during loading and cannot cancel them.
			if (document.DocumentStateMode == BELLERIA.BLL.DocumentStateModeResult.loading)
			{
				sendEvents = false;
			}
			
			// The row is constructed before the before-event so handlers can inspect it, but it is
			// not yet in the collection.
			FD_Inst_Sec_Files row = new FD_Inst_Sec_Files((BELLERIA.BLL.Document.IRowCollection)this, base.ParentRow, rowID);
            
            if (sendEvents) {
                    RowCancelArgs args = new RowCancelArgs(row);
                    base.Rise_OnBeforeNewRow((BELLERIA.BLL.Document.IRowCollection)this, args);
                    // When a handler cancels, its Reason is raised as an error information event,
                    // the unadded row is disposed and null is returned. The collection is left
                    // unchanged.
                    if (args.Cancel) {
                        base.Rise_OnInformation((BELLERIA.BLL.Document.IRowCollection)this, new InfoEventArg(args.Reason, InfoEventArg.InfoEventType.error));
                        row.Dispose();
                        row = null;
                        return null;
                    }
                }
            // IsNew is set before Add, so anything triggered by Add already sees the row as new.
            row.IsNew = true;
            Add((BELLERIA.BLL.Document.IRow)row);
            if (sendEvents) {
                    // The collection-level event fires first, then the row's own event; both fire
                    // after Add, so handlers find the row in the collection.
                    base.Rise_OnNewRow((BELLERIA.BLL.Document.IRowCollection)this, new BELLERIA.BLL.Document.Events.RowArgs((BELLERIA.BLL.Document.IRow)row));
                    row.Rise_OnNewRow((BELLERIA.BLL.Document.IRow)row, new BELLERIA.BLL.Document.Events.RowArgs((BELLERIA.BLL.Document.IRow)row));
                }
			return row;
		}
		
        /// <summary>
        /// Builds a new row on every read and never adds it to the collection. It uses the
        /// constructor that takes ParentTreeRow instead of a Guid, and it works even for template
        /// collections.
        /// </summary>
        public override BELLERIA.BLL.Document.IRow getTemplateRow 
        {
            get
            {
                BELLERIA.BLL.Document.IRow row = 
                   (BELLERIA.BLL.Document.IRow) 
                   new FD_Inst_Sec_Files((BELLERIA.BLL.Document.IRowCollection)this, base.ParentRow, base.ParentTreeRow);
                
                return row;
            }
        }
		
		/// <summary>
		/// All typed indexers return null for template collections. Otherwise they cast the base
		/// result, so a null result from the base stays null.
		/// </summary>
		public FD_Inst_Sec_Files this[System.Guid id]
		{
		    get
		    {
		        if (isTemplate_) return null;
		        return (FD_Inst_Sec_Files)base[id];
            }
        }
		
		/// <summary>
		/// The unfiltered flag is passed to the base lookup unchanged.
		/// </summary>
		public FD_Inst_Sec_Files this[System.Guid id, bool unfiltered]
		{
		    get
		    {
		        if (isTemplate_) return null;
		        return (FD_Inst_Sec_Files)base[id, unfiltered];
            }
        }
		
		
		
		public FD_Inst_Sec_Files this[int index]
		{
		    get
		    {
		        if (isTemplate_) return null;
		        return (FD_Inst_Sec_Files)base[index];
            }
        }
		
		/// <summary>
		/// This is the positional variant of the unfiltered lookup; the index is passed straight to
		/// the base.
		/// </summary>
		public FD_Inst_Sec_Files this[int index, bool unfiltered]
		{
		    get
		    {
		        if (isTemplate_) return null;
		        return (FD_Inst_Sec_Files)base[index, unfiltered];
            }
        }
		/// <summary>
		/// Lookup by string key returns null on template collections, like the other indexers.
		/// </summary>
		public FD_Inst_Sec_Files this[string key]
		{
		    get
		    {
		        if (isTemplate_) return null;
		        return (FD_Inst_Sec_Files)base[key];
            }
        }
		
        /// <summary>
        /// The collection may hold several rows.
        /// </summary>
        public override bool AllowMultiRows
        {
        get {
            return true;
        }
        }
        
        /// <summary>
        /// Rows in this collection cannot have child rows.
        /// </summary>
        public override bool AllowChildRows
        {
        get {
            return false;
        }
        }
        
        /// <summary>
        /// Returns true without doing any work for the row.
        /// </summary>
        protected override bool FreeRowResources(BELLERIA.BLL.Document.IRow row)
        {
            return true;
        }
        
        /// <summary>
        /// Cast is deferred, so an element that is not FD_Inst_Sec_Files throws
        /// InvalidCastException only when the query is enumerated. The result is LINQ to Objects
        /// over Rows, and unlike the indexers it has no template check.
        /// </summary>
        public IQueryable<FD_Inst_Sec_Files> RowsQueryable { get {
                    return Rows.Cast<FD_Inst_Sec_Files>().AsQueryable();
                }
            }
        }
}
