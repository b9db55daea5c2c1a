using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.Common;


namespace BELLERIA.BLL.Objects.STDScheduleRepeatPeriod
{
    public class Document : BELLERIA.BLL.Document.Document, IObjectSubscriber, BELLERIA.BLL.Document.IDocument, IEventable, BELLERIA.IFDCustomObjects
    {
        public IRowCollection STDScheduleRepeatPeriodMainCollectionTemplate;
        public IRow STDScheduleRepeatPeriodMainTemplate;
        public const string STDScheduleRepeatPeriodMainKey = "STDScheduleRepeatPeriodMain";
        public const string STDScheduleRepeatPeriodMainKey_Universal = "stdschedulerepeatperiodmain";
        public string STDScheduleRepeatPeriodMainCaption { get { return SystemUtils.StringFromBase64String("0J/QtdGA0LjQvtC0INC/0L7QstGC0L7RgNCw"); } }
        public STDScheduleRepeatPeriodMainCollection STDScheduleRepeatPeriodMainCollection_ = null;
        public STDScheduleRepeatPeriodMainCollection STDScheduleRepeatPeriodMainCollection { get { return STDScheduleRepeatPeriodMainCollection_; } }
        public override int Version { get { return 1; } }
        protected STDScheduleRepeatPeriodEvents event_processor = new STDScheduleRepeatPeriodEvents();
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
            STDScheduleRepeatPeriodMainCollectionTemplate = new STDScheduleRepeatPeriodMainCollection(STDScheduleRepeatPeriodMainKey, this, null, true);
            base.addRowCollectionTemplate(STDScheduleRepeatPeriodMainCollectionTemplate);
            
            //rows
            STDScheduleRepeatPeriodMainTemplate = new STDScheduleRepeatPeriodMain(manager_, this, null, null, null, true, STDScheduleRepeatPeriodMainKey);
            base.addRowTemplate(STDScheduleRepeatPeriodMainTemplate);
            
            //containers
            STDScheduleRepeatPeriodMainCollection_ = new STDScheduleRepeatPeriodMainCollection(STDScheduleRepeatPeriodMainKey, this, null);
            base.PieceCollectionAdd(STDScheduleRepeatPeriodMainKey, STDScheduleRepeatPeriodMainCollection_);
            
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>();
            return dict;
        }
        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            Dictionary<Guid, string> dict = new Dictionary<Guid, string>();
            return dict;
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
                case STDScheduleRepeatPeriodMainKey_Universal:
					return STDScheduleRepeatPeriodMainCollection_;
				default:
					return null;
			}
		}
		public override System.Data.DataTable CreateRowContainer(string Key)
		{
			if (string.IsNullOrWhiteSpace(Key)) return null;
			switch (Key.ToLower())
			{
                case STDScheduleRepeatPeriodMainKey_Universal:
					return (new STDScheduleRepeatPeriodMain(STDScheduleRepeatPeriodMainCollection_, null)).CreateContainer;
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
                return "STDScheduleRepeatPeriod";
            }
        }

        public override IDocument IDocument { get { return this; } }

        public override IDocument Template { get { return new Document(manager_, sessionKey_, TypeName, false, true); } }

        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
        {
            
            	STDScheduleRepeatPeriodMainCollection_ = (STDScheduleRepeatPeriodMainCollection)PieceCollection_[STDScheduleRepeatPeriodMainKey];
            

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
                    case STDScheduleRepeatPeriodMainKey: return 
                            STDScheduleRepeatPeriodMain_Constants.GetDefaultViewColumns(culture);
                    default: return base.GetDefaultRowViewColumns(part, culture);
                }
            }
            public override List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
            {
                switch (view_name)
                {
					case "viewSTDScheduleRepeatPeriodMain": return STDScheduleRepeatPeriodMain_Constants.GetViewColumns_viewSTDScheduleRepeatPeriodMain(culture);
					default: return base.GetViewColumns(view_name, culture);
                }
            }
            public override string GetPartView(string part)
            {
                switch (part)
                {
					case STDScheduleRepeatPeriodMainKey: return "viewSTDScheduleRepeatPeriodMain";
					default: return base.GetPartView(part);
                }
            }
            public override string GetDocumentView()
            {
                return "viewSTDScheduleRepeatPeriodMain";
            }
        
        
    }

    #region Document
    public static class Document_Constants
    {
		public static string PartCaption(string part, System.Globalization.CultureInfo culture)
		{
			switch (part)
			{
                
					case "STDScheduleRepeatPeriodMain": return STDScheduleRepeatPeriodMain_Constants.STDScheduleRepeatPeriodMain_Caption(culture);
				 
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
                    case "STDScheduleRepeatPeriodMain": return STDScheduleRepeatPeriodMain_Constants.GetDefaultViewColumns(culture);
				 
				default: return null;
			}
		}
		public static List<IFDJournalParameterColumn> GetViewColumns(string view_name, System.Globalization.CultureInfo culture)
		{
			switch (view_name)
			{
                    	case "viewSTDScheduleRepeatPeriodMain": return STDScheduleRepeatPeriodMain_Constants.GetViewColumns_viewSTDScheduleRepeatPeriodMain(culture);
					
				default: return null;
			}
		}

		public static string GetPartView(string part)
		{
			switch (part)
			{
                
					case "STDScheduleRepeatPeriodMain": return "viewSTDScheduleRepeatPeriodMain";
				 
				default: return null;
			}
		}
        public static string GetDocumentView()
        {
			return "viewSTDScheduleRepeatPeriodMain";
        }
    }
    #endregion Document
}
