using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.STDScheduleRepeat
{
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        public IRowCollection STDScheduleRepeatMainCollectionTemplate;
        public IRow STDScheduleRepeatMainTemplate;
        public const string STDScheduleRepeatMainKey = "STDScheduleRepeatMain";
        public const string STDScheduleRepeatMainKey_Universal = "stdschedulerepeatmain";
        public string STDScheduleRepeatMainCaption { get { return SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNC10L3QuNGP"); } }
        public STDScheduleRepeatMainCollection STDScheduleRepeatMainCollection_ = null;
        public STDScheduleRepeatMainCollection STDScheduleRepeatMainCollection { get { return STDScheduleRepeatMainCollection_; } }
        public override int Version { get { return 1; } }
        protected STDScheduleRepeatEvents event_processor = new STDScheduleRepeatEvents();
        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly,bool isNew)
            :base(manager,sessionKey,typeName,readOnly,isNew)
        {
            initDocument();
        }
        private void initDocument()
        {
            event_processor.Init(manager_, this);
            event_processor.SubScribe_Document(this);
            //row collections
            STDScheduleRepeatMainCollectionTemplate = new STDScheduleRepeatMainCollection(STDScheduleRepeatMainKey, this, null, true);
            base.addRowCollectionTemplate(STDScheduleRepeatMainCollectionTemplate);
            
            //rows
            STDScheduleRepeatMainTemplate = new STDScheduleRepeatMain(manager_, this, null, null, null, true, STDScheduleRepeatMainKey);
            base.addRowTemplate(STDScheduleRepeatMainTemplate);
            
            //containers
            STDScheduleRepeatMainCollection_ = new STDScheduleRepeatMainCollection(STDScheduleRepeatMainKey, this, null);
            base.PieceCollectionAdd(STDScheduleRepeatMainKey, STDScheduleRepeatMainCollection_);
            
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            return new Dictionary<Guid, string>();
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            return new Dictionary<Guid, string>();
        }
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager, string Culture)
        {
            return GetStatusesList(manager, Culture);
        }
        Dictionary<Guid, string> IDocument.GetStatusesList(IDocumentManager manager)
        {
            return GetStatusesList(manager);
        }

		public override IRowCollection PieceByKey(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
                case STDScheduleRepeatMainKey_Universal:
					return STDScheduleRepeatMainCollection_;
				default:
					return null;
			}
		}
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
                case STDScheduleRepeatMainKey_Universal:
					return (new STDScheduleRepeatMain(STDScheduleRepeatMainCollection_, null)).CreateContainer;
				default:
					return null;
			}
		}
        protected override bool LoadDocumentContent()
        {
            if (DocumentStatus.GetFirstStatuses().Count > 0 && DocumentStatus.StatusID == Guid.Empty)
            {
                DocumentStatus.ChangeStatus(DocumentStatus.GetFirstStatuses()[0].StatusID);
            }
            base.LoadDocumentContent();
            return true;
        }

        public override string TypeName
        {
            get { 
                return "STDScheduleRepeat";
            }
        }

        public override IDocument IDocument { get { return this; } }

        public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }

        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
        {
            
            	STDScheduleRepeatMainCollection_ = (STDScheduleRepeatMainCollection)PieceCollection_[STDScheduleRepeatMainKey];
            

            base.loadCollectionBack();
        }
        
        
        public void SubScribe_Document(IDocument document)
        {
            event_processor.SubScribe_Document(document);
            (document as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_OnDispose);
        }
        public void SubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
        {
            event_processor.SubScribe_Field(row,field);
            (field as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_Field_OnDispose);
        }
        public void SubScribe_Row(IRow row)
        {
            event_processor.SubScribe_Row(row);
            row.OnInformation += new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete += new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete += new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave += new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave += new RowEvent(Document_Row_OnSave);
            ((IFDDisposable)row).OnBeforeDispose += new EventHandler(Document_Row_OnDispose);

            foreach (BELLERIA.BLL.Document.IField field in row.Fields)
            {
                event_processor.SubScribe_Field(row, field);
            }
        }

        public void SubScribe_RowCollection(IRowCollection rowCollection)
        {
            event_processor.SubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation += new InfoEvent(Document_OnInformationRowCollection);
            (rowCollection as BELLERIA.IFDDisposable).OnDispose += new EventHandler(Document_RowCollection_OnDispose);
        }
        private void Document_OnDispose(object sender, EventArgs e)
        {
            if (sender is IDocument)
            {
                UnSubScribe_Document(sender as IDocument);
            }
        }
        private void Document_RowCollection_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRowCollection)
            {
                UnSubScribe_RowCollection(sender as IRowCollection);
            }
        }
        private void Document_Row_OnDispose(object sender, EventArgs e)
        {
            if (sender is IRow)
            {
                UnSubScribe_Row(sender as IRow);
            }
        }
        private void Document_Field_OnDispose(object sender, EventArgs e)
        {
            if (sender is BELLERIA.BLL.Document.IField)
            {
                UnSubScribe_Field((sender as BELLERIA.BLL.Document.IField).ParentRow, sender as BELLERIA.BLL.Document.IField);
            }
        }
        private void Document_Row_OnSave(object sender, RowArgs e) { Rise_OnSaveRow(e); }
        private void Document_Row_OnBeforeSave(object sender, RowCancelArgs e) { Rise_OnBeforeSaveRow(e); }
        private void Document_Row_OnDelete(object sender, RowArgs e) { Rise_OnDeleteRow(e); }
        private void Document_Row_OnBeforeDelete(object sender, RowCancelArgs e) { Rise_OnBeforeDeleteRow(e); }


        private void Document_OnInformationRow(object sender, InfoEventArg e) { Rise_OnInformation(e); }
        private void Document_OnInformationRowCollection(object sender, InfoEventArg e) { Rise_OnInformation(e); }

        public void UnSubScribe_Document(IDocument document)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Document(document);
        }
        public void UnSubScribe_Field(IRow row, BELLERIA.BLL.Document.IField field)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Field(row, field);
        }
        public void UnSubScribe_Row(IRow row)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_Row(row);
            row.OnInformation -= new InfoEvent(Document_OnInformationRow);
            row.OnBeforeDelete -= new RowCancelEvent(Document_Row_OnBeforeDelete);
            row.OnDelete -= new RowEvent(Document_Row_OnDelete);
            row.OnBeforeSave -= new RowCancelEvent(Document_Row_OnBeforeSave);
            row.OnSave -= new RowEvent(Document_Row_OnSave);
            if (row.Fields != null)
            {
                foreach (BELLERIA.BLL.Document.IField field in row.Fields)
                {
                    event_processor.UnSubScribe_Field(row, field);
                }
            }
        }
        public void UnSubScribe_RowCollection(IRowCollection rowCollection)
        {
            if (event_processor == null) return;
            event_processor.UnSubScribe_RowCollection(rowCollection);
            ((IRowCollectionEvents)rowCollection).OnInformation -= new InfoEvent(Document_OnInformationRowCollection);
        }
        protected override void CleanResources(bool force)
        {
            base.CleanResources(force);
            if (event_processor != null)
            {
                event_processor.Dispose();
                event_processor = null;
            }
        }


        
            public override List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
            {
                switch (part)
                {
                    case STDScheduleRepeatMainKey: return 
                            STDScheduleRepeatMain_Constants.GetDefaultViewColumns(culture);
                    default: return base.GetDefaultRowViewColumns(part, culture);
                }
            }
            public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
            {
                switch (view_name)
                {
					case "viewSTDScheduleRepeatMain": return STDScheduleRepeatMain_Constants.GetViewColumns_viewSTDScheduleRepeatMain(culture);
					default: return base.GetViewColumns(view_name, culture);
                }
            }
            public override string GetPartView(string part)
            {
                switch (part)
                {
					case STDScheduleRepeatMainKey: return "viewSTDScheduleRepeatMain";
					default: return base.GetPartView(part);
                }
            }
            public override string GetDocumentView()
            {
                return "viewSTDScheduleRepeatMain";
            }
        
        
    }

    #region Document
    public static class Document_Constants
    {
		public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
                
					case "STDScheduleRepeatMain": return STDScheduleRepeatMain_Constants.STDScheduleRepeatMain_Caption(culture);
				 
				default: return null;
			}
		}

        public static string Caption(System.Globalization.CultureInfo Culture)
        {
            System.Resources.ResourceManager resources = Resources.Document.ResourceManager;
            return resources.GetString("Caption", Culture); 

        }
        public static Dictionary<Guid, string> GetStatusesList(System.Globalization.CultureInfo Culture)
        {
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>();
            System.Resources.ResourceManager resources = Resources.Document.ResourceManager;
            return dict;
        }
		public static List<IFDJournalParameterColumn> GetDefaultRowViewColumns(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
                    case "STDScheduleRepeatMain": return STDScheduleRepeatMain_Constants.GetDefaultViewColumns(culture);
				 
				default: return null;
			}
		}
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
                    	case "viewSTDScheduleRepeatMain": return STDScheduleRepeatMain_Constants.GetViewColumns_viewSTDScheduleRepeatMain(culture);
					
				default: return null;
			}
		}

		public static string GetPartView(string part)
		{
			switch (part)
			{
                
					case "STDScheduleRepeatMain": return "viewSTDScheduleRepeatMain";
				 
				default: return null;
			}
		}
        public static string GetDocumentView()
        {
			return "viewSTDScheduleRepeatMain";
        }
    }
    #endregion Document
}
