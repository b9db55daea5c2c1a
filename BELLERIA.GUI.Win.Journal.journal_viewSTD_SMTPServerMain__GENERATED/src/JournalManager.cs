/*
 * Builds the column and source setup of the SMTP-server journal and hands out forms and controls
 * wired to it. Each form and user-control property creates a new instance when both the document
 * manager and the GUI manager are set, and otherwise returns null (the filter dialog returns
 * Abort). JournalParametersContainer builds its container on the first read from a BLL journal
 * manager, layout helpers keyed by CallerID, and eight columns mapped onto viewSTD_SMTPServerMain,
 * then returns that same object on later reads. Setting CallerID renames the container and points
 * its settings files at that caller's layouts.
 */
namespace BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED
{
     #region Using Directives
     using System;
     using System.ComponentModel;
     using System.Data;
     using System.Windows.Forms;
     using WeifenLuo.WinFormsUI.Docking;
     using BELLERIA.Constants;
     using BELLERIA.BLL;
     using BELLERIA.BLL.Common;
     using BELLERIA.BLL.Document;
     using BELLERIA.BLL.Document.Events;
     using BELLERIA.GUI.Win;
     using BELLERIA.GUI.Win.Common;
     using BELLERIA.GUI.Win.Common.FormLayout;
     using BELLERIA.GUI.Win.Journal;
     #endregion

     /// <summary>
     /// Класс менеджер журнала SMTP серверов
     /// </summary>
     public  class JournalManager : IGUIJournalManager
     {
          /// <summary>
          /// Built once by the JournalParametersContainer getter and cached. CallerID may change
          /// its code name and settings files afterwards.
          /// </summary>
          protected IFDJournalParametersContainer journalParametersContainer_ = null;
          protected BELLERIA.BLL.IDocumentManager manager_ = null;
          protected IGUIManager guiManager_ = null;
          protected string documentType_ = string.Empty;
          /// <summary>
          /// Empty by default. A container built before CallerID is set gets the code name
          /// "journal_viewSTD_SMTPServerMain__GENERATED_", ending in the bare underscore.
          /// </summary>
          protected string callerID_ = string.Empty;
          /// <summary>
          /// The journal layout helper. It also supplies the extra-properties file used as the
          /// filter settings file.
          /// </summary>
          protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_ = null;
          /// <summary>
          /// The layout helper for filter data. Its file name becomes SettingsFilterDataFile.
          /// </summary>
          protected BELLERIA.BLL.Common.LayoutHelper layoutHelper_FilterData_ = null;
          /// <summary>
          /// Stays null until JournalParametersContainer is first read. So JournalUserControl
          /// passes null to the control unless the container was built first.
          /// </summary>
          protected IBLLJournalManager BLLJournalManager = null;

          public JournalManager(IDocumentManager manager, IGUIManager guiManager)
          {
               manager_ = manager;
               guiManager_ = guiManager;
          }

          /// <summary>
          /// Свойство определяет менеджер документов
          /// </summary>
          public IDocumentManager Manager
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

          /// <summary>
          /// Инициализация
          /// </summary>
          /// <param name="manager">IDocumentManager</param>
          /// <returns>bool</returns>
          public bool Init(IDocumentManager manager, IGUIManager guiManager)
          {
               // If either manager is null, it returns false and keeps the previously stored
               // managers.
               if (manager == null || guiManager == null)
                    return false;

               manager_ = manager;
               guiManager_ = guiManager;
               return true;
          }
          /// <summary>
          /// свойство определяет менеджер GUI
          /// </summary>
          public IGUIManager GUIManager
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

          /// <summary>
          /// Shows a new journal form modally. It does nothing while either manager is missing.
          /// </summary>
          public void JournalFormShow()
          {
               if (manager_ == null || guiManager_ == null)
                    return;

               System.Windows.Forms.Form f = this.JournalForm;
               f.ShowDialog();
          }

          /// <summary>
          /// Each read builds a new form. Init(this) gives the form this manager, so the form's
          /// Manager and GUIManager come from here.
          /// </summary>
          public System.Windows.Forms.Form JournalForm
          {
               get
               {
                    if (manager_ == null || guiManager_ == null)
                         return null;
                    JournalForm res = new BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED.JournalForm();
                    res.Init(this);
                    return res;
               }
          }

          public System.Windows.Forms.UserControl JournalUserControl
          {
               get
               {
                    if (manager_ == null || guiManager_ == null)
                         return null;

                    JournalUserControl res = new BELLERIA.GUI.Win.Journal.JournalUserControl();
                    res.Init(this, BLLJournalManager);
                    return res;
               }
          }

