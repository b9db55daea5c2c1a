/*
 * Builds and caches the configuration of a journal over the viewSTDScheduleMain source, and
 * creates the forms and controls that display it. The constructor or Init supplies the document
 * manager and the GUI manager. The form and control factories return null, Abort or nothing until
 * both are set. JournalParametersContainer is built on first read: it creates the business-layer
 * journal manager, switches every journal permission off, names the layout files after the caller
 * ID, and registers ten columns with their view mappings and a filter form. Setting CallerID
 * afterwards renames the container and its layout files, so each caller keeps its own layout and
 * filter data.
 */
using System;
using System.Text;
using BELLERIA.BLL;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Common.Types;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Journal.journal_viewSTDScheduleMain__GENERATED
{
    /// <summary>
    /// Serves as the IGUIJournalManager that JournalForm.Init and the journal controls receive.
    /// </summary>
    public class JournalManager : BELLERIA.GUI.Win.IGUIJournalManager
    {
        #region IJournalManager Members

        //менеджер документов и информации БД
        public BELLERIA.BLL.IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
            set
            {
                manager_ = value;
            }
        }

        //менеджер клиентской части
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            get
            {
                return guiManager_;
            }
            set
            {
                guiManager_ = value;
            }
        }

        public String DocumentType
        {
            get
            {
                return documentType_;
            }
        }

        /// <summary>
        /// The getter returns the stored ID, which is empty until set.
        /// </summary>
        public String CallerID
        {
            get
            {
                return callerID_;
            }
            set
            {
                // The ID is stored before the container is read. If the container does not yet
                // exist, reading it builds it under the new ID, so the check below finds a match
                // and skips the rebuild.
                callerID_ = value;

                // For example, after CallerID "A" the CodeName is
                // "journal_viewSTDScheduleMain__GENERATED_A". Setting "A" again matches and
                // changes nothing; setting "B" does not match and the names below are rebuilt.
                // manager_ must be set, since its SessionInfo supplies the layout path.
                if (!JournalParametersContainer.CodeName.EndsWith(("_" + callerID_).ToString()))
                {
                    JournalParametersContainer.CodeName = "journal_viewSTDScheduleMain__GENERATED_" + callerID_;
                    layoutHelper_ = null;
                    // Both layout helpers are recreated under the new code name. The container's
                    // three settings paths are copied from them, so the saved layout, extra filter
                    // properties and filter data follow the caller ID.
                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }  
            }
        }

        /// <summary>
        /// Built on the first read and cached in journalParametersContainer_; later reads return
        /// the same instance, and later CallerID changes only rename its files. manager_ must be
        /// non-null, because its SessionInfo gives the layout folder.
        /// </summary>
        public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
        {
            get
            {
                if (journalParametersContainer_ != null)
                    return journalParametersContainer_;

                //создаем и заполняем контейнер параметров журнала
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDScheduleMain__GENERATED_" + callerID_, String.Empty, String.Empty, manager_.SessionInfo.PathLayouts);
                
                // Resources of the shared JournalUserControl type are looked up below.
                System.ComponentModel.ComponentResourceManager labels = new System.ComponentModel.ComponentResourceManager(typeof(BELLERIA.GUI.Win.Journal.JournalUserControl));
                
                String caption = String.Empty;

                String labelName =  "STDSchedule";

                // The business-layer journal manager for this view; its parameters container is
                // wrapped together with the GUI manager. This is also the object
                // JournalUserControl passes on, so it stays null until this getter has run once.
                BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSTDScheduleMain__GENERATED.JournalManager(manager_);
                journalParametersContainer_ = new FDJournalParametersContainerEx(BLLJournalManager.JournalParametersContainer, guiManager_);

                //настраиваем журнал

                //разрешено ли добавлять новый документ через журнал для каждого объекта свои права 
                journalParametersContainer_.AllowAdd = false;

                    //разрешено ли открывать существующий документ через журнал
                journalParametersContainer_.AllowOpen = false;
                // Every permission flag set in this getter, from AllowAdd above to AllowRefresh
                // below, is false.
                journalParametersContainer_.AllowEdit = false;
                    journalParametersContainer_.AllowDelete = false;
                    //разрешено ли вызывать действия через журнал
                    journalParametersContainer_.AllowAction = false;
                    //разрешено ли фильтровать записи в журнале
                    journalParametersContainer_.AllowFilter = false;
                    journalParametersContainer_.AllowReport = false;
                    journalParametersContainer_.AllowSearch = false;
                    journalParametersContainer_.AllowSettings = false;
                    journalParametersContainer_.AllowDrop = false;
                    journalParametersContainer_.AllowRefresh = false;

                // The CodeName follows the same pattern that the CallerID setter checks against;
                // JournalName is the view name.
                journalParametersContainer_.CodeName = "journal_viewSTDScheduleMain__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "viewSTDScheduleMain";
                // All three file paths come from the helpers created just above, so they carry the
                // current caller ID.
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                //добавляем колонки

                String columnCaption = String.Empty;

                //ShceduleRepeat

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ShceduleRepeat.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Повторять";
                    }
                }
                catch
                {
                }
                // Each column is registered by its field name with a fixed caption, a sort type
                // and two flags, and an empty final string.
                journalParametersContainer_.AddJournalColumn("ShceduleRepeat", "Повторять", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleDateTime

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleDateTime.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Дата создания";
                    }
                }
                catch
                {
                }
                // Of the ten columns, ScheduleDateTime, ScheduleStart and ScheduleStopDateTime get
                // ColumnSortType.Desc; the other seven get None.
                journalParametersContainer_.AddJournalColumn("ScheduleDateTime", "Дата создания", BELLERIA.BLL.ColumnSortType.Desc, true, false, String.Empty);

                //ScheduleName

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleName.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Название";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleName", "Название", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleStopAfter

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStopAfter.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Остановить через";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleStopAfter", "Остановить через", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleStart

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStart.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Начать";
                    }
                }
                catch
                {
                }
                // Second of the three columns registered with descending sort.
                journalParametersContainer_.AddJournalColumn("ScheduleStart", "Начать", BELLERIA.BLL.ColumnSortType.Desc, true, false, String.Empty);

                //ScheduleRepeatPeriod

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleRepeatPeriod.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Повторять в течении";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleRepeatPeriod", "Повторять в течении", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleNote

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleNote.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Описание";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleNote", "Описание", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleStopDateTime

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleStopDateTime.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Остановить";
                    }
                }
                catch
                {
                }
                // Last column with descending sort; ScheduleRepeatType and ScheduleType follow
                // with None.
                journalParametersContainer_.AddJournalColumn("ScheduleStopDateTime", "Остановить", BELLERIA.BLL.ColumnSortType.Desc, true, false, String.Empty);

                //ScheduleRepeatType

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleRepeatType.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Период повторения";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleRepeatType", "Период повторения", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                //ScheduleType

                try
                {
                    columnCaption = labels.GetString("journal_viewSTDScheduleMain__GENERATED_ScheduleType.HeaderText");
                    if (String.IsNullOrWhiteSpace(columnCaption))
                    {
                        columnCaption = "Тип запуска";
                    }
                }
                catch
                {
                }
                journalParametersContainer_.AddJournalColumn("ScheduleType", "Тип запуска", BELLERIA.BLL.ColumnSortType.None, true, false, String.Empty);

                IFDFilter filter = null;
                
                // The view is registered as the journal's single source, with a null filter.
                journalParametersContainer_.AddSource("viewSTDScheduleMain", filter);

                // Each journal column maps to the field of the same name in viewSTDScheduleMain
                // and uses the same name given to AddJournalColumn above, one mapping per column.
                journalParametersContainer_.AddViewColumn("ShceduleRepeat", "viewSTDScheduleMain", "ShceduleRepeat");
                journalParametersContainer_.AddViewColumn("ScheduleDateTime", "viewSTDScheduleMain", "ScheduleDateTime");
                journalParametersContainer_.AddViewColumn("ScheduleName", "viewSTDScheduleMain", "ScheduleName");
                journalParametersContainer_.AddViewColumn("ScheduleStopAfter", "viewSTDScheduleMain", "ScheduleStopAfter");
                journalParametersContainer_.AddViewColumn("ScheduleStart", "viewSTDScheduleMain", "ScheduleStart");
                journalParametersContainer_.AddViewColumn("ScheduleRepeatPeriod", "viewSTDScheduleMain", "ScheduleRepeatPeriod");
                journalParametersContainer_.AddViewColumn("ScheduleNote", "viewSTDScheduleMain", "ScheduleNote");
                journalParametersContainer_.AddViewColumn("ScheduleStopDateTime", "viewSTDScheduleMain", "ScheduleStopDateTime");
                journalParametersContainer_.AddViewColumn("ScheduleRepeatType", "viewSTDScheduleMain", "ScheduleRepeatType");
                journalParametersContainer_.AddViewColumn("ScheduleType", "viewSTDScheduleMain", "ScheduleType");


                    // The filter is created only after the columns, source and mappings are in
                    // place, is initialized from this container, and is stored as its FilterForm.
                    JournalFilter filter2 = new JournalFilter();

                    filter2.Init(journalParametersContainer_);

                    journalParametersContainer_.FilterForm = filter2;


                    return journalParametersContainer_;
            }
        }

        #endregion

        /// <summary>
        /// Cache for JournalParametersContainer; null until that property is first read.
        /// </summary>
        protected BELLERIA.GUI.Win.IFDJournalParametersContainer journalParametersContainer_ = null;

        //менеджер документов
        protected BELLERIA.BLL.IDocumentManager manager_ = null;
        //менеджер документов клиентской части
        protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;
        //тип документа, представленного в журнале
        protected string documentType_ = String.Empty;
        //код вызывающего элемента для учета раскладки и фильтра под каждый экран
        protected string callerID_ = String.Empty;


        //хелпер для сохранения раскладки
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Filter-data layout helper, always replaced together with layoutHelper_.
        /// </summary>
        protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        /// <summary>
        /// Assigned only inside JournalParametersContainer.
        /// </summary>
        protected BELLERIA.BLL.IBLLJournalManager BLLJournalManager = null;

        #region IGUIJournalManager Members

        /// <summary>
        /// Stores both managers as given, without the null checks that Init performs.
        /// </summary>
        public JournalManager(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            manager_ = manager;
            guiManager_ = guiManager;
        }

        /// <summary>
        /// Returns false and keeps the current managers when either argument is null; otherwise
        /// replaces both and returns true.
        /// </summary>
        public bool Init(BELLERIA.BLL.IDocumentManager manager, BELLERIA.GUI.Win.IGUIManager guiManager)
        {
            if ((manager == null) || (guiManager == null))
                return false;

            manager_ = manager;
            guiManager_ = guiManager;
            return true;
        }

        /// <summary>
        /// Shows a newly built JournalForm as a modal dialog; does nothing without both managers.
        /// </summary>
        public void JournalFormShow()
        {
            if ((manager_ == null) || (guiManager_ == null))
                return;

            System.Windows.Forms.Form journalForm;
            journalForm = this.JournalForm;
            journalForm.ShowDialog();
        }

        /// <summary>
        /// Each read creates a new form. Its Init reads this manager's JournalParametersContainer
        /// and so builds the container on first use.
        /// </summary>
        public System.Windows.Forms.Form JournalForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalForm jf;
                jf = new JournalForm();
                jf.Init(this /*cast to IGUIJournalManager*/);
                return jf;
            }
        }

        /// <summary>
        /// Each read creates a new control. BLLJournalManager is null here unless
        /// JournalParametersContainer has already been read.
        /// </summary>
        public System.Windows.Forms.UserControl JournalUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalUserControl juc;
                juc = new JournalUserControl();
                juc.Init(this /*cast to IGUIJournalManager*/, BLLJournalManager);
                return juc;
            }
        }

        /// <summary>
        /// Abort means a manager is missing; otherwise the filter dialog's own result is returned.
        /// </summary>
        public System.Windows.Forms.DialogResult JournalFilterFormShow()
        {
            if ((manager_ == null) || (guiManager_ == null))
                return System.Windows.Forms.DialogResult.Abort;

            System.Windows.Forms.Form filterForm;
            filterForm = this.JournalFilterForm;
            return filterForm.ShowDialog();
        }

        /// <summary>
        /// Each read creates a new filter form bound to the cached container, building it first if
        /// needed.
        /// </summary>
        public System.Windows.Forms.Form JournalFilterForm
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalFilterForm jf;
                jf = new JournalFilterForm();
                jf.Init(JournalParametersContainer);
                return jf;
            }
        }

        /// <summary>
        /// Same as JournalFilterForm but returns a control bound to the container.
        /// </summary>
        public System.Windows.Forms.UserControl JournalFilterUserControl
        {
            get
            {
                if ((manager_ == null) || (guiManager_ == null))
                    return null;

                JournalFilterUserControl juc;
                juc = new JournalFilterUserControl();
                juc.Init(JournalParametersContainer);
                return juc;
            }
        }

            /// <summary>
            /// Returns the resource manager of this namespace's generated Resources class; unlike
            /// the factories, it does not need the managers.
            /// </summary>
            public System.Resources.ResourceManager JournalResourceManager
            {
                get
                {
                return BELLERIA.GUI.Win.Journal.journal_viewSTDScheduleMain__GENERATED.Properties.Resources.ResourceManager;
                }
            }

        #endregion


    }
}
