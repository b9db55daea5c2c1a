/*
 * Builds and serves a journal of person records drawn from the viewSTDPersonMain data view. The
 * JournalParametersContainer getter lazily creates the journal definition: columns, one source,
 * view-column mappings, permission flags and per-caller settings file names. Every data-facing
 * member forces that creation through Init first. RefreshData walks the sources, combines each
 * source's filters with copies of the mandatory and user filters, fetches the view from the
 * document manager, renames its columns to journal names and keeps the result in dataSource_.
 * GetJournalStatusInfo and IsNeedRefresh compare the newest change time the manager reports with
 * lastDataRead_, so a non-forced refresh reloads only after the data has changed.
 */
using System.Collections.Generic;
using System;
using System.Xml.Serialization;
using System.Data;
using System.Diagnostics;
using System.Linq;

using BELLERIA;

namespace BELLERIA.BLL.Journal.journal_viewSTDPersonMain__GENERATED
{
    /// <summary>
    /// Its state lives in protected fields shared by the getters and RefreshData; dataSource_ and
    /// lastDataRead_ are only ever updated together by a successful refresh.
    /// </summary>
    public class JournalManager : IBLLJournalManager
    {
        #region From Interface IBLLJournalManager

        // Менеджер документов
        public IDocumentManager Manager
        {
            // Must hold a manager before the container is first read, since building the container
            // and its layout helpers reads manager_.SessionInfo.PathLayouts.
            get { return manager_; }
            set { manager_ = value; }
        }

        // Обязательный фильтр
        public BELLERIA.IFDFilter MandatoryFilter
        {
            // RefreshData applies a copy of it, renamed for each view, after each source's own
            // filters; GetJournalStatusInfo combines it with each source's mandatory filter.
            // Setting it does not clear or reload the cached view.
            get { return mandatonary_filter_; }
            set { mandatonary_filter_ = value; }
        }

        // Фильтр данных, отфильтрованных пользователем
        public BELLERIA.IFDFilter CurrentFilter
        {
            // Appended last in both filter compositions. As with MandatoryFilter, changing it
            // leaves dataSource_ untouched, so DataSource keeps the old view until
            // RefreshData(true) runs or a newer change is reported.
            get { return current_filter_; }
            set { current_filter_ = value; }
        }

        // Инициализация
        protected void Init()
        {
            // Reading the property builds the container on first use, and initialized_ is set only
            // when a non-null container comes back. An exception while building, such as one from
            // a null manager_, propagates out of Init and leaves initialized_ false.
            var tst = JournalParametersContainer;
            if (tst != null) initialized_ = true;
        }

        // Время последней загрузки данных
        public DateTime LastDataRead
        {
            // RefreshData stores here the moment its last successful load began, and IsNeedRefresh
            // compares against it. Assigning a later time therefore suppresses non-forced reloads
            // until a newer change is reported.
            get { return lastDataRead_; }
            set { lastDataRead_ = value; }
        }

        // Идентификатор вызывающей функции
        public string CallerID
        {
            get { return callerID_; }
            set
            {
                // The field is stored before the container is touched. If no container exists yet,
                // the getter builds it with this new id, its code name already ends with the id,
                // and the block below is skipped.
                callerID_ = value;

                // When the existing container was built for another caller id, its code name and
                // three settings file names are rebuilt so per-caller settings follow the new id.
                // For example, switching from caller A to B turns
                // journal_viewSTDPersonMain__GENERATED_A into
                // journal_viewSTDPersonMain__GENERATED_B. Columns and sources stay as they were.
                if (!(JournalParametersContainer.CodeName.EndsWith("_" + callerID_)))
                {
                    JournalParametersContainer.CodeName = "journal_viewSTDPersonMain__GENERATED_" + callerID_;

                    layoutHelper_ = null;
                    // Both helpers receive the same code name. The journal helper supplies the
                    // settings and extra-properties file names, and the filter-data helper
                    // supplies the filter data file name.
                    layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDPersonMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                    layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDPersonMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;
                }
            }
        }