          /// <summary>
          /// Свойство определяет тип документов журнала 
          /// </summary>
          public string DocumentType
          {
               get
               {
                    return documentType_;
               }
          }

          /// <summary>
          /// Returns Abort without showing anything while either manager is missing. Otherwise it
          /// returns the dialog's own result.
          /// </summary>
          public System.Windows.Forms.DialogResult JournalFilterFormShow()
          {
               if (manager_ == null || guiManager_ == null)
                    return DialogResult.Abort;

               System.Windows.Forms.Form f = this.JournalFilterForm;
               return f.ShowDialog();
          }

          /// <summary>
          /// Reading this builds the parameters container if it was not built yet, because Init
          /// receives JournalParametersContainer.
          /// </summary>
          public System.Windows.Forms.Form JournalFilterForm
          {
               get
               {
                    if (manager_ == null || guiManager_ == null)
                         return null;
                    JournalFilterForm res = new BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED.JournalFilterForm();
                    res.Init(JournalParametersContainer);
                    return res;
               }
          }

          public System.Windows.Forms.UserControl JournalFilterUserControl
          {
               get
               {
                    if (manager_ == null || guiManager_ == null)
                         return null;
                    JournalFilterUserControl res = new BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED.JournalFilterUserControl();
                    res.Init(JournalParametersContainer);
                    return res;
               }
          }
          /// <summary>
          /// Свойство возвращает Id журнала который его вызвал
          /// </summary>
          public string CallerID
          {
               get
               {
                    return callerID_;
               }
               set
               {
                    // The new id is stored before JournalParametersContainer is read. A container
                    // built by that read already carries the new id, so the rename below is then
                    // skipped.
                    callerID_ = value;
                    // Example: with callerID "7" and a CodeName ending in "_7", nothing changes.
                    // Otherwise CodeName becomes "journal_viewSTD_SMTPServerMain__GENERATED_7" and
                    // both layout helpers are rebuilt. An empty id checks for a trailing "_".
                    if (!JournalParametersContainer.CodeName.EndsWith("_" + callerID_.ToString()))
                    {
                         JournalParametersContainer.CodeName = "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_;
                         layoutHelper_ = null;
                         // Reads manager_.SessionInfo, so the document manager must be set before
                         // CallerID is assigned.
                         layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal,
                              "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                         layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData,
                              "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                         // Moves the three settings files to the layouts of the new caller, so
                         // saved layouts are kept apart per caller.
                         journalParametersContainer_.SettingsFile = (string)layoutHelper_.FileName;
                         journalParametersContainer_.SettingsFilterFile = (string)layoutHelper_.FileNameExtraProperties;
                         journalParametersContainer_.SettingsFilterDataFile = (string)layoutHelper_FilterData_.FileName;
                    }
               }
          }
          /// <summary>
          /// Свойство определяет контейнер параметров журнала
          /// </summary>
          public BELLERIA.GUI.Win.IFDJournalParametersContainer JournalParametersContainer
          {
               // Returns the cached container when present. The build below reads
               // manager_.SessionInfo and needs the document manager to be set.
               get
               {
                    if (journalParametersContainer_ != null)
                         return journalParametersContainer_;

                    layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.Journal,
                         "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    layoutHelper_FilterData_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.JournalFilterData,
                         "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_, string.Empty, string.Empty, manager_.SessionInfo.PathLayouts);

                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalUserControl));
                    string caption = string.Empty;

                    string documentTypeName = @"STDSMTPServer";
                    // The BLL journal manager supplies the base parameters that the GUI container
                    // below wraps together with the GUI manager.
                    BLLJournalManager = new BELLERIA.BLL.Journal.journal_viewSTD_SMTPServerMain__GENERATED.JournalManager(manager_);

                    journalParametersContainer_ = new BELLERIA.GUI.Common.Types.FDJournalParametersContainerEx(
                         BLLJournalManager.JournalParametersContainer, guiManager_);
                    // Every Allow flag on the container is set to false.
                    journalParametersContainer_.AllowAdd = false;
                    journalParametersContainer_.AllowOpen = false;
                    journalParametersContainer_.AllowEdit = false;
                    journalParametersContainer_.AllowDelete = false;
                    journalParametersContainer_.AllowAction = false;
                    journalParametersContainer_.AllowFilter = false;
                    journalParametersContainer_.AllowReport = false;
                    journalParametersContainer_.AllowSearch = false;
                    journalParametersContainer_.AllowSettings = false;
                    journalParametersContainer_.AllowDrop = false;
                    journalParametersContainer_.AllowRefresh = false;
                    // Uses the same name the layout helpers were created with, which keeps
                    // CodeName consistent with the checks in the CallerID setter.
                    journalParametersContainer_.CodeName = "journal_viewSTD_SMTPServerMain__GENERATED" + "_" + callerID_;
                    journalParametersContainer_.JournalName = @"viewSTD_SMTPServerMain";

