/*
 * Shows one legal-entity document as a tabbed editor: a toolbar of fixed document commands, a
 * status panel, four section tabs (main data, leadership, official address, address) and a
 * properties page shown only on demand. Init checks the workplace rights, binds the typed
 * document's four collections to the section controls, registers the allowed sections and fields,
 * localizes, and then narrows the toolbar with AlignButtons before raising OnOpen. A row or
 * collection selected in any section reaches Common_OnItemSelect, which appends action buttons
 * after the fixed toolbar items and records the selection in the last_row and last_row_collection
 * state that the action click handlers later read. Close, delete, save and status changes each go
 * through a cancellable "before" event, and the matching event is raised only when nobody vetoes.
 * The IViewsInfo members build localized column-caption maps for list views of this document type.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL.Objects.STDLegalEntity;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common.ObjectRights;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources.FD.GUI.Win.Objects;
using Microsoft.Reporting.WinForms;
using Document = BELLERIA.BLL.Objects.STDLegalEntity.Document;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity {
  [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
  public partial class STDLegalEntityObjectControlTab_DRAFT : DocumentControlBase, IObjectUISubscriber, IControlLocalizable, IViewsInfo {
    /// <summary>
    /// Set only when Init receives a Document, and null otherwise.
    /// </summary>
    private Document document_typed;

    public bool TabbedStyle { get; set; }

    /// <summary>
    /// Reads pass straight to the base class. Writes store the new document in the base class
    /// first, so LoadDocument already sees it. Init is not run again, so the rights and section
    /// bindings stay as the last Init left them.
    /// </summary>
    public override IDocument Document {
      get {
        return base.Document;
      }
      set {
        base.Document = value;
        // Assigning a document reloads it into the controls at once.
        LoadDocument();
      }
    }

    /// <summary>
    /// Class constructor.
    /// </summary>
    public STDLegalEntityObjectControlTab_DRAFT() : this(null) { }
    /// <summary>
    /// Класс для локализации ресурсов.
    /// </summary>
    private ComponentResourceManager resources_local = new ComponentResourceManager(typeof(STDLegalEntityObjectControlTab));

    /// <summary>
    /// Must equal the number of items the designer puts on toolStrip1 (Close, three separators,
    /// Property, Secure, Delete, XML, Excel, Word, Report = 11). clearToolTip deletes everything
    /// past this index, so a wrong count either deletes fixed buttons or leaves section buttons
    /// behind.
    /// </summary>
    protected int toolStripItemsCount = 11;
    /// <summary>
    /// Workplace rights for the current document, filled by Init only when the GUI manager has a
    /// workplace. Null means no rights check: Init keeps the caller's readOnly value and
    /// AlignButtons leaves every button as it is.
    /// </summary>
    private IDocumentAllows current_wp_allows = null;
    /// <summary>
    /// Receives every subscribe and unsubscribe call this control gets. Init attaches it to the
    /// managers through initEventProcessor before the document subscription is made.
    /// </summary>
    protected STDLegalEntityUIEvents event_processor = new STDLegalEntityUIEvents();

    /// <summary>
    /// Класс.
    /// </summary>
    /// <param name="manager"></param>
    public STDLegalEntityObjectControlTab_DRAFT(IGUIObjectManager manager) {
      // Set before InitializeComponent, because the designer code passes this.GUIObjectManager
      // into the section control constructors.
      GUIObjectManager_ = manager;
      // Marks this tab as the DRAFT variant. The section and row controls it creates are likewise
      // the _DRAFT types.
      Mode = "DRAFT";
      InitializeComponent();
      if (!DesignMode) {
        // Only the four designer sections are hooked here. Row controls created later by
        // GetPieceRowControl are hooked in that method instead.
        control_STDLegalEntityMain.OnLanguageChanged += control_OnLanguageChanged;
        control_STDEntityLeaderShip.OnLanguageChanged += control_OnLanguageChanged;
        control_STDLegalEntityOfficialAddress.OnLanguageChanged += control_OnLanguageChanged;
        control_STDLegalEntityAddress.OnLanguageChanged += control_OnLanguageChanged;

        // This overload reads guiManager_. If the manager, its workplace or its icon set is null,
        // nothing changes and the designer close image stays. Init later calls
        // setIcons(guiManager) for all eight buttons.
        setIcons();
      }
    }
    /// <summary>
    /// Replaces only the close button image. A null icon keeps the designer image.
    /// </summary>
    private void setIcons() {
      if (guiManager_ != null && guiManager_.WorkPlace != null && guiManager_.WorkPlace.ActiveIcons != null) {
        Icon item_icon = guiManager_.WorkPlace.ActiveIcons["CloseIcon"];
        if (item_icon != null) {
          toolStripButtonClose.Image = item_icon.ToBitmap();
        }
      }
    }
    #region OnLanguageChanged
    /// <summary>
    /// Событие: изменен язык
    /// </summary>
    public event LanguageChanged OnLanguageChanged;
    /// <summary>
    /// Raises OnLanguageChanged with this tab as the sender, whatever sender was passed in. When
    /// there are no subscribers nothing is called.
    /// </summary>
    public void Rise_OnLanguageChanged(object sender, LanguageChangedArgument e) {
      if (OnLanguageChanged != null) {
        OnLanguageChanged(this, e);
      }
    }
    /// <summary>
    /// Обработчик
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e">LanguageChangedArgument</param>
    private void control_OnLanguageChanged(object sender, LanguageChangedArgument e) {
      // A language change in any section relocalizes the whole tab and passes the event on to this
      // tab's own subscribers.
      this.Localize(e.LocalizeParameters);
      (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }
    #endregion OnLanguageChanged

    #region Обработчики Form
    /// <summary>
    /// Обработчик события закрытия формы.
    /// </summary>
    /// <param name="sender">Обработчик события FormClosed</param>
    /// <param name="e"></param>
    private void ParentForm_FormClosed(object sender, FormClosedEventArgs e) {
      // Closing the host form reports this document as closed.
      Rise_OnClose(new DocumentArgs(document_));
    }
    /// <summary>
    /// Обработчик события закрытия формы.
    /// </summary>
    /// <param name="sender">Обработчик события FormClosing.</param>
    /// <param name="e"></param>
    private void ParentForm_FormClosing(object sender, FormClosingEventArgs e) {
      // The OnBeforeClose veto becomes the form's cancel flag, so a veto keeps the window open.
      DocumentCancelArgs args = new DocumentCancelArgs(document_);
      Rise_OnBeforeClose(args);
      e.Cancel = args.Cancel;
    }
    #endregion Обработчики Form


    #region Процедуры
    /// <summary>
    /// Выравнивание кнопок.
    /// </summary>
    protected void AlignButtons() {
      if (current_wp_allows != null) {
        // Each flag is ANDed with the button's current state, so this can only disable buttons and
        // never re-enable them. With no workplace rights (null), every button keeps its current
        // state.
        toolStripButtonDelete.Enabled = toolStripButtonDelete.Enabled && current_wp_allows.AllowDelete;
        // The report button and the three export buttons all need only read rights.
        toolStripButtonReport.Enabled = toolStripButtonReport.Enabled && current_wp_allows.AllowRead;
        toolStripButtonXMLExport.Enabled = toolStripButtonXMLExport.Enabled && current_wp_allows.AllowRead;
        toolStripButtonExportExcel.Enabled = toolStripButtonExportExcel.Enabled && current_wp_allows.AllowRead;
        toolStripButtonExportWord.Enabled = toolStripButtonExportWord.Enabled && current_wp_allows.AllowRead;
        // The properties button needs write rights, the security button needs permission-change
        // rights and the status panel needs status-change rights.
        toolStripButtonProperty.Enabled = toolStripButtonProperty.Enabled && current_wp_allows.AllowWrite;
        toolStripButtonSecure.Enabled = toolStripButtonSecure.Enabled && current_wp_allows.AllowPermissionChange;
        documentStatusControlSTDLegalEntity.Enabled = documentStatusControlSTDLegalEntity.Enabled && current_wp_allows.AllowStatusChange;
      }
    }
    /// <summary>
    /// Always asks for read-only. The three-argument overload can only keep it true, because the
    /// rights check never sets readOnly back to false.
    /// </summary>
    public override void Init(IGUIManager guiManager, IDocument document) {
      Init(guiManager, document, true);
    }
    private void setIcons(IGUIManager guiManager) {
      if (guiManager != null && guiManager.WorkPlace != null && guiManager.WorkPlace.ActiveIcons != null) {
        // Pairs each workplace icon key with its toolbar button. These are the eight fixed
        // buttons; the three separators get no icon.
        List<KeyValuePair<string, ToolStripButton>> pairs = new List<KeyValuePair<string, ToolStripButton>> { new KeyValuePair<string, ToolStripButton>("deleteicon", toolStripButtonDelete), new KeyValuePair<string, ToolStripButton>("reporticon", toolStripButtonReport), new KeyValuePair<string, ToolStripButton>("closeicon", toolStripButtonClose),
                                                                                                               new KeyValuePair<string, ToolStripButton>("xmlexporticon", toolStripButtonXMLExport), new KeyValuePair<string, ToolStripButton>("excelexporticon", toolStripButtonExportExcel), new KeyValuePair<string, ToolStripButton>("wordexporticon", toolStripButtonExportWord),
                                                                                                               new KeyValuePair<string, ToolStripButton>("propertyicon", toolStripButtonProperty), new KeyValuePair<string, ToolStripButton>("secureicon", toolStripButtonSecure) };

        foreach (KeyValuePair<string, ToolStripButton> kvpair in pairs) {
          // Keys are lower-case. A missing key or a null icon keeps the designer image for that
          // button.
          if (guiManager.WorkPlace.ActiveIcons.ContainsKey(kvpair.Key)) {
            Icon item_icon = guiManager.WorkPlace.ActiveIcons[kvpair.Key];
            if (item_icon != null) {
              kvpair.Value.Image = item_icon.ToBitmap();
            }
          }
        }
      }
    }
    /// <summary>
    /// The order of steps matters: icons, rights, base init, typed binding and event processor,
    /// subscriptions, the OnBeforeOpen veto, close hooks, allowed lists, sections, status panel,
    /// localization, AlignButtons, fonts, and finally OnOpen. Each later step relies on state the
    /// earlier ones set.
    /// </summary>
    public override void Init(IGUIManager guiManager, IDocument document, bool readOnly) {
      setIcons(guiManager);
      //вместо кода инициализации кнопок  с учетом прав - проверка прав на документ
      if (guiManager.WorkPlace != null)
        current_wp_allows = guiManager.WorkPlace.GetDocumentAllows(document);

      // Without read rights the tab reports itself closed, takes itself off its parent and returns
      // before base.Init, so no section is bound and no subscriptions are made.
      if (current_wp_allows != null && !current_wp_allows.AllowRead) {
        Rise_OnClose(new DocumentArgs(document));
        // The null-conditional operator means a control without a parent simply stays detached,
        // and no exception is thrown.
        this.Parent?.Controls.Remove(this);
        return;
      }

      // Missing write rights force read-only whatever the caller passed. Every Init below receives
      // this downgraded value.
      if (current_wp_allows != null && !current_wp_allows.AllowWrite) {
        readOnly = true;
      }

      // Runs before the type check, so a document of another type still reaches the base class
      // even though this tab binds nothing for it.
      base.Init(guiManager, document, readOnly);
      // Any other document type leaves document_typed null and initialized_ false. The export and
      // report handlers rely on document_typed.
      if (document is Document) {
        // The typed reference gives direct access to the four section collections and to LoadAll,
        // which the export and report handlers use.
        document_typed = (Document)document;

        // initEventProcessor must run first. SubScribe_Document forwards straight to
        // event_processor, which needs the managers before it can subscribe anything.
        initEventProcessor();
        SubScribe_Document(this, document_);

        DocumentCancelArgs args = new DocumentCancelArgs(document_);
        // Subscribers may cancel the open and give a Reason. A blank or whitespace Reason cancels
        // silently, with no message box.
        Rise_OnBeforeOpen(args);
        if (args.Cancel) {
          if (!String.IsNullOrWhiteSpace(args.Reason))
            MessageBox.Show(args.Reason, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Marks the open as failed, as the non-Document branch at the end also does. It is set
          // before OnClose is raised.
          initialized_ = false;
          Rise_OnClose(new DocumentArgs(document_));
          // FindForm is called twice. If the control is not in a form yet, no window is closed,
          // and only the OnClose event reports the cancelled open.
          if (FindForm() != null) FindForm().Close();
          return;
        }
        // The close handlers are hooked only if the control already sits in a form during Init.
        // Otherwise closing the window raises neither OnBeforeClose nor OnClose from here.
        if (FindForm() != null) {
          // FormClosing carries the close veto back to the window, and FormClosed reports that the
          // document was closed.
          FindForm().FormClosing += ParentForm_FormClosing;
          FindForm().FormClosed += ParentForm_FormClosed;
        }

        #region Инициатлизация доступны секций/полей/коллекций

        // Section and field names are plain strings. They must stay in step with the names used in
        // GetPieceRowControl and in the column lists below.
        AllowedCollectionsAdd("STDLegalEntityMain", true, true, true, true);
        // Every flag passed to AllowedFieldsAdd and AllowedCollectionsAdd is true. The main
        // section lists twelve fields, leadership eleven, official address three and address four.
        AllowedFieldsAdd("STDLegalEntityMain", "EntityAddress", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityShortName", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityFullName", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityOfficialAddress", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityINN", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityKPP", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityOKPO", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityOKOGU", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityOKATO", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityChief", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityDivision", true, true);
        AllowedFieldsAdd("STDLegalEntityMain", "EntityAccount", true, true);
        // The leadership field names must match the keys used for the STDEntityLeaderShip columns
        // in GetDefaultColumns.
        AllowedCollectionsAdd("STDEntityLeaderShip", true, true, true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "Sequence", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "PositionName", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "FullName", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "ShortName", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "IsActual", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "IsDefault", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "ChiefLegal", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "IsChief", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "DateStart", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "DateEnd", true, true);
        AllowedFieldsAdd("STDEntityLeaderShip", "IsAccount", true, true);
        AllowedCollectionsAdd("STDLegalEntityOfficialAddress", true, true, true, true);
        AllowedFieldsAdd("STDLegalEntityOfficialAddress", "Sequence", true, true);
        AllowedFieldsAdd("STDLegalEntityOfficialAddress", "IsDefault", true, true);
        AllowedFieldsAdd("STDLegalEntityOfficialAddress", "OfficialAddress", true, true);
        AllowedCollectionsAdd("STDLegalEntityAddress", true, true, true, true);
        AllowedFieldsAdd("STDLegalEntityAddress", "Sequence", true, true);
        AllowedFieldsAdd("STDLegalEntityAddress", "IsDefault", true, true);
        AllowedFieldsAdd("STDLegalEntityAddress", "Name", true, true);
        AllowedFieldsAdd("STDLegalEntityAddress", "Address", true, true);
        #endregion Инициатлизация доступны секций/полей/коллекций


        // The sections receive readOnly after the rights check may have forced it to true.
        control_STDLegalEntityMain.Init(guiManager, document_typed.STDLegalEntityMainCollection, this, readOnly, true);
        // All four sections report their selections to the one handler Common_OnItemSelect. The
        // toolbar therefore holds the action buttons of just one selection at a time, from
        // whichever section sent the last event.
        control_STDLegalEntityMain.OnItemSelect += Common_OnItemSelect;
        control_STDEntityLeaderShip.Init(guiManager, document_typed.STDEntityLeaderShipCollection, this, readOnly, true);
        control_STDEntityLeaderShip.OnItemSelect += Common_OnItemSelect;
        control_STDLegalEntityOfficialAddress.Init(guiManager, document_typed.STDLegalEntityOfficialAddressCollection, this, readOnly, true);
        control_STDLegalEntityOfficialAddress.OnItemSelect += Common_OnItemSelect;
        control_STDLegalEntityAddress.Init(guiManager, document_typed.STDLegalEntityAddressCollection, this, readOnly, true);
        control_STDLegalEntityAddress.OnItemSelect += Common_OnItemSelect;
        // The properties-page control gets the whole document, not a collection. Its Save button
        // ends in documentControlMain_OnSave.
        documentControlMain.Init(guiManager, document, readOnly);
        //панель состояния
        documentStatusControlSTDLegalEntity.Init(document, guiManager, readOnly);

        // These two handlers turn a status change into a close of this tab. The first asks the
        // close veto before the change, and the second raises OnClose after it.
        document_.OnBeforeStatusChange += document__OnBeforeStatusChange;
        document_.OnStatusChange += document__OnStatusChange;

        // The main section is shown explicitly here. The other sections get ShowData(true) from
        // their tab Enter handlers.
        control_STDLegalEntityMain.ShowData();

        // запускаем отображение данных
        Localize(new LocalizeParameters(Application.CurrentCulture, true, true, false));

        // Called after every section Init, so the rights can narrow whatever states those calls
        // left.
        AlignButtons();

        if (!DesignMode) {

          //Флаг: в расширенной области назначены шрифты (x2)
          bool ExFonts = false;
          //Шрифт для внут. вклдок наследую базовый
          Font fontMain = null;
          Font fontDesignation = null;
          Font fontParameters = null;
          Font fontBalance = null;


          //проверяем, были переданны в основную область настройки шрифта
          object objFont = manager_.CustomObject("BigTabsInDocument");
          // CustomObject returns an object. A non-null value is cast to bool, so it must be a
          // boxed bool or the cast throws. A missing setting (null) leaves the fonts as they are.
          if (objFont != null) {
            if ((bool)objFont == true) {
              ExFonts = true;
            }
          }

          //Если в расширенной области указан шрифтd
          if (ExFonts) {
            //сохраняем их на саблокументы
            fontMain = control_STDLegalEntityMain.Font;
            fontDesignation = control_STDEntityLeaderShip.Font;
            fontParameters = control_STDLegalEntityOfficialAddress.Font;
            fontBalance = control_STDLegalEntityAddress.Font;

            //увеличиваем размер шрифта в 2X для вкладок
            tabControlSTDLegalEntity.Font = new Font(tabControlSTDLegalEntity.Font.FontFamily,
              tabControlSTDLegalEntity.Font.Size * 2, tabControlSTDLegalEntity.Font.Style);

            //восстановили шрифты
            control_STDLegalEntityMain.Font = fontMain;
            // Setting the tab control's Font changes the ambient font of every child that has no
            // font of its own. Writing back the saved section fonts keeps only the tab headers
            // doubled. For example, a 9 pt tab font becomes 18 pt while the sections stay at 9 pt.
            control_STDEntityLeaderShip.Font = fontDesignation;
            control_STDLegalEntityOfficialAddress.Font = fontParameters;
            control_STDLegalEntityAddress.Font = fontBalance;

          }
        }

        // OnOpen comes last, after the sections, status panel and toolbar are ready.
        Rise_OnOpen(new DocumentArgs(document_));
      }
      else {
        // A non-Document reaches this point after base.Init. No section, status panel, allowed
        // list or toolbar alignment is set up, and no OnOpen is raised.
        initialized_ = false;
      }
    }

    private void document__OnBeforeStatusChange(object sender, DocumentStatusCancelArgs e) {

      // A change that is already cancelled and not a close is left alone. In every other case the
      // tab's close veto is asked, because a status change ends this editor.
      if ((e.Cancel) && (!e.Close)) return;

      // The whole document goes to the close veto, the same as the Close button.
      DocumentCancelArgs args = new DocumentCancelArgs(document_);
      // The same veto as the Close button, so one subscriber rule covers both closing and a status
      // change.
      Rise_OnBeforeClose(args);
      if (args.Cancel) {
        if (!String.IsNullOrWhiteSpace(args.Reason))
          MessageBox.Show(args.Reason);
        // Setting e.Cancel passes the close veto back to the status change. An already cancelled
        // change that is a close (e.Close) still reaches this point and can only stay cancelled.
        e.Cancel = true;
      }
    }

    /// <summary>
    /// A completed status change is reported as a close of this tab.
    /// </summary>
    private void document__OnStatusChange(object sender, DocumentStatusArgs e) {
      Rise_OnClose(new DocumentArgs(document_));
    }

    /// <summary>
    /// Событие в секциях документа - выбор секции.
    /// </summary>
    /// <param name="sender">object</param>
    /// <param name="e"></param>
    protected void Common_OnItemSelect(object sender, ActiveItemArgument e) {
      // DoEvents repaints the toolbar right away. It also runs any other queued messages, clicks
      // included, before this handler returns.
      switch (e.ActionType) {
        // Selecting the document itself leaves the toolbar as it is, because SetDocumentControl
        // has no body.
        case ActiveItemArgument.ActiveItemType.IDocumentControl:
          SetDocumentControl();
          break;
        case ActiveItemArgument.ActiveItemType.IRowCollectionControl:
          // The cast assumes ActionObject matches ActionType. A mismatch throws
          // InvalidCastException.
          IRowCollectionControl rc = (IRowCollectionControl)e.ActionObject;
          SetRowCollection(rc);
          Application.DoEvents();
          break;
        case ActiveItemArgument.ActiveItemType.IRowControl:
          IRowControl row = (IRowControl)e.ActionObject;
          SetRow(row);
          Application.DoEvents();
          break;
        default:
          // Any other action type removes the added buttons but keeps last_row and
          // last_row_collection as they were.
          clearToolTip();
          break;
      }
    }
    /// <summary>
    /// A null row clears the section buttons and the row state. Otherwise the collection buttons
    /// are removed, and the previous row's buttons are removed when the row type changes.
    /// </summary>
    private void SetRow(IRowControl row_control) {
      if (row_control == null) {
        clearToolTip();
        last_row = null;
        last_row_control = null;
      }
      else {
        // Moving from a collection to a row removes the collection's buttons and forgets the
        // collection.
        if (last_row_collection != null)
          clearToolTip();
        last_row_collection = null;
        last_row_collection_control = null;
        // A different row type has its own actions, so the previous row's buttons are removed
        // before the new ones are added.
        if (last_row != null)
          if (last_row.TypeName != row_control.Row.TypeName) {
            clearToolTip();
            last_row_collection = null;
          }
        // With no row actions registered at all, the method returns before recording the row.
        // last_row and last_row_control then keep their old values.
        if (action_row.Count <= 0) return;
        // action_row maps a row TypeName to its list of actions. A type that is not in the map
        // adds no buttons, but the row is still remembered below.
        if (action_row.ContainsKey(row_control.Row.TypeName)) {
          // Buttons are built only when the row type differs from the last one. IsActivate is
          // therefore checked at that moment and is not rechecked for later rows of the same type.
          if (last_row == null || last_row.TypeName != row_control.Row.TypeName) {
            foreach (IGUIRowAction button in action_row[row_control.Row.TypeName]) {
              // Items.Add appends at the end, after the fixed items. clearToolTip relies on this
              // order.
              ToolStripItem item = toolStrip1.Items.Add(button.Name, button.GetIcon());
              item.ToolTipText = button.Caption;
              item.DisplayStyle = ToolStripItemDisplayStyle.Image;
              // The click handler reads the action back from Tag, so Tag must always hold the
              // action object.
              item.Tag = button;
              item.Click += rowAction_item_Click;
              if (!button.IsActivate(row_control.Row, row_control)) {
                item.Visible = false;
              }
            }
          }
        }
        // Remembered for the type comparison on the next call and for rowAction_item_Click.
        // Example: selecting two rows of type A and then one of type B adds A's buttons, then adds
        // nothing, then removes A's buttons and adds B's.
        last_row = row_control.Row;
        last_row_control = row_control;
      }
    }
    /// <summary>
    /// Runs a document-level action from a toolbar item whose Tag holds an IGUIDocumentAction, with
    /// this tab as the owning control.
    /// </summary>
    private void documentAction_item_Click(object sender, EventArgs e) {
      ToolStripItem item = (ToolStripItem)sender;
      IGUIDocumentAction action = (IGUIDocumentAction)item.Tag;
      if (action != null) {
        // The same action object stays in Tag across clicks, so DialogStyle and Init are applied
        // again before every run.
        action.DialogStyle = false;
        action.Init(guiManager_, manager_, Document, this, readOnly_);
        action.RunAction();

        // A closing action goes through the Close button path, so a veto from OnBeforeClose still
        // applies.
        if (action.CloseEvent) {
          toolStripButtonClose_Click(this, new EventArgs());
        }
      }
    }

    private void rowCollectionAction_item_Click(object sender, EventArgs e) {
      ToolStripItem item = (ToolStripItem)sender;
      IGUIRowCollectionAction action = (IGUIRowCollectionAction)item.Tag;
      if (action != null) {
        action.DialogStyle = false;
        // Runs against the collection remembered by the last SetRowCollection, not against the
        // current selection.
        action.Init(guiManager_, manager_, last_row_collection, null, last_row_collection_control, readOnly_);
        action.RunAction();

        if (action.CloseEvent) {
          toolStripButtonClose_Click(this, new EventArgs());
        }
      }
    }

    private void rowAction_item_Click(object sender, EventArgs e) {
      ToolStripItem item = (ToolStripItem)sender;
      IGUIRowAction action = (IGUIRowAction)item.Tag;
      if (action != null) {
        action.DialogStyle = false;
        // Runs against the row remembered by the last SetRow call that got past its early return,
        // not against whatever is focused now.
        action.Init(guiManager_, manager_, last_row, last_row_control, readOnly_);
        action.RunAction();

        if (action.CloseEvent) {
          toolStripButtonClose_Click(this, new EventArgs());
        }
      }
    }
    private void clearToolTip() {
      // Section buttons are always appended after the fixed ones, so removing from the end until
      // the fixed count remains takes off only the buttons added by SetRow and SetRowCollection.
      while (toolStrip1.Items.Count > toolStripItemsCount) {
        ToolStripItem item = toolStrip1.Items[toolStrip1.Items.Count - 1];
        // Only items tagged with a row action have their Click handler detached before removal.
        // Example: with 11 fixed items and 3 added ones, the loop removes the items at zero-based
        // indexes 13, 12 and 11, then stops at Count 11.
        if (item.Tag is IGUIRowAction) {
          item.Click -= rowAction_item_Click;
        }
        toolStrip1.Items.Remove(item);
      }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="row_collection_control"></param>
    private void SetRowCollection(IRowCollectionControl row_collection_control) {
      // A null collection removes the added buttons and forgets both the remembered collection and
      // the remembered row. last_row_collection_control and last_row_control keep their previous
      // references.
      if (row_collection_control == null) {
        clearToolTip();
        last_row_collection = null;
        last_row = null;
      }
      else {
        // Selecting the same collection again returns early, so its buttons are not added a second
        // time.
        if (last_row_collection != null) {
          // Equals compares the collection objects, not their controls. Unless the collection type
          // overrides Equals, this is reference equality.
          if (!last_row_collection.Equals(row_collection_control.RowCollection)) {
            clearToolTip();
            last_row_collection = null;
          }
          else return;
        }
        // Moving from a row to a collection removes the row's buttons and forgets the row.
        if (last_row != null) clearToolTip();
        last_row = null;
        // The collection is remembered before the action lookup, so rowCollectionAction_item_Click
        // has its target even when no buttons end up on the toolbar.
        last_row_collection = row_collection_control.RowCollection;
        last_row_collection_control = row_collection_control;
        if (action_rowcollection.Count > 0) {
          // Collection actions are keyed by the control's TypeName, while SetRow keys row actions
          // by the row's TypeName.
          if (action_rowcollection.ContainsKey(row_collection_control.TypeName)) {
            foreach (IGUIRowCollectionAction button in action_rowcollection[row_collection_control.TypeName]) {
              ToolStripItem item = toolStrip1.Items.Add(button.Name, button.GetIcon());
              item.ToolTipText = button.Caption;
              item.DisplayStyle = ToolStripItemDisplayStyle.Image;
              item.Tag = button;
              item.Click += rowCollectionAction_item_Click;
              // An action that is not active for this collection is still added, but hidden.
              // Hidden items still count toward clearToolTip's limit and are removed with the
              // rest.
              if (!button.IsActivate(row_collection_control.RowCollection, row_collection_control)) {
                item.Visible = false;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Has no body, so selecting the document changes neither the toolbar nor the remembered row or
    /// collection.
    /// </summary>
    private void SetDocumentControl() {
    }
    /// <summary>
    /// Вход на вкладку.
    /// </summary>
    private void tabPageSTDLegalEntityMain_Enter(object sender, EventArgs e) {
      // Entering a tab first drops the previous tab's row and collection buttons, then shows the
      // section.
      SetRow(null);
      SetRowCollection(null);
      // ShowData(true) is called on every entry, so the section is shown again each time its tab
      // becomes active.
      control_STDLegalEntityMain.ShowData(true);
    }
    /// <summary>
    /// Вход на вкладку.
    /// </summary>
    private void tabPageSTDEntityLeaderShip_Enter(object sender, EventArgs e) {
      SetRow(null);
      SetRowCollection(null);
      control_STDEntityLeaderShip.ShowData(true);
    }
    /// <summary>
    /// Вход на вкладку.
    /// </summary>
    private void tabPageSTDLegalEntityOfficialAddress_Enter(object sender, EventArgs e) {
      SetRow(null);
      SetRowCollection(null);
      control_STDLegalEntityOfficialAddress.ShowData(true);
    }
    /// <summary>
    /// Вход на вкладку.
    /// </summary>
    private void tabPageSTDLegalEntityAddress_Enter(object sender, EventArgs e) {
      SetRow(null);
      SetRowCollection(null);
      control_STDLegalEntityAddress.ShowData(true);
    }
    /// <summary>
    /// Handles the Save button on the properties page. A veto from OnBeforeSave stops before
    /// document_.Save is called, and the reason is shown only when it is not blank.
    /// </summary>
    private void documentControlMain_OnSave(object sender, CancelEventArgs e) {
      DocumentCancelArgs args = new DocumentCancelArgs(document_);
      Rise_OnBeforeSave(args);
      if (args.Cancel) {
        if (!string.IsNullOrWhiteSpace(args.Reason)) {
          MessageBox.Show(args.Reason);
        }
        return;
      }
      // OnSave is raised only when Save returns true.
      if (document_.Save()) {
        Rise_OnSave(new DocumentArgs(document_));
      }
    }
    private void toolStripButtonDelete_Click(object sender, EventArgs e) {
      DocumentCancelArgs args = new DocumentCancelArgs(document_);
      Rise_OnBeforeDelete(args);
      if (args.Cancel) {
        if (!string.IsNullOrWhiteSpace(args.Reason)) {
          MessageBox.Show(args.Reason);
        }
        return;
      }
      // The confirmation comes after the delete veto. A No answer leaves the document untouched.
      if (MessageBox.Show(string.Format(Resource.MESSAGE_DELETE, document_.Summary), Resource.CAPTION_DELETE, MessageBoxButtons.YesNo) == DialogResult.No) return;
      // OnDelete is raised only when the manager reports a successful deletion.
      if (manager_.DocumentDelete(document_.TypeName, document_.DocumentID)) {
        // Raising OnDelete does not close the tab here. What happens after a deletion is left to
        // the subscribers.
        Rise_OnDelete(new DocumentArgs(document_));
      }
    }
    private void toolStripButtonClose_Click(object sender, EventArgs e) {
      DocumentCancelArgs args = new DocumentCancelArgs(document_);
      Rise_OnBeforeClose(args);
      if (args.Cancel) {
        if (!string.IsNullOrWhiteSpace(args.Reason)) {
          MessageBox.Show(args.Reason);
        }
        return;
      }
      // This handler only raises events. The control stays on screen unless a subscriber to
      // OnClose removes it.
      Rise_OnClose(new DocumentArgs(document_));
    }
    private void toolStripButtonProperty_Click(object sender, EventArgs e) {
      // CheckOnClick has already flipped Checked when Click fires. The properties page is not
      // placed in the tab control by the designer, so it exists only while the button is checked.
      if (toolStripButtonProperty.Checked) {
        // Inserting at index 0 puts the properties page before the four section tabs, and
        // selecting it brings it into view at once.
        tabControlSTDLegalEntity.TabPages.Insert(0, tabPageDocument);
        tabControlSTDLegalEntity.SelectedIndex = 0;
      }
      else {
        tabControlSTDLegalEntity.TabPages.Remove(tabPageDocument);
      }
    }
    /// <summary>
    /// The save dialog is shared with the Excel and Word exports, so each handler sets again every
    /// dialog setting it depends on, including FileName.
    /// </summary>
    private void toolStripButtonXMLExport_Click(object sender, EventArgs e) {
      saveFileDialogMain.AddExtension = true;
      saveFileDialogMain.DefaultExt = "xml";
      saveFileDialogMain.Filter = Resource.CAPTION_XML_FILES + " (*.xml)|*.xml";
      saveFileDialogMain.CreatePrompt = false;
      saveFileDialogMain.OverwritePrompt = true;
      saveFileDialogMain.CheckPathExists = true;
      // The default file name is TypeName_DocumentID.xml, for example "STDLegalEntity_42.xml" for
      // ID 42.
      saveFileDialogMain.FileName = Document.TypeName + "_" + Document.DocumentID.ToString() + ".xml";

      if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
        try {
          // All sections are loaded before serializing.
          document_typed.LoadAll();
          Document.SaveXML(saveFileDialogMain.FileName);
        }
        catch (Exception ex) {
          // Any failure while loading or writing is shown as the exception message, and the
          // handler then returns normally.
          MessageBox.Show(ex.Message);
        }
      }
    }
    private void toolStripButtonExportExcel_Click(object sender, EventArgs e) {
      saveFileDialogMain.AddExtension = true;
      saveFileDialogMain.DefaultExt = "xls";
      saveFileDialogMain.Filter = Resource.CAPTION_EXCEL_FILES + " (*.xls)|*.xls";
      saveFileDialogMain.CreatePrompt = false;
      saveFileDialogMain.OverwritePrompt = true;
      saveFileDialogMain.CheckPathExists = true;
      // An empty FileName means the dialog suggests no name. The extension comes from DefaultExt
      // because AddExtension is true.
      saveFileDialogMain.FileName = "";

      if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
        try {
          // Report owns a ReportViewer. The export renders its LocalReport directly and never
          // shows the viewer.
          Report report = new Report();
          List<Document> docs = new List<Document>();
          document_typed.LoadAll();
          // The data source list holds exactly one document, this one, with all its sections
          // loaded.
          docs.Add(document_typed);
          // The resource name and the data set name must match the embedded report definition. The
          // Word and Report handlers use the same pair.
          report.Init(document_typed, @"FD.GUI.Win.Objects.STDLegalEntity.Report.STDLegalEntityReport_DRAFT.rdlc", "DSSTDLegalEntity", docs);
          // Render returns the whole file as a byte array. The file is written in full before it
          // is opened.
          MemoryStream fileContents = new MemoryStream(report.ReportViewer.LocalReport.Render("Excel"));
          // File.Create replaces an existing file. The dialog's OverwritePrompt has already asked
          // the user before it does.
          FileStream file = File.Create(saveFileDialogMain.FileName);
          fileContents.WriteTo(file);
          // The file is closed before the process starts, so the opening application finds the
          // file complete and released.
          file.Close();
          fileContents.Close();
          Process proc = new Process();
          proc.StartInfo.FileName = saveFileDialogMain.FileName;
          // With shell execute the file opens in the application registered for its extension. A
          // failure to open it is ignored here, since the file is already saved.
          proc.StartInfo.UseShellExecute = true;

          try {
            proc.Start();
          }
          catch { }
        }
        catch (Exception ex) {
          MessageBox.Show(ex.Message);
        }
      }
    }
    private void toolStripButtonExportWord_Click(object sender, EventArgs e) {
      saveFileDialogMain.AddExtension = true;
      saveFileDialogMain.DefaultExt = "doc";
      saveFileDialogMain.Filter = Resource.CAPTION_WORD_FILES + " (*.doc)|*.doc";
      saveFileDialogMain.CreatePrompt = false;
      saveFileDialogMain.OverwritePrompt = true;
      saveFileDialogMain.CheckPathExists = true;
      // As in the Excel export, no name is suggested. The extension .doc is added by the dialog.
      saveFileDialogMain.FileName = "";

      if (saveFileDialogMain.ShowDialog() == DialogResult.OK) {
        try {
          Report report = new Report();
          List<Document> docs = new List<Document>();
          document_typed.LoadAll();
          docs.Add(document_typed);
          report.Init(document_typed, @"FD.GUI.Win.Objects.STDLegalEntity.Report.STDLegalEntityReport_DRAFT.rdlc", "DSSTDLegalEntity", docs);
          MemoryStream fileContents = new MemoryStream(report.ReportViewer.LocalReport.Render("Word"));
          FileStream file = File.Create(saveFileDialogMain.FileName);
          fileContents.WriteTo(file);
          file.Close();
          fileContents.Close();
          Process proc = new Process();
          proc.StartInfo.FileName = saveFileDialogMain.FileName;
          proc.StartInfo.UseShellExecute = true;
          // Here a failure to open the file reaches the outer catch and is shown as a message,
          // although the file has already been written.
          proc.Start();
        }
        catch (Exception ex) {
          MessageBox.Show(ex.Message);
        }
      }
    }

    /// <summary>
    /// Shows the same report definition and data-set name as the exports, as a modal dialog. This
    /// handler has no exception handling of its own.
    /// </summary>
    private void toolStripButtonReport_Click(object sender, EventArgs e) {
      Report report = new Report();
      List<Document> docs = new List<Document>();
      document_typed.LoadAll();
      docs.Add(document_typed);
      report.Init(document_typed, @"FD.GUI.Win.Objects.STDLegalEntity.Report.STDLegalEntityReport_DRAFT.rdlc", "DSSTDLegalEntity", docs);
      report.ShowDialog();
    }

    private void toolStripButtonSecure_Click(object sender, EventArgs e) {
      // Without an ACL on the document the button does nothing.
      if (document_.Permissions.ACL) {
        // The provider receives the owning form as its parent window and the document's type name.
        FormDesignerProvider provider = new FormDesignerProvider(document_, FindForm(), document_.TypeName);
        provider.Run();
      }
    }
    /// <summary>
    /// Создает объект управления для указанного куска БП (секции)
    /// </summary>
    /// <param name="name">Name - имя куска БП</param>
    /// <returns></returns>
    public override IRowControl GetPieceRowControl(string name) {
      IRowControl result = null;

      // The case labels are the section names registered in Init. Any other name falls back to the
      // base control.
      switch (name) {
        case "STDLegalEntityMain": result = new STDLegalEntityMainRowControl_DRAFT(); break;
        case "STDEntityLeaderShip": result = new STDEntityLeaderShipRowControl_DRAFT(); break;
        case "STDLegalEntityOfficialAddress": result = new STDLegalEntityOfficialAddressRowControl_DRAFT(); break;
        case "STDLegalEntityAddress": result = new STDLegalEntityAddressRowControl_DRAFT(); break;
      }
      if (result == null) {
        result = base.GetPieceRowControl(name);
      }

      // A section that can switch language relocalizes the whole tab, as the designer sections do.
      if (result is IControlLocalizator) {
        (result as IControlLocalizator).OnLanguageChanged += result_OnLanguageChanged;
      }

      // Each call creates a new control, so each call also adds exactly one language subscription,
      // on that new control.
      return result;

    }

    /// <summary>
    /// Works the same as control_OnLanguageChanged, but for row controls created by
    /// GetPieceRowControl.
    /// </summary>
    private void result_OnLanguageChanged(object sender, LanguageChangedArgument e) {
      this.Localize(e.LocalizeParameters);
      (this as IControlLocalizator).Rise_OnLanguageChanged(this, e);
    }

    /// <summary>
    /// Must run before any subscribe call, because every subscribe and unsubscribe override below
    /// forwards straight to event_processor.
    /// </summary>
    protected void initEventProcessor() {
      event_processor.Init(manager_, guiManager_, this);
    }
    /// <summary>
    /// All the subscribe and unsubscribe overrides only forward to event_processor, so the rules
    /// for wiring events live there.
    /// </summary>
    public override void SubScribe_Document(IDocumentControl documentControl, IDocument document) {
      event_processor.SubScribe_Document(documentControl, document);
    }
    public override void UnSubScribe_Document(IDocumentControl documentControl, IDocument document) {
      event_processor.UnSubScribe_Document(documentControl, document);
    }
    public override void SubScribe_Field(IRow row, IFieldControl fieldControl, BLL.Document.IField field) {
      event_processor.SubScribe_Field(row, fieldControl, field);
    }
    public override void SubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
      event_processor.SubScribe_RowCollectionControl(rowCollection, rowControl);
    }
    public override void SubScribe_RowControl(IRow row, IRowControl rowControl) {
      event_processor.SubScribe_RowControl(row, rowControl);
    }
    public override void UnSubScribe_Field(IRow row, IFieldControl fieldControl, BLL.Document.IField field) {
      event_processor.UnSubScribe_Field(row, fieldControl, field);
    }
    public override void UnSubScribe_RowCollectionControl(IRowCollection rowCollection, IRowCollectionControl rowControl) {
      event_processor.UnSubScribe_RowCollectionControl(rowCollection, rowControl);
    }
    public override void UnSubScribe_RowControl(IRow row, IRowControl rowControl) {
      event_processor.UnSubScribe_RowControl(row, rowControl);
    }
    #endregion Процедуры


    #region Локализация

    protected override void doLocalize(LocalizeParameters localizeParameters_) {
      // Only interface localization is handled. With LocalizeInterface false, nothing on the tab
      // changes.
      if (localizeParameters_.LocalizeInterface) {
        // Clearing the cache means no type caption in the old language is kept after the language
        // changes.
        typeNameCaption_.Clear();
        // Resources are read from the STDLegalEntityObjectControlTab type, so this tab shares its
        // captions with that control.
        ComponentResourceManager resources = new ComponentResourceManager(typeof(STDLegalEntityObjectControlTab));
        // The status panel reads its captions from this same resource manager, so the manager is
        // assigned before the panel localizes.
        documentStatusControlSTDLegalEntity.StatusControlResource = resources;
        ((IControlLocalizable)documentStatusControlSTDLegalEntity).Localize(localizeParameters_);
        resources.ApplyResources(tabPageSTDLegalEntityMain, "tabPageSTDLegalEntityMain");
        // With Recursive set, each section receives the same parameters. Without it, only this
        // tab's own captions change.
        if (localizeParameters_.Recursive) {
          if (control_STDLegalEntityMain != null) {
            control_STDLegalEntityMain.Localize(localizeParameters_);
          }
        }
        resources.ApplyResources(tabPageSTDEntityLeaderShip, "tabPageSTDEntityLeaderShip");
        if (localizeParameters_.Recursive) {
          if (control_STDEntityLeaderShip != null) {
            control_STDEntityLeaderShip.Localize(localizeParameters_);
          }
        }
        resources.ApplyResources(tabPageSTDLegalEntityOfficialAddress, "tabPageSTDLegalEntityOfficialAddress");
        if (localizeParameters_.Recursive) {
          if (control_STDLegalEntityOfficialAddress != null) {
            control_STDLegalEntityOfficialAddress.Localize(localizeParameters_);
          }
        }
        resources.ApplyResources(tabPageSTDLegalEntityAddress, "tabPageSTDLegalEntityAddress");
        if (localizeParameters_.Recursive) {
          if (control_STDLegalEntityAddress != null) {
            control_STDLegalEntityAddress.Localize(localizeParameters_);
          }
        }
        // ApplyResources sets only the properties that have a resource entry. Any toolbar property
        // without an entry keeps the caption set by the designer.
        resources.ApplyResources(toolStrip1, "toolStrip1");
        resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
        resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
        resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");
        resources.ApplyResources(toolStripButtonClose, "toolStripButtonClose");
        resources.ApplyResources(toolStripButtonProperty, "toolStripButtonProperty");
        resources.ApplyResources(toolStripButtonSecure, "toolStripButtonSecure");
        resources.ApplyResources(toolStripButtonDelete, "toolStripButtonDelete");
        resources.ApplyResources(toolStripButtonXMLExport, "toolStripButtonXMLExport");
        resources.ApplyResources(toolStripButtonExportExcel, "toolStripButtonExportExcel");
        resources.ApplyResources(toolStripButtonExportWord, "toolStripButtonExportWord");
        resources.ApplyResources(toolStripButtonReport, "toolStripButtonReport");
        // tabPageDocument is localized even while it is not in the tab control, so it appears
        // already translated when the properties button inserts it.
        resources.ApplyResources(tabPageDocument, "tabPageDocument");
        // "$this.Text" is a format string whose {0} is the document summary. For example, "Entity
        // {0}" with summary "X" gives "Entity X". With no text the summary alone is used. Errors
        // here never stop localization.
        try {
          Form owner = FindForm();
          if (owner != null) {
            string text = resources.GetString("$this.Text");
            if (!String.IsNullOrWhiteSpace(text))
              owner.Text = string.Format(text, Document.Summary);
            else
              owner.Text = Document.Summary;
          }
        }
        catch { }
      }
    }
    #endregion Локализация

    /// <summary>
    ///  кэширование заголовков колонок
    /// </summary>
    /// <param name="ViewName"></param>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetViewColumns(string ViewName) {
      // StringDictionary keys are case-insensitive and Add throws on a duplicate, so a view column
      // must not repeat a common column name.
      StringDictionary d = new StringDictionary();

      // These six common columns come first for every view name.
      d.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
      d.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
      d.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
      d.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
      d.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
      d.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));


      // An unknown view name gets only the common columns.
      switch (ViewName) {
        // Only viewSTDLegalEntityMain adds columns: eight of the twelve main fields, without the
        // address, official address, chief and account fields. That gives 6 + 8 = 14 entries. A
        // missing resource key gives a null caption, which StringDictionary stores as it is.
        case "viewSTDLegalEntityMain":
          d.Add("EntityOKPO", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKPO"));
          d.Add("EntityINN", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityINN"));
          d.Add("EntityDivision", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityDivision"));
          d.Add("EntityKPP", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityKPP"));
          d.Add("EntityFullName", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityFullName"));
          d.Add("EntityOKATO", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKATO"));
          d.Add("EntityShortName", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityShortName"));
          d.Add("EntityOKOGU", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKOGU"));
          break;
      }

      return d;
    }

    /// <summary>
    /// Заголовки колонок по умолчанию для секции
    /// </summary>
    /// <param name="PartName"></param>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetDefaultColumns(string PartName) {
      // Starts with eleven common columns, the six from GetViewColumns plus the document ID,
      // status ID, row ID and the two type names.
      StringDictionary d = new StringDictionary();

      d.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
      d.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
      d.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
      d.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
      d.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
      d.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
      d.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
      d.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
      d.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
      d.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
      d.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

      // An unknown section name gets only the common columns.
      switch (PartName) {
        // This map is keyed by section name, while GetViewColumns is keyed by view name. The main
        // section reuses that view's caption keys, giving 11 + 8 = 19 entries.
        case "STDLegalEntityMain":
          d.Add("EntityOKPO", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKPO"));
          d.Add("EntityINN", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityINN"));
          d.Add("EntityDivision", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityDivision"));
          d.Add("EntityKPP", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityKPP"));
          d.Add("EntityFullName", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityFullName"));
          d.Add("EntityOKATO", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKATO"));
          d.Add("EntityShortName", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityShortName"));
          d.Add("EntityOKOGU", resources_local.GetString("viewSTDLegalEntityMain.ViewColumnCaption.EntityOKOGU"));
          break;
        // Leadership adds all eleven of its fields, giving 11 + 11 = 22 entries.
        case "STDEntityLeaderShip":
          d.Add("Sequence", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.Sequence"));
          d.Add("PositionName", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.PositionName"));
          d.Add("FullName", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.FullName"));
          d.Add("ShortName", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.ShortName"));
          d.Add("IsActual", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.IsActual"));
          d.Add("IsDefault", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.IsDefault"));
          d.Add("ChiefLegal", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.ChiefLegal"));
          d.Add("IsChief", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.IsChief"));
          d.Add("IsAccount", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.IsAccount"));
          d.Add("DateStart", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.DateStart"));
          d.Add("DateEnd", resources_local.GetString("STDEntityLeaderShip_DefView.ViewColumnCaption.DateEnd"));
          break;
        // The official address adds three columns, giving 14 entries.
        case "STDLegalEntityOfficialAddress":
          d.Add("Sequence", resources_local.GetString("STDLegalEntityOfficialAddress_DefView.ViewColumnCaption.Sequence"));
          d.Add("IsDefault", resources_local.GetString("STDLegalEntityOfficialAddress_DefView.ViewColumnCaption.IsDefault"));
          d.Add("OfficialAddress", resources_local.GetString("STDLegalEntityOfficialAddress_DefView.ViewColumnCaption.OfficialAddress"));
          break;
        // The address adds four columns, giving 15 entries.
        case "STDLegalEntityAddress":
          d.Add("Sequence", resources_local.GetString("STDLegalEntityAddress_DefView.ViewColumnCaption.Sequence"));
          d.Add("IsDefault", resources_local.GetString("STDLegalEntityAddress_DefView.ViewColumnCaption.IsDefault"));
          d.Add("Name", resources_local.GetString("STDLegalEntityAddress_DefView.ViewColumnCaption.Name"));
          d.Add("Address", resources_local.GetString("STDLegalEntityAddress_DefView.ViewColumnCaption.Address"));
          break;
      }

      return d;
    }

    /// <summary>
    /// Заголовки колонок представления документа
    /// </summary>
    /// <returns></returns>
    StringDictionary IViewsInfo.GetDocumentViewColumns() {
      // Uses the same eleven common columns plus the eight main-section columns, 19 in all. The
      // main columns take their captions from DOCUMENTVIEW-prefixed keys, so document lists can
      // use their own wording.
      StringDictionary d = new StringDictionary();

      d.Add("DocumentID", resources_local.GetString("ROWVIEW.DOCUMENT_ID"));
      d.Add("Document_TypeName", resources_local.GetString("ROWVIEW.DOCUMENT_TYPENAME"));
      d.Add("Document_Name", resources_local.GetString("ROWVIEW.DOCUMENT_NAME"));
      d.Add("Document_Description", resources_local.GetString("ROWVIEW.DOCUMENT_DESCRIPTION"));
      d.Add("Document_StatusName", resources_local.GetString("ROWVIEW.DOCUMENT_STATUS_NAME"));
      d.Add("Document_StatusID", resources_local.GetString("ROWVIEW.DOCUMENT_STATUSID"));
      d.Add("RowID", resources_local.GetString("ROWVIEW.ROW_ID_PRIMARY"));
      d.Add("Row_TypeName", resources_local.GetString("ROWVIEW.ROW_TYPENAME_PRIMARY"));
      d.Add("Row_Description", resources_local.GetString("ROWVIEW.ROW_BRIEF_PRIMARY"));
      d.Add("Created", resources_local.GetString("ROWVIEW.ROW_CREATED"));
      d.Add("Changed", resources_local.GetString("ROWVIEW.ROW_CHANGED"));

      d.Add("EntityOKPO", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityOKPO"));
      d.Add("EntityINN", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityINN"));
      d.Add("EntityDivision", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityDivision"));
      d.Add("EntityKPP", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityKPP"));
      d.Add("EntityFullName", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityFullName"));
      d.Add("EntityOKATO", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityOKATO"));
      d.Add("EntityShortName", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityShortName"));
      d.Add("EntityOKOGU", resources_local.GetString("DOCUMENTVIEW.viewSTDLegalEntityMain.ViewColumnCaption.EntityOKOGU"));
      return d;
    }

    /// <summary>
    /// Click по вкладкам для включениея доступности кнопок
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tabControlSTDLegalEntity_Click(object sender, EventArgs e) {

      // Enter fires only when focus enters a page. Clicking the selected tab calls its Enter
      // handler again to reset the section buttons.
      if (tabControlSTDLegalEntity.SelectedTab.Equals(tabPageSTDLegalEntityMain)) {
        tabPageSTDLegalEntityMain_Enter(sender, e);
      }

      // The checks are separate ifs, but SelectedTab matches at most one page, so at most one
      // handler runs. With the properties page selected, none of them runs.
      if (tabControlSTDLegalEntity.SelectedTab.Equals(tabPageSTDEntityLeaderShip)) {
        tabPageSTDEntityLeaderShip_Enter(sender, e);
      }

      if (tabControlSTDLegalEntity.SelectedTab.Equals(tabPageSTDLegalEntityOfficialAddress)) {
        tabPageSTDLegalEntityOfficialAddress_Enter(sender, e);
      }

      if (tabControlSTDLegalEntity.SelectedTab.Equals(tabPageSTDLegalEntityAddress)) {
        tabPageSTDLegalEntityAddress_Enter(sender, e);
      }
    }

    #region Component Designer generated code

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposing the container is optional; base.Dispose still runs and disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the toolbar with its 11 fixed items in the order Close, separator, Property, Secure,
    /// Delete, separator, XML, Excel, Word, separator, Report; toolStripItemsCount depends on this
    /// count. Only the four section pages are added to the tab control; tabPageDocument is created
    /// here but placed by the Property button. The section controls are constructed with
    /// this.GUIObjectManager, which the constructor has set by then.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityObjectControlTab_DRAFT));
      this.panelTop = new System.Windows.Forms.Panel();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonProperty = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonXMLExport = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonExportExcel = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonExportWord = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSecure = new System.Windows.Forms.ToolStripButton();
      this.documentStatusControlSTDLegalEntity = new DocumentStatusControl();
      this.panelSTDLegalEntity = new System.Windows.Forms.Panel();
      this.tabControlSTDLegalEntity = new System.Windows.Forms.TabControl();
      this.tabPageDocument = new System.Windows.Forms.TabPage();
      this.documentControlMain = new DocumentControl();
      this.tabPageSTDLegalEntityMain = new System.Windows.Forms.TabPage();
      this.control_STDLegalEntityMain = new STDLegalEntityMainControlTab_DRAFT(this.GUIObjectManager, this);
      this.tabPageSTDEntityLeaderShip = new System.Windows.Forms.TabPage();
      this.control_STDEntityLeaderShip = new STDEntityLeaderShipControlTab_DRAFT(this.GUIObjectManager, this);
      this.tabPageSTDLegalEntityOfficialAddress = new System.Windows.Forms.TabPage();
      this.control_STDLegalEntityOfficialAddress = new STDLegalEntityOfficialAddressControlTab_DRAFT(this.GUIObjectManager, this);
      this.tabPageSTDLegalEntityAddress = new System.Windows.Forms.TabPage();
      this.control_STDLegalEntityAddress = new STDLegalEntityAddressControlTab_DRAFT(this.GUIObjectManager, this);
      this.panelBottom = new System.Windows.Forms.Panel();
      this.saveFileDialogMain = new System.Windows.Forms.SaveFileDialog();
      this.openFileDialogMain = new System.Windows.Forms.OpenFileDialog();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
      this.panelTop.SuspendLayout();
      this.toolStrip1.SuspendLayout();
      this.panelSTDLegalEntity.SuspendLayout();
      this.tabControlSTDLegalEntity.SuspendLayout();
      this.tabPageDocument.SuspendLayout();
      this.tabPageSTDLegalEntityMain.SuspendLayout();
      this.tabPageSTDEntityLeaderShip.SuspendLayout();
      this.tabPageSTDLegalEntityOfficialAddress.SuspendLayout();
      this.tabPageSTDLegalEntityAddress.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.Controls.Add(this.toolStrip1);
      this.panelTop.Controls.Add(this.documentStatusControlSTDLegalEntity);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(0, 0);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(771, 42);
      this.panelTop.TabIndex = 0;
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonClose,
            this.toolStripSeparator3,
            this.toolStripButtonProperty,
            this.toolStripButtonSecure,
            this.toolStripButtonDelete,
            this.toolStripSeparator1,
            this.toolStripButtonXMLExport,
            this.toolStripButtonExportExcel,
            this.toolStripButtonExportWord,
            this.toolStripSeparator2,
            this.toolStripButtonReport});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStrip1.Size = new System.Drawing.Size(452, 39);
      this.toolStrip1.TabIndex = 3;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripButtonClose
      // 
      this.toolStripButtonClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonClose.Image = BELLERIA.Common.IconExManager.Close_Image;
      this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonClose.Name = "toolStripButtonClose";
      this.toolStripButtonClose.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonClose.Text = Resource.BUTTON_CLOSE;
      this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
      // 
      // toolStripButtonProperty
      // 
      this.toolStripButtonProperty.CheckOnClick = true;
      this.toolStripButtonProperty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonProperty.Image = BELLERIA.Common.IconExManager.Settings_Image;
      this.toolStripButtonProperty.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonProperty.Name = "toolStripButtonProperty";
      this.toolStripButtonProperty.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonProperty.Text = Resource.BUTTON_PROPERTIES;
      this.toolStripButtonProperty.Click += new System.EventHandler(this.toolStripButtonProperty_Click);
      // 
      // toolStripButtonSecure
      // 
      this.toolStripButtonSecure.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSecure.Image = BELLERIA.Common.IconExManager.Keys_Image;
      this.toolStripButtonSecure.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonSecure.Name = "toolStripButtonSecure";
      this.toolStripButtonSecure.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonSecure.Text = Resource.BUTTON_RIGHTS;
      this.toolStripButtonSecure.Click += new System.EventHandler(this.toolStripButtonSecure_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
      // 
      // toolStripButtonXMLExport
      // 
      this.toolStripButtonXMLExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonXMLExport.Image = BELLERIA.Common.IconExManager.Xml_Image;
      this.toolStripButtonXMLExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonXMLExport.Name = "toolStripButtonXMLExport";
      this.toolStripButtonXMLExport.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonXMLExport.Text = Resource.BUTTON_XML;
      this.toolStripButtonXMLExport.Click += new System.EventHandler(this.toolStripButtonXMLExport_Click);
      // 
      // toolStripButtonExportExcel
      // 
      this.toolStripButtonExportExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonExportExcel.Image = BELLERIA.Common.IconExManager.ReportExcel_Image;
      this.toolStripButtonExportExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonExportExcel.Name = "toolStripButtonExportExcel";
      this.toolStripButtonExportExcel.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonExportExcel.Text = Resource.BUTTON_EXCEL;
      this.toolStripButtonExportExcel.Click += new System.EventHandler(this.toolStripButtonExportExcel_Click);
      this.toolStripButtonExportExcel.Visible = true;
      // 
      // toolStripButtonExportWord
      // 
      this.toolStripButtonExportWord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonExportWord.Image = BELLERIA.Common.IconExManager.ReportWord_Image;
      this.toolStripButtonExportWord.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonExportWord.Name = "toolStripButtonExportWord";
      this.toolStripButtonExportWord.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonExportWord.Text = Resource.BUTTON_WORD;
      this.toolStripButtonExportWord.Click += new System.EventHandler(this.toolStripButtonExportWord_Click);
      this.toolStripButtonExportWord.Visible = true;
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
      this.toolStripSeparator2.Visible = true;
      // 
      // toolStripButtonReport
      // 
      this.toolStripButtonReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonReport.Image = BELLERIA.Common.IconExManager.Report_Image;
      this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonReport.Name = "toolStripButtonReport";
      this.toolStripButtonReport.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonReport.Text = Resource.BUTTON_REPORT;
      this.toolStripButtonReport.Click += new System.EventHandler(this.toolStripButtonReport_Click);
      this.toolStripButtonReport.Visible = true;
      // 
      // documentStatusControlSTDLegalEntity
      // 
      this.documentStatusControlSTDLegalEntity.Dock = System.Windows.Forms.DockStyle.Right;
      this.documentStatusControlSTDLegalEntity.Location = new System.Drawing.Point(452, 0);
      this.documentStatusControlSTDLegalEntity.Name = "documentStatusControlSTDLegalEntity";
      this.documentStatusControlSTDLegalEntity.Size = new System.Drawing.Size(319, 30);
      this.documentStatusControlSTDLegalEntity.TabIndex = 0;
      // 
      // panelSTDLegalEntity
      // 
      this.panelSTDLegalEntity.Controls.Add(this.tabControlSTDLegalEntity);
      this.panelSTDLegalEntity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSTDLegalEntity.Location = new System.Drawing.Point(0, 42);
      this.panelSTDLegalEntity.Name = "panelSTDLegalEntity";
      this.panelSTDLegalEntity.Size = new System.Drawing.Size(771, 305);
      this.panelSTDLegalEntity.TabIndex = 2;
      // 
      // tabControlSTDLegalEntity
      // 
      this.tabControlSTDLegalEntity.Controls.Add(this.tabPageSTDLegalEntityMain);
      this.tabControlSTDLegalEntity.Controls.Add(this.tabPageSTDEntityLeaderShip);
      this.tabControlSTDLegalEntity.Controls.Add(this.tabPageSTDLegalEntityOfficialAddress);
      this.tabControlSTDLegalEntity.Controls.Add(this.tabPageSTDLegalEntityAddress);
      this.tabControlSTDLegalEntity.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlSTDLegalEntity.Location = new System.Drawing.Point(0, 0);
      this.tabControlSTDLegalEntity.Name = "tabControlSTDLegalEntity";
      this.tabControlSTDLegalEntity.SelectedIndex = 0;
      this.tabControlSTDLegalEntity.Size = new System.Drawing.Size(771, 305);
      this.tabControlSTDLegalEntity.TabIndex = 0;
      this.tabControlSTDLegalEntity.Click += new System.EventHandler(this.tabControlSTDLegalEntity_Click);
      // 
      // tabPageDocument
      // 
      this.tabPageDocument.Controls.Add(this.documentControlMain);
      this.tabPageDocument.Location = new System.Drawing.Point(4, 22);
      this.tabPageDocument.Name = "tabPageDocument";
      this.tabPageDocument.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageDocument.Size = new System.Drawing.Size(763, 291);
      this.tabPageDocument.TabIndex = 1;
      this.tabPageDocument.Text = Resource.DOCUMENT_CAPTION;
      this.tabPageDocument.UseVisualStyleBackColor = true;
      // 
      // documentControlMain
      // 
      this.documentControlMain.AllowCloseButton = false;
      this.documentControlMain.AllowOpenButton = false;
      this.documentControlMain.AllowSaveButton = true;
      this.documentControlMain.AllowSaveXMLButton = false;
      this.documentControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.documentControlMain.Document = null;
      this.documentControlMain.Location = new System.Drawing.Point(3, 3);
      this.documentControlMain.MinimumSize = new System.Drawing.Size(535, 187);
      this.documentControlMain.Name = "documentControlMain";
      this.documentControlMain.ShowButtonsArea = true;
      this.documentControlMain.ShowStatus = false;
      this.documentControlMain.Size = new System.Drawing.Size(757, 285);
      this.documentControlMain.TabIndex = 0;
      this.documentControlMain.OnSave += new System.ComponentModel.CancelEventHandler(this.documentControlMain_OnSave);
      // 
      // tabPageSTDLegalEntityMain
      // 
      this.tabPageSTDLegalEntityMain.Controls.Add(this.control_STDLegalEntityMain);
      this.tabPageSTDLegalEntityMain.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDLegalEntityMain.Name = "tabPageSTDLegalEntityMain";
      this.tabPageSTDLegalEntityMain.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDLegalEntityMain.Size = new System.Drawing.Size(763, 284);
      this.tabPageSTDLegalEntityMain.TabIndex = 0;
      this.tabPageSTDLegalEntityMain.Text = "Основные данные";
      this.tabPageSTDLegalEntityMain.UseVisualStyleBackColor = true;
      this.tabPageSTDLegalEntityMain.Enter += new System.EventHandler(this.tabPageSTDLegalEntityMain_Enter);
      // 
      // control_STDLegalEntityMain
      // 
      this.control_STDLegalEntityMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.control_STDLegalEntityMain.Location = new System.Drawing.Point(3, 3);
      this.control_STDLegalEntityMain.Name = "control_STDLegalEntityMain";
      this.control_STDLegalEntityMain.Size = new System.Drawing.Size(757, 278);
      this.control_STDLegalEntityMain.TabIndex = 0;
      // 
      // tabPageSTDEntityLeaderShip
      // 
      this.tabPageSTDEntityLeaderShip.Controls.Add(this.control_STDEntityLeaderShip);
      this.tabPageSTDEntityLeaderShip.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDEntityLeaderShip.Name = "tabPageSTDEntityLeaderShip";
      this.tabPageSTDEntityLeaderShip.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDEntityLeaderShip.Size = new System.Drawing.Size(763, 284);
      this.tabPageSTDEntityLeaderShip.TabIndex = 0;
      this.tabPageSTDEntityLeaderShip.Text = "Руководство ";
      this.tabPageSTDEntityLeaderShip.UseVisualStyleBackColor = true;
      this.tabPageSTDEntityLeaderShip.Enter += new System.EventHandler(this.tabPageSTDEntityLeaderShip_Enter);
      // 
      // control_STDEntityLeaderShip
      // 
      this.control_STDEntityLeaderShip.Dock = System.Windows.Forms.DockStyle.Fill;
      this.control_STDEntityLeaderShip.Location = new System.Drawing.Point(3, 3);
      this.control_STDEntityLeaderShip.Name = "control_STDEntityLeaderShip";
      this.control_STDEntityLeaderShip.Size = new System.Drawing.Size(757, 278);
      this.control_STDEntityLeaderShip.TabIndex = 0;
      // 
      // tabPageSTDLegalEntityOfficialAddress
      // 
      this.tabPageSTDLegalEntityOfficialAddress.Controls.Add(this.control_STDLegalEntityOfficialAddress);
      this.tabPageSTDLegalEntityOfficialAddress.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDLegalEntityOfficialAddress.Name = "tabPageSTDLegalEntityOfficialAddress";
      this.tabPageSTDLegalEntityOfficialAddress.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDLegalEntityOfficialAddress.Size = new System.Drawing.Size(763, 284);
      this.tabPageSTDLegalEntityOfficialAddress.TabIndex = 0;
      this.tabPageSTDLegalEntityOfficialAddress.Text = "Юридический адрес";
      this.tabPageSTDLegalEntityOfficialAddress.UseVisualStyleBackColor = true;
      this.tabPageSTDLegalEntityOfficialAddress.Enter += new System.EventHandler(this.tabPageSTDLegalEntityOfficialAddress_Enter);
      // 
      // control_STDLegalEntityOfficialAddress
      // 
      this.control_STDLegalEntityOfficialAddress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.control_STDLegalEntityOfficialAddress.Location = new System.Drawing.Point(3, 3);
      this.control_STDLegalEntityOfficialAddress.Name = "control_STDLegalEntityOfficialAddress";
      this.control_STDLegalEntityOfficialAddress.Size = new System.Drawing.Size(757, 278);
      this.control_STDLegalEntityOfficialAddress.TabIndex = 0;
      // 
      // tabPageSTDLegalEntityAddress
      // 
      this.tabPageSTDLegalEntityAddress.Controls.Add(this.control_STDLegalEntityAddress);
      this.tabPageSTDLegalEntityAddress.Location = new System.Drawing.Point(4, 22);
      this.tabPageSTDLegalEntityAddress.Name = "tabPageSTDLegalEntityAddress";
      this.tabPageSTDLegalEntityAddress.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageSTDLegalEntityAddress.Size = new System.Drawing.Size(763, 284);
      this.tabPageSTDLegalEntityAddress.TabIndex = 0;
      this.tabPageSTDLegalEntityAddress.Text = "Адрес";
      this.tabPageSTDLegalEntityAddress.UseVisualStyleBackColor = true;
      this.tabPageSTDLegalEntityAddress.Enter += new System.EventHandler(this.tabPageSTDLegalEntityAddress_Enter);
      // 
      // control_STDLegalEntityAddress
      // 
      this.control_STDLegalEntityAddress.Dock = System.Windows.Forms.DockStyle.Fill;
      this.control_STDLegalEntityAddress.Location = new System.Drawing.Point(3, 3);
      this.control_STDLegalEntityAddress.Name = "control_STDLegalEntityAddress";
      this.control_STDLegalEntityAddress.Size = new System.Drawing.Size(757, 278);
      this.control_STDLegalEntityAddress.TabIndex = 0;
      // 
      // panelBottom
      // 
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom.Location = new System.Drawing.Point(0, 347);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(771, 36);
      this.panelBottom.TabIndex = 1;
      this.panelBottom.Visible = false;
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
      // 
      // toolStripButtonDelete
      // 
      this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonDelete.Image = BELLERIA.Common.IconExManager.Delete_Image;
      this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDelete.Name = "toolStripButtonDelete";
      this.toolStripButtonDelete.Size = new System.Drawing.Size(36, 36);
      this.toolStripButtonDelete.Text = Resource.BUTTON_DELETE;
      this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripButtonDelete_Click);
      // 
      // STDLegalEntityObjectControlTab_DRAFT
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelSTDLegalEntity);
      this.Controls.Add(this.panelBottom);
      this.Controls.Add(this.panelTop);
      this.Name = "STDLegalEntityObjectControlTab_DRAFT";
      this.Size = new System.Drawing.Size(771, 383);
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panelSTDLegalEntity.ResumeLayout(false);
      this.tabControlSTDLegalEntity.ResumeLayout(false);
      this.tabPageDocument.ResumeLayout(false);
      this.tabPageSTDLegalEntityMain.ResumeLayout(false);
      this.tabPageSTDEntityLeaderShip.ResumeLayout(false);
      this.tabPageSTDLegalEntityOfficialAddress.ResumeLayout(false);
      this.tabPageSTDLegalEntityAddress.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panelTop;
    /// <summary>
    /// The status panel. AlignButtons disables it when the workplace denies status changes.
    /// </summary>
    private DocumentStatusControl documentStatusControlSTDLegalEntity;
    private System.Windows.Forms.Panel panelSTDLegalEntity;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.TabControl tabControlSTDLegalEntity;
    private System.Windows.Forms.TabPage tabPageSTDLegalEntityMain;
    private STDLegalEntityMainControlTab_DRAFT control_STDLegalEntityMain;
    private System.Windows.Forms.TabPage tabPageSTDEntityLeaderShip;
    private STDEntityLeaderShipControlTab_DRAFT control_STDEntityLeaderShip;
    private System.Windows.Forms.TabPage tabPageSTDLegalEntityOfficialAddress;
    private STDLegalEntityOfficialAddressControlTab_DRAFT control_STDLegalEntityOfficialAddress;
    private System.Windows.Forms.TabPage tabPageSTDLegalEntityAddress;
    private STDLegalEntityAddressControlTab_DRAFT control_STDLegalEntityAddress;
    /// <summary>
    /// Created by the designer but not placed in the tab control. toolStripButtonProperty_Click
    /// inserts it and removes it again.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageDocument;
    private DocumentControl documentControlMain;
    /// <summary>
    /// The first 11 items are fixed. SetRow and SetRowCollection append action buttons after them,
    /// and clearToolTip trims the toolbar back to 11.
    /// </summary>
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonClose;
    private System.Windows.Forms.ToolStripButton toolStripButtonProperty;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButtonXMLExport;
    private System.Windows.Forms.ToolStripButton toolStripButtonExportExcel;
    private System.Windows.Forms.ToolStripButton toolStripButtonExportWord;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonReport;
    /// <summary>
    /// Shared by the XML, Excel and Word exports, each of which sets its own filter, extension and
    /// file name before showing it.
    /// </summary>
    private System.Windows.Forms.SaveFileDialog saveFileDialogMain;
    private System.Windows.Forms.OpenFileDialog openFileDialogMain;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
    private System.Windows.Forms.ToolStripButton toolStripButtonSecure;

    #endregion
  }//Klass

}//nms
