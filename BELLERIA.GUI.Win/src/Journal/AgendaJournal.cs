/*
 * Shows journal rows as items on a day calendar, with a month picker beside it for choosing the
 * visible range. Init sets the picker to today and sets inited_, which lets picker changes and
 * timer ticks act. RefreshData turns each DataSource row into a calendar item whose Tag keeps its
 * document and row info, and the Selected* properties read those tags back. Picking dates, moving
 * items, double-clicking and drawing new items all go through the journal's document manager and
 * end in Journal.RefreshJournal. Loading or saving the AgendaSettings, which are kept as XML in
 * the SettingsFile, also starts a refresh timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using BELLERIA.BLL;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Common.Utils;
using BELLERIA.GUI.Win.Common.Agenda;
using BELLERIA.GUI.Win.Common.FDGrid;

namespace BELLERIA.GUI.Win.Journal
{
    public partial class AgendaJournal : UserControl
    {
        /// <summary>
        /// Set by Init or by the Journal property, and read by every handler that loads documents
        /// or refreshes, so it must be set before the user interacts with the calendar.
        /// </summary>
        protected IJournal journal_ = null;
        protected DataView datasource_ = null;
        /// <summary>
        /// Stays false until Init runs. While false, month picker changes are ignored and timer
        /// ticks do nothing.
        /// </summary>
        public bool inited_ = false;
        protected const string AGENDA_SETTING_FILE_ADDON=".agenda.xml";
        protected string settingsFile_= string.Empty;
        /// <summary>
        /// Start of the current range, today at 00:00. Init overwrites it and so does every month
        /// picker change.
        /// </summary>
        protected DateTime currentStartDate_ = DateTime.Now.Date;
        /// <summary>
        /// End of the current range, tomorrow at 00:00. Init replaces it with today at 23:59:59.
        /// </summary>
        protected DateTime currentEndDate_ = DateTime.Now.Date.AddDays(1);
        /// <summary>
        /// Created lazily with defaults by the AgendaSettings getter, or replaced by a successful
        /// LoadSettings. Read straight by setTimer.
        /// </summary>
        protected AgendaSettings agendaSettings_ = null;


        public AgendaJournal()
        {
            InitializeComponent();
        }
    

        #region public popery
        /// <summary>
        /// Журнал
        /// </summary>
        public IJournal Journal
        {
            get { return this.journal_; }
            set { this.journal_ = value; }
        }

        /// <summary>
        /// DataView для отображения
        /// </summary>
        public DataView DataSource
        {
            get { return datasource_; }
            set
            {
                datasource_ = value;
            }
        }
        #endregion


        #region Public methods
        /// <summary>
        /// Selects the whole current day, from 00:00:00 to 23:59:59 (midnight plus one day minus
        /// one second), and copies that range into CurrentStartDate and CurrentEndDate. It sets
        /// inited_ last, so the picker writes above do not trigger a refresh through
        /// monthViewAgenda_SelectionChanged.
        /// </summary>
        public  void Init(IJournal journal)    
        {
            journal_ = journal;
          
            monthViewAgenda.SelectionStart = DateTime.Now.Date;
            monthViewAgenda.SelectionEnd = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
                        
            CurrentStartDate = monthViewAgenda.SelectionStart;
            CurrentEndDate = monthViewAgenda.SelectionEnd;

            inited_ = true;
        }
      
       

        public string SettingsFile
        {
            get { return settingsFile_; }
            // The setter appends the suffix but the getter returns the stored, suffixed value.
            // Assigning "orders" gives "orders.agenda.xml". Assigning the getter's own result back
            // would give "orders.agenda.xml.agenda.xml".
            set { settingsFile_ = value+AGENDA_SETTING_FILE_ADDON; }
        }
        public DateTime CurrentStartDate
        {
            get { return this.currentStartDate_; }
            set { this.currentStartDate_ = value; }
        }
        public DateTime CurrentEndDate
        {
            get { return this.currentEndDate_; }
            set { this.currentEndDate_ = value; }
        }
        

        /// <summary>
        /// Rebuilds every calendar item from datasource_. It does nothing until a data view is set
        /// and both date field names are configured, and with the default settings both names are
        /// empty.
        /// </summary>
        public void RefreshData()
        {
           if (this.datasource_==null || 
               string.IsNullOrWhiteSpace(AgendaSettings.EndDateField) || 
               string.IsNullOrWhiteSpace(AgendaSettings.StartDateField))
               return;

                      

            // Sets the calendar to the month picker's selection, not to CurrentStartDate and
            // CurrentEndDate, although both normally hold the same range.
            calendarAgenda.SetViewRange(monthViewAgenda.SelectionStart, monthViewAgenda.SelectionEnd);

            // Clears all existing items, so each call is a full rebuild. Any selection on the
            // calendar is lost.
            calendarAgenda.Items.Clear();

            foreach (DataRowView drow in datasource_)
            {
                
                // These are direct casts. Rows with a DBNull in either date column are skipped.
                if (drow[this.AgendaSettings.StartDateField] is DBNull || drow[this.AgendaSettings.EndDateField] is DBNull)
                    continue;
                // A non-DBNull value that is not a DateTime throws InvalidCastException here, and
                // nothing in this method catches it.
                DateTime startdate = (DateTime)drow[this.AgendaSettings.StartDateField];
                DateTime enddate = (DateTime)drow[this.AgendaSettings.EndDateField];
                                        
                string description = string.Empty;
                // Uses the configured display column when one is set. Otherwise the row must have
                // a "Row_Description" column.
                if (!string.IsNullOrWhiteSpace(AgendaSettings.DisplayField))
                    description = drow[this.AgendaSettings.DisplayField].ToString();
                else
                    description = drow["Row_Description"].ToString();

                CalendarItem calendarItem = new CalendarItem(calendarAgenda,
                                                             startdate, enddate,
                                                             description);
               
                IRowInfo rowInfo = null;
                IDocumentInfo docInfo=null;

                // Only views with a "Row_TypeName" column produce row info, which is then the
                // source of the document info. In other views rowInfo stays null, so SelectedRow
                // can return null for such items and SelectedRows leaves them out.
                if (drow.DataView.Table.Columns.Contains("Row_TypeName"))
                {

                  rowInfo=
                   PropertiesHelper.RowInfoFromRowView(drow);
                   docInfo = new DocumentInfo(rowInfo.DocumentID, rowInfo.DocumentTypeName, rowInfo.DocumentBrief);
                }
                else
                {
                    docInfo = PropertiesHelper.DocumentInfoFromRowView(drow);
                }

                // The tag keeps the dates as they were loaded. The selection properties and the
                // date-change and double-click handlers all depend on this ItemTagHelper being
                // present.
                calendarItem.Tag = new ItemTagHelper(docInfo, rowInfo, startdate, enddate);
                calendarAgenda.Items.Add(calendarItem);

            }
            
        }

    
        /// <summary>
        /// Writes the serialized settings and then starts the timer. GetSettings reads through the
        /// AgendaSettings property, so agendaSettings_ always exists by the time setTimer reads it.
        /// If serialization fails, an empty file is written, and LoadSettings(string) ignores it
        /// later.
        /// </summary>
        public void SaveSettings()
        {
            if (string.IsNullOrWhiteSpace(settingsFile_))
                return;

            string settings = GetSettings();
            File.WriteAllText(settingsFile_, settings);
            setTimer();
        }

        /// <summary>
        /// Возвращаем настройки в формате строки XML (пустая строка при ошибке)
        /// </summary>
        private string GetSettings()
        {
            XmlRootAttribute xRoot = new XmlRootAttribute();
            xRoot.ElementName = "AgendaSettings";
            
            try
            {
             
              // The extra-types array repeats the root type and adds nothing for nested types. The
              // xRoot built above is not passed in, so the root element name comes from the type
              // itself.
              XmlSerializer serizlizer = new XmlSerializer(typeof(AgendaSettings), new Type[] { typeof(AgendaSettings) });

              StringWriter writer = new StringWriter();
              serizlizer.Serialize(writer, (object)this.AgendaSettings);
              return writer.ToString();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.Message);
                return string.Empty;
            }
        }
        /// <summary>
        /// Gives the dialog the data view, so it can offer column names, and the settings object
        /// held by this control. It only returns the dialog result, so persisting the settings is
        /// left to a later SaveSettings call.
        /// </summary>
        public DialogResult ShowSettings()
        {
          

            AgendaSettingsForm asform = new AgendaSettingsForm();
            asform.DataSource = this.DataSource;
            asform.AgendaSettings = this.AgendaSettings;
            DialogResult result=asform.ShowDialog();
            
            return result;

        }
        /// <summary>
        /// Выбранный документ (для одного выбранного дока)
        /// </summary>
        public IDocumentInfo SelectedDocument
        {
            // Uses only the first selected item. It returns null when nothing is selected or when
            // that item's tag is not an ItemTagHelper.
            get {
                IEnumerable<CalendarItem> selecteditems=  this.calendarAgenda.GetSelectedItems();
                if (selecteditems == null || selecteditems.Count() <= 0)
                    return null;

                   CalendarItem selitem=  selecteditems.ElementAt(0);
                   if (selitem.Tag is ItemTagHelper)
                   {
                      return (selitem.Tag as ItemTagHelper).DocInfo;
                   }
                   else
                    return null;

            }		
        }
        /// <summary>
        /// Выбранные документы (для множественного выбора)
        /// </summary>
        public List<IDocumentInfo> SelectedDocuments
        {
            // Gathers document info from every selected item with an ItemTagHelper tag and skips
            // null entries. It returns an empty list, never null, when nothing matches.
            get {

               List<IDocumentInfo> result = new List<IDocumentInfo>();

                IEnumerable<CalendarItem> selecteditems=  this.calendarAgenda.GetSelectedItems();
                if (selecteditems != null && selecteditems.Count() >0)
                {
                    foreach (CalendarItem item in selecteditems)
                    {
                        if (item.Tag is ItemTagHelper)
                        {
                            if ((item.Tag as ItemTagHelper).DocInfo!=null)
                               result.Add((item.Tag as ItemTagHelper).DocInfo);
                        }
                    }
                }

                return result;

            }		
        }

      
        /// <summary>
        /// Выбранная строка (для одного выбранного дока)
        /// </summary>
        public IRowInfo SelectedRow
        {
          // Like SelectedDocument but returns the row info, which is null for items built from
          // views without a "Row_TypeName" column.
          get {            
             

              IEnumerable<CalendarItem> selecteditems=  this.calendarAgenda.GetSelectedItems();
              if (selecteditems == null || selecteditems.Count() <= 0)
                  return null;

                 CalendarItem selitem=  selecteditems.ElementAt(0);
                 if (selitem.Tag is ItemTagHelper)
                 {
                    return (selitem.Tag as ItemTagHelper).RowInfo;
                 }
                 else
                  return null;
          }
        }
        /// <summary>
        /// Выбранные строки (для множественного выбора)
        /// </summary>
        public List<IRowInfo> SelectedRows
        {
            get {
             

                // Gathers non-null row info from all selected items and returns an empty list when
                // nothing is selected.
                List<IRowInfo> result = new List<IRowInfo>();

                  IEnumerable<CalendarItem> selecteditems=  this.calendarAgenda.GetSelectedItems();
                  if (selecteditems != null && selecteditems.Count() >0)
                  {
                      foreach (CalendarItem item in selecteditems)
                      {
                          if (item.Tag is ItemTagHelper)
                          {
                              if ((item.Tag as ItemTagHelper).RowInfo!=null)
                                 result.Add((item.Tag as ItemTagHelper).RowInfo);
                          }
                      }
                  }

                  return result;
            }
        }



        /// <summary>
        /// Hidden from the designer and the property grid, so the designer never serializes it into
        /// InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public AgendaSettings AgendaSettings
        {
            get {
                // Lazy defaults are a 15 refresh value and empty field names. With empty date
                // fields, RefreshData and the timer both stop early until real settings are loaded
                // or entered.
                if (agendaSettings_ == null)
                {
                    agendaSettings_ = new AgendaSettings();
                    agendaSettings_.CountOfDays = 15;
                    agendaSettings_.StartDateField = string.Empty;
                    agendaSettings_.EndDateField = string.Empty;
                    agendaSettings_.Part = string.Empty;
                    agendaSettings_.PartEndField = string.Empty;
                    agendaSettings_.PartStartField= string.Empty;
                    agendaSettings_.StartDateField = string.Empty;
                }

                return agendaSettings_;
            }
            set
            {
                agendaSettings_ = value;
            }
        }

        public void LoadSettings()
        {
            if (string.IsNullOrWhiteSpace(settingsFile_))
                return;

            // A missing file leaves the current settings unchanged and does not start the timer.
            if (File.Exists(settingsFile_))
            {
                string setting = File.ReadAllText(settingsFile_);
                LoadSettings(setting);
            }


           


        }
        /// <summary>
        /// Replaces the settings only when the XML deserializes to a non-null object. Any exception
        /// is swallowed, which keeps the previous settings and leaves the timer unchanged.
        /// </summary>
        public void LoadSettings(string settings)
        {
            if (string.IsNullOrWhiteSpace(settings))
                return;

            StringReader reader = new StringReader(settings);
            try
            {
              XmlSerializer serializer = new XmlSerializer(typeof(AgendaSettings), new Type[] { typeof(AgendaSettings) });

              AgendaSettings localsettings= (AgendaSettings)serializer.Deserialize(reader);
                if (localsettings!=null)
                {
                    agendaSettings_ = localsettings;
                    setTimer();
                }


            }
            catch  {
             
            }
           
           
        }

        private void setTimer()
        {
            // The interval is CountOfDays times 1000 ms, so the default 15 gives a tick every
            // 15000 ms (15 seconds). Because the product is an int, a value of 0 or less makes the
            // Interval setter throw.
            timerRefresh.Interval = this.agendaSettings_.CountOfDays * 1000;
            timerRefresh.Enabled = true;
        }
        #endregion

        #region Private methods
        private void min5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// These handlers are wired to the context menu's time step submenu in the designer. Each
        /// sets the calendar's slot size.
        /// </summary>
        private void ts10minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calendarAgenda.TimeScale = CalendarTimeScale.TenMinutes;
        }

        private void ts15minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calendarAgenda.TimeScale = CalendarTimeScale.FifteenMinutes;
        }

        private void ts30minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calendarAgenda.TimeScale = CalendarTimeScale.ThirtyMinutes;
        }

        private void ts1hToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calendarAgenda.TimeScale = CalendarTimeScale.OneHour;
        }

        private void ts5minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            calendarAgenda.TimeScale = CalendarTimeScale.FiveMinutes;
        }

        /// <summary>
        /// Ignored before Init, so the first programmatic selection does not refresh a journal that
        /// may not be set yet. After Init, it syncs the calendar view and the current dates and
        /// then asks the journal to reload.
        /// </summary>
        private void monthViewAgenda_SelectionChanged(object sender, EventArgs e)
        {
            if (!inited_)
                return;

            this.calendarAgenda.SetViewRange(this.monthViewAgenda.SelectionStart, this.monthViewAgenda.SelectionEnd);

            CurrentStartDate = monthViewAgenda.SelectionStart;
            CurrentEndDate = monthViewAgenda.SelectionEnd;

            this.Journal.RefreshJournal();
        }

  
     
        private void calendarAgenda_ItemCreated(object sender, CalendarItemCancelEventArgs e)
        {

        }



        #region Документ создан через агенду, подписываем на события, чтобы обновлять журнал

        /// <summary>
        /// These handlers are attached to document forms and documents opened from the agenda. Each
        /// one only reloads the journal, so saved, deleted or closed documents show up on the
        /// calendar.
        /// </summary>
        private void Document_OnSaveDefinition(object sender, DocumentArgs e)
        {
            this.Journal.RefreshJournal();
        }

        private void Document_OnSave(object sender, DocumentArgs e)
        {
            this.Journal.RefreshJournal();
        }

        private void doc_form_OnClose(object sender, DocumentArgs e)
        {

            this.Journal.RefreshJournal();

          
        }

        private void doc_form_OnDelete(object sender, DocumentArgs e)
        {
           
            this.Journal.RefreshJournal();
         }

        private void doc_form_OnSave(object sender, DocumentArgs e)
        {
            this.Journal.RefreshJournal();
        }

        #endregion

        #region Изменили дату в агенде - меняем значение партии
        /// <summary>
        /// Writes the moved or resized item's new dates back to the first row of the configured
        /// part of its document. It needs both Part and PartStartField, and without them nothing is
        /// written or refreshed.
        /// </summary>
        private void calendarAgenda_ItemDatesChanged(object sender, CalendarItemEventArgs e)
        {
            if (e.Item.Tag is ItemTagHelper)
            {
                IDocument doc= null;
                IDocumentInfo docinfo =  (e.Item.Tag as ItemTagHelper).DocInfo;

                // The document is looked up by the type name and ID kept in the tag. If it is not
                // found, the journal is just refreshed, which redraws the items from the data
                // source.
                doc = journal_.Manager.DocumentById(docinfo.TypeName, docinfo.ID, false);

                if (doc == null)
                {
                    this.Journal.RefreshJournal();
                    return;
                }

                if (!(string.IsNullOrWhiteSpace(AgendaSettings.Part)) && !string.IsNullOrWhiteSpace(AgendaSettings.PartStartField))
                {
                    // The document is locked for this control while its row is edited. Both normal
                    // exits below unlock before refreshing, and any new branch must keep that
                    // pairing.
                    doc.FDDisposable.Lock(this);
                  IRowCollection rows = (doc as IPieceCollection).PieceByKey(AgendaSettings.Part);
                  IRow row = null;
                  IField f = null;

                  // Only the part's first row is updated. A part with no rows is unlocked and
                  // refreshed without any change.
                  if (rows != null && rows.Count >= 1)
                      row = rows[0];
                  else
                  {
                      doc.FDDisposable.UnLock(this);
                      this.Journal.RefreshJournal();
                      return;
                  }

                  if (row != null)
                  {
                       f = row.FieldByName(AgendaSettings.PartStartField);
                      if (f != null)
                      {
                          // PartEndField is optional. When it is empty, only the start date is
                          // stored and the end date comes back from the data on the next refresh.
                          f.AssignValue(e.Item.StartDate);
                      }
                      if (!string.IsNullOrWhiteSpace(AgendaSettings.PartEndField))
                      {
                       f = row.FieldByName(AgendaSettings.PartEndField);
                      if (f != null)
                      {
                          f.AssignValue(e.Item.EndDate);
                      }
						}

                      // Only this row is saved, and the refresh that follows reloads the items
                      // with whatever dates were stored.
                      bool saved=  row.Save();
                  }

                  doc.FDDisposable.UnLock(this);
                  this.Journal.RefreshJournal();
                }
                 
               
            }
        }
        #endregion

        /// <summary>
        /// Opens the item's document in a maximized typed form. Its save, delete and close events
        /// are subscribed so the journal reloads after each one. Items without an ItemTagHelper
        /// tag, or whose document cannot be found, are ignored.
        /// </summary>
        private void calendarAgenda_ItemDoubleClick(object sender, CalendarItemEventArgs e)
        {

            if (e.Item.Tag is ItemTagHelper)
            {
                IDocument doc= null;
                IDocumentInfo docinfo =  (e.Item.Tag as ItemTagHelper).DocInfo;

                doc = journal_.Manager.DocumentById(docinfo.TypeName, docinfo.ID, false);

                if (doc != null)
                {
                   IDocumentForm doc_form= this.Journal.GUIManager.DocumentTypedForm(doc, false);
                   doc_form.GetWindowsForm().WindowState = System.Windows.Forms.FormWindowState.Maximized;
                   doc_form.Show();
                    doc_form.OnSave += new DocumentEvent(this.doc_form_OnSave);
                    doc_form.OnDelete += new DocumentEvent(this.doc_form_OnDelete);
                    doc_form.OnClose += new DocumentEvent(this.doc_form_OnClose);
                }

            }

        }

        /// <summary>
        /// Gives the calendar keyboard focus as soon as the control loads.
        /// </summary>
        private void AgendaJournal_Load(object sender, EventArgs e)
        {
            this.calendarAgenda.Focus();
            this.calendarAgenda.Select();
        }

        /// <summary>
        /// Periodic refresh started by setTimer. It does nothing before Init or until a data view
        /// and both date fields are set.
        /// </summary>
        private void timerRefresh_Tick(object sender, EventArgs e)
        {
          
            try
            {
                  Debug.WriteLine("private void timerRefresh_Tick(object sender, EventArgs e)");
              if (inited_)
              {
                  if (this.datasource_ == null ||
                      string.IsNullOrWhiteSpace(AgendaSettings.EndDateField) ||
                      string.IsNullOrWhiteSpace(AgendaSettings.StartDateField))
                      return;

                  IEnumerable<CalendarItem> selecteditems = this.calendarAgenda.GetSelectedItems();
                  // Skips any tick while items are selected, so the journal is not reloaded during
                  // an active selection.
                  if (selecteditems.Count() > 0)
                  {
                      Debug.WriteLine("timerRefresh: journal has selection, skip update...");
                      return;
                  }


                  this.Journal.RefreshJournal();
              }
            }
            catch (Exception ex)
            {
                Debug.WriteLine("timerRefresh: Exception: " + ex.Message);

            }
              

        }

       
        /// <summary>
        /// The calendar's own new item is always cancelled, because e.Cancel is never reset to
        /// false. Instead, a new document of the journal's default type opens in a form, and the
        /// item appears after the saved document is reloaded.
        /// </summary>
        private void calendarAgenda_ItemCreating(object sender, CalendarItemCancelEventArgs e)
        {
            e.Cancel = true;
            if (journal_ == null || string.IsNullOrWhiteSpace(this.Journal.DefaultDocumentType))
            {
                e.Cancel = true;
                return;
            }

            IDocument doc = null;
            // A fresh GUID is the new document's ID, and the default type name is passed for both
            // type arguments.
            doc = journal_.Manager.DocumentNew(Guid.NewGuid(), this.Journal.DefaultDocumentType,
                                               this.Journal.DefaultDocumentType);

            // The form opens only when a part and its start field are configured. Otherwise the
            // drawn range produces no document form at all.
            if (doc != null && !(string.IsNullOrWhiteSpace(AgendaSettings.Part)) && !string.IsNullOrWhiteSpace(AgendaSettings.PartStartField))
            {
                
                IRowCollection rows = (doc as IPieceCollection).PieceByKey(AgendaSettings.Part);
                IRow row = null;
                IField f = null;

                if (rows != null)
                    row = rows.NewRow();

                if (row != null)
                    f = row.FieldByName(AgendaSettings.PartStartField);

                if (f != null)
                    f.AssignValue(e.Item.StartDate);

              if (!string.IsNullOrWhiteSpace(AgendaSettings.PartEndField) && row!=null)
                   {
                       f = row.FieldByName(AgendaSettings.PartEndField);
                       if (f != null)
                       {
                           f.AssignValue(e.Item.EndDate);
                       }
                   }



                IDocumentForm doc_form = this.Journal.GUIManager.DocumentTypedForm(doc, false);
                doc_form.GetWindowsForm().WindowState = System.Windows.Forms.FormWindowState.Maximized;
                doc_form.Show();
                doc_form.OnSave += new DocumentEvent(this.doc_form_OnSave);
                doc_form.OnDelete += new DocumentEvent(this.doc_form_OnDelete);
                doc_form.OnClose += new DocumentEvent(this.doc_form_OnClose);


                // Also subscribes to the document's own save events, because this document is new
                // and the journal reloads when it is first saved.
                doc_form.Document.OnSave +=new DocumentEvent(Document_OnSave);
                doc_form.Document.OnSaveDefinition +=new DocumentEvent(Document_OnSaveDefinition);
            }
        }





    }

  

        #endregion

}