                    journalParametersContainer_.SettingsFile = (string)layoutHelper_.FileName;
                    journalParametersContainer_.SettingsFilterFile = (string)layoutHelper_.FileNameExtraProperties;
                    journalParametersContainer_.SettingsFilterDataFile = (string)layoutHelper_FilterData_.FileName;

                    try
                    {
                         // Reads a localized header for this column from the JournalUserControl
                         // resources. The literal becomes the caption when the resource is missing
                         // or blank.
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerMailFrom.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Отправитель по умолчанию";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    // The first argument is the column key that AddViewColumn maps below. Each of
                    // the eight columns is added with the same two flags, true and false.
                    journalParametersContainer_.AddJournalColumn(@"SMTPServerMailFrom", "Отправитель по умолчанию",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerPassword.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Пароль пользователя";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"SMTPServerPassword", "Пароль пользователя",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_SMTPPort.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "SMTP Порт";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    // SMTPPort is the only column declared with descending sort; every other
                    // column uses ColumnSortType.None.
                    journalParametersContainer_.AddJournalColumn(@"SMTPPort", "SMTP Порт",
                         BELLERIA.BLL.ColumnSortType.Desc, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_EMail.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "E-Mail";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"EMail", "E-Mail",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_SMTPServer.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Сервер";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"SMTPServer", "Сервер",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_SMTPServerLogin.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Имя пользователя сервера";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"SMTPServerLogin", "Имя пользователя сервера",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_IsActive.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Активен";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"IsActive", "Активен",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);

                    try
                    {
                         caption = resources.GetString(@"journal_viewSTD_SMTPServerMain__GENERATED_IsSSL.HeaderText");
                         if (string.IsNullOrWhiteSpace(caption))
                              caption = "Использовать SSL";
                    }
                    catch
                    {
                         //Ловим исключение на случай если мы нигде не указали ресуры, чтобы заголовок все рано был перед выводом в форму
                    }
                    journalParametersContainer_.AddJournalColumn(@"IsSSL", "Использовать SSL",
                         BELLERIA.BLL.ColumnSortType.None, true, false, string.Empty);
                    BELLERIA.IFDFilter  FilterDataSource = null;
                    // Registers the view as the journal's only source, with a null filter source.
                    journalParametersContainer_.AddSource(@"viewSTD_SMTPServerMain", FilterDataSource);
                    // Maps each of the eight column keys added above to the same-named field of
                    // viewSTD_SMTPServerMain.
                    journalParametersContainer_.AddViewColumn(@"SMTPServerMailFrom", @"viewSTD_SMTPServerMain", "SMTPServerMailFrom");
                    journalParametersContainer_.AddViewColumn(@"SMTPServerPassword", @"viewSTD_SMTPServerMain", "SMTPServerPassword");
                    journalParametersContainer_.AddViewColumn(@"SMTPPort", @"viewSTD_SMTPServerMain", "SMTPPort");
                    journalParametersContainer_.AddViewColumn(@"EMail", @"viewSTD_SMTPServerMain", "EMail");
                    journalParametersContainer_.AddViewColumn(@"SMTPServer", @"viewSTD_SMTPServerMain", "SMTPServer");
                    journalParametersContainer_.AddViewColumn(@"SMTPServerLogin", @"viewSTD_SMTPServerMain", "SMTPServerLogin");
                    journalParametersContainer_.AddViewColumn(@"IsActive", @"viewSTD_SMTPServerMain", "IsActive");
                    journalParametersContainer_.AddViewColumn(@"IsSSL", @"viewSTD_SMTPServerMain", "IsSSL");

                    //Инициализируем фильтр журнала с передачей в него параметров из ContainerParametrs
                    JournalFilter JournalFilter = new JournalFilter();
                    // The filter receives the container only after all columns and the source have
                    // been registered.
                    JournalFilter.Init((IFDJournalParametersContainer)journalParametersContainer_);

                    //Указываем контейнеру параметров что к нему привязан фильтр
                    journalParametersContainer_.FilterForm = JournalFilter;

                    // Later reads return this same instance from the cache check at the top.
                    return journalParametersContainer_;
               }
          }


          /// <summary>
          /// Свойство возвращает Resource Manager  для журнала
          /// </summary>
          public System.Resources.ResourceManager JournalResourceManager
          {
               get
               {
                    // This project's own resource set, which is separate from the
                    // JournalUserControl resources used for the column captions.
                    return BELLERIA.GUI.Win.Journal.journal_viewSTD_SMTPServerMain__GENERATED.Properties.Resources.ResourceManager;
               }
          }

     }
}