        // Контейнер параметров журнала
        public IFDBLLJournalParametersContainer JournalParametersContainer
        {
            get
            {
                // Later reads return the cached container; assigning null through the setter makes
                // the next read rebuild it from scratch.
                if (journalParametersContainer_ != null) return journalParametersContainer_;

                // File names use whatever callerID_ holds at this moment; if the id changes later,
                // the CallerID setter refreshes them.
                layoutHelper_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.Journal, "journal_viewSTDPersonMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);
                layoutHelper_FilterData_ = new BLL.Common.LayoutHelper(BLL.Common.LayoutHelper.LayoutTypeEnum.JournalFilterData, "journal_viewSTDPersonMain__GENERATED_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                String __filterXml = string.Empty;

                __filterXml = "STDPerson";

                // The new container is cast to IFDJournalPermissions, which throws
                // InvalidCastException if it does not implement that interface, and then all
                // eleven permission flags are set to false.
                journalParametersContainer_ = new Common.FDBLLJournalParametersContainer(manager_, __filterXml);

                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAdd = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowOpen = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowEdit = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDelete = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowAction = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowFilter = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowReport = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSearch = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowSettings = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowDrop = false;
                ((BELLERIA.BLL.IFDJournalPermissions)journalParametersContainer_).AllowRefresh = false;

                journalParametersContainer_.CodeName = "journal_viewSTDPersonMain__GENERATED_" + callerID_;
                journalParametersContainer_.JournalName = "Физическое лицо";
                journalParametersContainer_.SettingsFile = layoutHelper_.FileName;
                journalParametersContainer_.SettingsFilterFile = layoutHelper_.FileNameExtraProperties;
                journalParametersContainer_.SettingsFilterDataFile = layoutHelper_FilterData_.FileName;

                // The eight columns below follow one pattern. A localized header is looked up in
                // the journal resources, with the built-in text used when the result is blank, and
                // the empty catch swallows any lookup exception so a missing resource never stops
                // the build. The column is then registered by key and caption with string sorting,
                // a DbType and a field class.
                IFDJournalParameterColumn jcolSurname = null;
                String __headerText = String.Empty;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_Surname.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Фамилия";
                        }
                }
                catch
                {
                }
                // The keys registered here are the names that checkFilter4View and
                // renameSourceColumns look up in Columns.
                jcolSurname = journalParametersContainer_.AddJournalColumn("Surname", "Фамилия", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolNote = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_Note.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Примечание";
                        }
                }
                catch
                {
                }
                // Note is the only column that uses the localized memo field class; every other
                // column uses the child-field class.
                jcolNote = journalParametersContainer_.AddJournalColumn("Note", "Примечание", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldMemoLocalized));
                IFDJournalParameterColumn jcolPhoneNumber = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_PhoneNumber.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Телефон";
                        }
                }
                catch
                {
                }
                jcolPhoneNumber = journalParametersContainer_.AddJournalColumn("PhoneNumber", "Телефон", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolGender = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_Gender.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Пол";
                        }
                }
                catch
                {
                }
                jcolGender = journalParametersContainer_.AddJournalColumn("Gender", "Пол", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolEMail = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_EMail.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "E-mail";
                        }
                }
                catch
                {
                }
                jcolEMail = journalParametersContainer_.AddJournalColumn("EMail", "E-mail", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolName = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_Name.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Имя";
                        }
                }
                catch
                {
                }
                jcolName = journalParametersContainer_.AddJournalColumn("Name", "Имя", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolMiddleName = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_MiddleName.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Отчество";
                        }
                }
                catch
                {
                }
                jcolMiddleName = journalParametersContainer_.AddJournalColumn("MiddleName", "Отчество", ColumnSortType.AsString, true, false, string.Empty, DbType.String, typeof(BLL.Fields.FieldChildField));
                IFDJournalParameterColumn jcolBirthDay = null;
                try
                {
                        __headerText = JournalResourceManager.GetString("journal_viewSTDPersonMain__GENERATED_BirthDay.HeaderText");
                        if (string.IsNullOrWhiteSpace(__headerText))
                        {
                            __headerText = "Дата рождения";
                        }
                }
                catch
                {
                }
                // BirthDay is the only column declared with DbType.DateTime; the other seven use
                // DbType.String.
                jcolBirthDay = journalParametersContainer_.AddJournalColumn("BirthDay", "Дата рождения", ColumnSortType.AsString, true, false, string.Empty, DbType.DateTime, typeof(BLL.Fields.FieldChildField));

                BELLERIA.IFDFilter flt = null;
                // The single source is registered with a null filter argument. In RefreshData,
                // filtering for it then comes from whatever filters the source object itself holds
                // plus the journal-level filters.
                journalParametersContainer_.AddSource("viewSTDPersonMain", flt);
                // Each journal column is mapped to a same-named field of viewSTDPersonMain. These
                // mappings drive both the filter field renaming before a load and the table column
                // renaming after it.
                journalParametersContainer_.AddViewColumn("Surname", "viewSTDPersonMain", "Surname");
                journalParametersContainer_.AddViewColumn("Note", "viewSTDPersonMain", "Note");
                journalParametersContainer_.AddViewColumn("PhoneNumber", "viewSTDPersonMain", "PhoneNumber");
                journalParametersContainer_.AddViewColumn("Gender", "viewSTDPersonMain", "Gender");
                journalParametersContainer_.AddViewColumn("EMail", "viewSTDPersonMain", "EMail");
                journalParametersContainer_.AddViewColumn("Name", "viewSTDPersonMain", "Name");
                journalParametersContainer_.AddViewColumn("MiddleName", "viewSTDPersonMain", "MiddleName");
                journalParametersContainer_.AddViewColumn("BirthDay", "viewSTDPersonMain", "BirthDay");

                return journalParametersContainer_;
            }
            set
            {
                journalParametersContainer_ = value;
            }
        }
		 
        // Менеджер
        protected IDocumentManager manager_ = null;

        // Контейнер параметров жернала
        protected IFDBLLJournalParametersContainer journalParametersContainer_ = null;

        // Помощник по размещению
        protected BLL.Common.LayoutHelper layoutHelper_ = null;

        // Помощник по размещению новых конфигурационных файлов
        protected BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;

        // Идентификатор вызывающей функции
        protected string callerID_ = string.Empty;

        // Пользовательський фильтр
        protected BELLERIA.IFDFilter current_filter_ = null;

        // Пользовательський обязательный фильтр
        protected BELLERIA.IFDFilter mandatonary_filter_ = null;

        // Источник данных
        protected DataView dataSource_ = null;

        // Первый раз?
        protected bool was_first_load_ = false;

        // Инициализирован менеджер
        protected bool initialized_ = false;

        // Время последней загрузки данных журнала
        protected DateTime lastDataRead_ = DateTime.MinValue;

        #endregion

        #region Constructor

        public JournalManager(IDocumentManager manager)
        {
            // Only stores the manager; the container and its layout helpers are created lazily on
            // first access.
            manager_ = manager;
        }

        #endregion

        #region Public

        // Вернуть информацию статуса журнала
        public IViewStatusInfo GetJournalStatusInfo()
        {
            // Starts as a successful empty status, which is also what is returned when
            // initialization fails or there are no sources.
            BELLERIA.BLL.Common.ViewStatusInfo info = new BELLERIA.BLL.Common.ViewStatusInfo();
            info.StatusInfo = BELLERIA.BLL.ViewStatusInfo_enum.succed;
            info.Count = 0;

            if (!initialized_) Init();
            if (!initialized_) return info;

            // Пройтись по всем источникам
            foreach (KeyValuePair<string, IFDJournalParameterSource> pair in JournalParametersContainer.Sources)
            {
                // For each source, the filter starts from the source's mandatory filter, the
                // journal mandatory filter, or both, and the user filter is appended. Each
                // starting point is a Copy, so AddFilterGroup never grows the stored filters. For
                // example, source filter S, mandatory M and current C give S+M+C; with only C set,
                // the result is a copy of C.
                BELLERIA.IFDFilter flt = null;
                if ((pair.Value.MandatoryFilter == null) && (mandatonary_filter_ != null))
                {
                    flt = mandatonary_filter_.Copy();
                }
                else if ((pair.Value.MandatoryFilter != null) && (mandatonary_filter_ == null))
                {
                    flt = pair.Value.MandatoryFilter.Copy();
                }
                else if ((pair.Value.MandatoryFilter != null) && (mandatonary_filter_ != null))
                {
                    flt = pair.Value.MandatoryFilter.Copy();
                    flt.AddFilterGroup(mandatonary_filter_);
                }
                if ((flt == null) && (current_filter_ != null))
                {
                    flt = current_filter_.Copy();
                }
                else if ((flt != null) && (current_filter_ != null))
                {
                    flt.AddFilterGroup(current_filter_);
                }

                // Получить информацию по источнику данных
                BELLERIA.BLL.IViewStatusInfo curr_info = manager_.GetViewInfo(pair.Key, flt);

                // Если в процессе
                if (curr_info.StatusInfo != BELLERIA.BLL.ViewStatusInfo_enum.succed) return curr_info;

                // A source whose status is not succeed is returned as-is and the counts gathered
                // so far are dropped. Otherwise counts are summed and Changed keeps the latest
                // time across sources; for example, 10 and 5 rows give Count 15.
                info.Count += curr_info.Count;
                if (info.Changed < curr_info.Changed) info.Changed = curr_info.Changed;

                info.StatusInfo = curr_info.StatusInfo;
            }

            return info;
        }

        // Источник данных журнала
        public DataView DataSource
        {
            get
            {
                // Returns null when initialization fails or the first load fails. Once a view is
                // cached it is returned without checking for changes.
                if (!initialized_) Init();
                if (!initialized_) return null;

                if (dataSource_ == null) RefreshData(false);
                return dataSource_;
            }
        }

        // Обновить источник данных журнала
        public bool RefreshData(bool force)
        {
            bool retval = false;
            DataView dtv = null;

            if (!initialized_) Init();
            // Returns false rather than throwing when the container cannot be made. The check that
            // follows returns true with no reload when force is false, a view is cached and
            // IsNeedRefresh sees no newer change; that check costs one GetViewInfo call per
            // source, and force skips it.
            if (!initialized_) return false;

            // Проверить необходимость обновления локальных данных
            if (!force)
                if ((dataSource_ != null) && (!IsNeedRefresh))
                    return true;

            try
            {
                // The read time is taken before any view is fetched, so a change stamped during
                // the load is later than lastDataRead_ and triggers the next non-forced refresh.
                DateTime readStart = DateTime.Now;

                // Пройтись по всем источникам
                foreach (KeyValuePair<string, IFDJournalParameterSource> pair in journalParametersContainer_.Sources)
                {
                    // Создать фильтр
                    BELLERIA.IFDFilter flt = null;

                    // Для отладки
                    bool was_null_ds = pair.Value.DataSource == null;

                    // Если не пустой, создать копию фильтра в источнике
                    if ((pair.Value.Filter != null && (!pair.Value.Filter.IsEmpty)) || ((pair.Value.MandatoryFilter != null) && (!pair.Value.MandatoryFilter.IsEmpty)))
                    {
                        // Source-level mandatory and ordinary filters are gathered into a fresh
                        // FDFilter rather than into the stored objects. Empty parts are skipped,
                        // and an all-empty result becomes null so GetView receives no filter.
                        flt = new BELLERIA.BLL.Common.FDFilter();
                        if ((pair.Value.MandatoryFilter != null) && (!pair.Value.MandatoryFilter.IsEmpty)) flt.AddFilterGroup(pair.Value.MandatoryFilter);
                        if ((pair.Value.Filter != null) && (!pair.Value.Filter.IsEmpty)) flt.AddFilterGroup(pair.Value.Filter);
                        if (flt.IsEmpty) flt = null;
                    }

                    // Если обязательный фильтр не пустой
                    if ((mandatonary_filter_ != null) && (!mandatonary_filter_.IsEmpty))
                    {
                        // Если фильтрация по виду данных, переименовать поля в соотвествии с представленим
                        BELLERIA.IFDFilter copied_mfg = (BELLERIA.IFDFilter)mandatonary_filter_.Copy();
                        // The journal mandatory filter is copied before its field names are
                        // rewritten for this view. checkFilter4View changes Left_value in place,
                        // so the stored filter has to stay in journal names for the next source
                        // and the next refresh. The cast requires the copy to implement
                        // IFDFilterGroup.
                        checkFilter4View(pair.Value.Name, (BELLERIA.IFDFilterGroup)copied_mfg);

                        if (flt == null) flt = copied_mfg;
                        else flt.AddFilterGroup(copied_mfg);
                    }

                    // Если пользовательский фильтр не пустой
                    if ((current_filter_ != null) && (!current_filter_.IsEmpty))
                    {
                        // Если фильтрация по виду данных, переименовать поля в соотвествии с представленим
                        BELLERIA.IFDFilter copied_cfg = (BELLERIA.IFDFilter)current_filter_.Copy();
                        // The same is done for the user filter, so the final order is source
                        // filters, then mandatory, then user.
                        checkFilter4View(pair.Value.Name, (BELLERIA.IFDFilterGroup)copied_cfg);

                        if (flt == null) flt = copied_cfg;
                        else flt.AddFilterGroup(copied_cfg);
                    }

                    // Подгрузить данные
                    pair.Value.MaxChanged = DateTime.Now;
                    // The fetched view replaces the source's previous DataSource and is renamed
                    // straight away, so the merge below sees journal column names.
                    pair.Value.DataSource = manager_.GetView(pair.Value.Name, flt);

                    // Пройтись по колонкам и переименовать
                    renameSourceColumns(pair.Value);
                }

                // Если единственный источник
                if (journalParametersContainer_.Sources.Count == 1)
                    dtv = journalParametersContainer_.Sources.First().Value.DataSource;
                else // Иначе
                {
                    // Пройтись по источникам данных и добавить данные в источник данных журнала
                    foreach (KeyValuePair<string, IFDJournalParameterSource> jp in journalParametersContainer_.Sources)
                    {
                        // With several sources, the first source's view becomes the result and
                        // each later table is merged into it, which changes the first source's
                        // table in place. A container built by the getter has one source and takes
                        // the single-source branch above. With zero sources, dtv stays null and
                        // the method still succeeds.
                        if (dtv == null)
                        {
                            dtv = jp.Value.DataSource;
                        }
                        else
                        {
                            // With preserveChanges false, rows matched by primary key take the
                            // incoming values, and MissingSchemaAction.Add adds columns the first
                            // table lacks.
                            dtv.Table.Merge(jp.Value.DataSource.Table, false, System.Data.MissingSchemaAction.Add);
                        }
                    }
                }

                // Передать источник данных
                dataSource_ = dtv;
                // Reached only after every source has loaded. A failure midway leaves dataSource_
                // and lastDataRead_ at their previous values, although earlier sources may already
                // hold new views.
                lastDataRead_ = readStart;
                retval = true;
            }
            catch (Exception ex)
            {
                // Any failure is only written to debug output. The method returns false,
                // dataSource_ keeps its previous view, and lastDataRead_ keeps the previous read time.
                System.Diagnostics.Debug.WriteLine(ex.Message);
            }

            return retval;
        }

        // Переименовать колонки в таблице источнка
        protected void renameSourceColumns(IFDJournalParameterSource journal_source)
        {
            // Does nothing for a null source or one without data. For each journal column mapped
            // to this view, the table column named by the view field is renamed to the mapped
            // RenamedName; a field missing from the table is skipped.
            if ((journal_source != null) && (journal_source.DataSource != null))
            {
                foreach (KeyValuePair<string, IFDJournalParameterColumn> pair in journalParametersContainer_.Columns)
                {
                    // Если вид данных есть в сопоставлении видов данных журнала и колонки
                    if (pair.Value.ViewColumns.ContainsKey(journal_source.Name))
                    {
                        // Если в таблице есть колонка по названию из сопоставления
                        if (journal_source.DataSource.Table.Columns.Contains(pair.Value.ViewColumns[journal_source.Name].Name))
                        {
                            // Исправить название
                            journal_source.DataSource.Table.Columns[pair.Value.ViewColumns[journal_source.Name].Name].ColumnName = pair.Value.ViewColumns[journal_source.Name].RenamedName;
                        }
                    }
                }
            }
        }

        // Переименовать колонки в фильтре
        protected void checkFilter4View(string view_name, BELLERIA.IFDFilterGroup copied)
        {
            // Rewrites filter field names in place, from journal column keys to this view's field
            // names, and recurses through child groups. Nothing is done while the container is
            // null.
            if (journalParametersContainer_ != null)
            {
                // Пройтись по фильтрам и исправить для колонок их названия
                foreach (BELLERIA.IFDFilterItem flt in copied.Filters)
                {
                    // A trailing _ID marks a reference filter, so the suffix is stripped to find
                    // the journal column and added back after renaming. For example, Gender_ID
                    // looks up column Gender; if Gender's field in the view were Sex, the item
                    // would become Sex_ID.
                    string cur_name = flt.Left_value;
                    bool is_ref = false;

                    // Если определяется значение по ссылке, выбрать поле
                    if (cur_name.EndsWith("_ID"))
                    {
                        is_ref = true;
                        cur_name = cur_name.Substring(0, cur_name.Length - "_ID".Length);
                    }

                    // Если колонка в журнале существует
                    if (journalParametersContainer_.Columns.ContainsKey(cur_name))
                    {
                        // Если колонка в представлении содержится
                        if (journalParametersContainer_.Columns[cur_name].ViewColumns.ContainsKey(view_name))
                        {
                            // Проверить имя колонки и внести исправление если необходимо
                            if (journalParametersContainer_.Columns[cur_name].ViewColumns[view_name].Name != cur_name)
                            {
                                // Written only when the view's field name differs; items whose
                                // field is not a journal column, or not mapped for this view, keep
                                // their names.
                                flt.Left_value = journalParametersContainer_.Columns[cur_name].ViewColumns[view_name].Name;
                                // Если значение по ссылке, доисать ссылку слева
                                if (is_ref) flt.Left_value += "_ID";
                            }
                        }
                    }
                }
                // Спуститься по групам фильтров
                foreach (BELLERIA.IFDFilterGroup fg in copied.ChildGroups)
                {
                    // Every nested group is visited, so deep filter trees are rewritten the same
                    // way as the top level.
                    checkFilter4View(view_name, fg);
                }
            }
        }

        // Обновить источник данных журнала
        public bool RefreshData()
        {
            // A non-forced refresh: it reloads only when nothing is cached or IsNeedRefresh
            // reports a newer change.
            return RefreshData(false);
        }

        // Необходимо ли обновление?
        public bool IsNeedRefresh
        {
            get
            {
                // True only when the reported Changed time is strictly later than the start of the
                // last successful read, so equal times mean no refresh. If a source's status is
                // not succeed, that source's own Changed value is what gets compared. Before any
                // read, lastDataRead_ is DateTime.MinValue.
                BELLERIA.BLL.IViewStatusInfo info = GetJournalStatusInfo();

                if (info.Changed > lastDataRead_)
                {
                    info = null; // release
                    return true;
                }
                else
                {
                    info = null; // release
                    return false;
                }
            }
        }

        // ResourceManager для доступа к ресурсам журнала
        public System.Resources.ResourceManager JournalResourceManager
        {
            get
            {
                // The column header lookups during the container build go through this resource
                // manager of the journal's assembly resources.
                return BLL.Journal.journal_viewSTDPersonMain__GENERATED.Properties.Resources.ResourceManager;
            }
        }

        #endregion
    }
}
