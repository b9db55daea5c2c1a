/*
 * A WinForms user control that edits one row of a document. It keeps the row it was given as the
 * original, edits a working copy of it, tracks unsaved changes so the save buttons can be enabled,
 * and on save copies the working copy back into the original and saves that. Subclasses supply the
 * field controls and the main panel through virtual hooks. Init must run before anything else. It
 * subscribes to the original row's save and field-change events, registers the copy with the
 * document control, fills the language list and applies any saved layout. ChangeRow and the
 * language combo go through CanClose, which asks about unsaved edits before the row is swapped.
 */
#pragma warning disable 0108
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common.CommonButtons;
using System.Collections.Generic;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;
using System.Globalization;
using System.Threading;
using BELLERIA.GUI.Win.DocumentControlBase;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Common.FormLayout;
using BELLERIA.GUI.Win.Common.ControlLocalizableBase;
using System.IO;

namespace BELLERIA.GUI.Win.Objects.SydeVo
{
    public partial class PieceRowControlBase : LocalizableControlBase,
                                               IRowControl,
                                               IActiveItem,
                                               IControlLocalizator,
                                               BELLERIA.IFDDisposable,
                                               IDisposable
    {
        /// <summary>
        /// Set by Init and cleared by CleanResources; when not null, the working copy is registered
        /// with it as a subscriber and unregistered before each row swap.
        /// </summary>
        protected IDocumentControl documentControl_ = null;
        protected IGUIManager      guiManager_      = null;
        /// <summary>
        /// Taken from the parent collection's document in Init. Culture, language list,
        /// multi-language flags and the layouts path are all read from it.
        /// </summary>
        protected BELLERIA.BLL.IDocumentManager manager_  = null;
        protected string documentTypeMode_          = string.Empty;
        protected string documentStructName_        = string.Empty;

        /// <summary>
        /// When true, Save-and-close saves but does not raise OnClose, so the hosting window
        /// decides itself when to close.
        /// </summary>
        protected bool windowed_ = false;
        public bool Windowed
        {
            get { return windowed_; }
            set { windowed_ = value; }
        }

        /// <summary>
        /// ParentRowCollectionControl
        /// Элемент управления, тип которого производен от RowCollectionControlBase,
        /// в котором заложен вызов данного элемента управления
        /// </summary>
        protected IRowCollectionControl parentRowCollectionControl = null;
        public IRowCollectionControl ParentRowCollectionControl
        {
            get { return parentRowCollectionControl; }
            set { parentRowCollectionControl = value; }
        }

        public string DocumentTypeMode
        {
            get { return documentTypeMode_; }
            set { documentTypeMode_ = value; }
        }
        public string DocumentStructName
        {
            get { return documentStructName_; }
            set { documentStructName_ = value; }
        }

        /// <summary>
        /// Created lazily on the first read of propertiesFileName and then kept. If that first read
        /// happens before Init, the helper is built with no language and no layouts path, and it
        /// keeps those values afterwards.
        /// </summary>
        protected BELLERIA.GUI.Win.Common.LayoutHelper layoutHelper_ = null;
        /// <summary>
        /// Имя файла
        /// </summary>
        protected virtual string propertiesFileName
        {
            get
            {
                // The row's language and the session's layouts path go into the helper only when a
                // row is already set.
                if (layoutHelper_ == null)
                {
                    if (rowOriginal_ == null)
                        layoutHelper_ = new BELLERIA.GUI.Win.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Control,
                                                                            "PieceRowControlBase",
                                                                            string.Empty,
                                                                            string.Empty,
                                                                            string.Empty);
                    else
                        layoutHelper_ = new BELLERIA.GUI.Win.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.Control,
                                                                            "PieceRowControlBase",
                                                                            string.Empty,
                                                                            rowOriginal_.Language,
                                                                            rowOriginal_.Manager.SessionInfo.PathLayouts);
                }
                return layoutHelper_.FileName;
            }
        }
        /// <summary>
        /// Полное имя файла
        /// </summary>
        protected virtual string propertiesFullFileName
        {
            get
            {
                // In the designer no layout file is used, so callers get an empty path and
                // File.Exists in FormSettingsSetFromFile finds nothing.
                if (base.DesignMode) return string.Empty;
                // Reading propertiesFileName is what creates layoutHelper_; the local variable
                // only forces that getter to run.
                if (layoutHelper_ == null) { string name = propertiesFileName; }
                return layoutHelper_.FileName;
            }
        }
        protected virtual string propertiesButtonsFullFileName
        {
            get
            {
                // Same lazy creation as above. This path points to the extra-properties XML that
                // holds the Save-and-close setting.
                if (base.DesignMode) return string.Empty;
                if (layoutHelper_ == null) { string name = propertiesFileName; }
                return layoutHelper_.FileNameExtraProperties;
            }
        }
        /// <summary>
        /// True while values are being pushed into the control or the original row is being
        /// written. While it is set, data changes do not mark the row dirty, CanClose does not
        /// prompt, field changes on the original are not copied to the controls, and the language
        /// combo ignores selection changes.
        /// </summary>
        protected bool onLoad_   = false;
        /// <summary>
        /// Marks edits in the controls that are not yet saved. Field-control changes set it, and a
        /// successful save, a revert or a row swap clears it. It is read by setButtons, CanClose
        /// and Save-and-close.
        /// </summary>
        protected bool needSave_ = false;
        /// <summary>
        /// The collection the edited rows must belong to. changeRow_local accepts a new row only if
        /// that row's parent has the same TypeName as this collection.
        /// </summary>
        private BELLERIA.BLL.Document.IRowCollection parentRowCollection_ = null;
        public BELLERIA.BLL.Document.IRowCollection ParentRowCollection
        {
            get { return parentRowCollection_; }
        }
        /// <summary>
        /// Признак, что строка сохраняется во время данной конкретной работы метода Save
        /// Защита от выполнения кода в функции RowToEdit_OnSave, назначенное OnSave строке, так как
        /// код выполняется в функции SaveDate, где во многих местах вызывается RowOriginal.Save()
        /// </summary>
        protected bool this_row_in_save = false;

        protected string  rowTypeName_  = string.Empty;
        public string RowTypeName
        {
            get { return rowTypeName_; }
        }
        #region Контролы полей

        /// <summary>
        /// Keyed by field name. RowControl_OnFieldChange_Original looks up a control here by the
        /// changed field's name, and the read-only veto sets IsFieldReadOnly on every entry.
        /// </summary>
        private System.Collections.Hashtable fieldControls_           = new System.Collections.Hashtable();
        /// <summary>
        /// Maps a control name to a List&lt;string&gt; of property names. It is passed to the
        /// layout writer and to the layout editor along with the panel.
        /// </summary>
        private System.Collections.Hashtable controlsHandOperated_    = new System.Collections.Hashtable();

        public System.Collections.Hashtable FieldControls
        {
            get { return fieldControls_; }
            set { fieldControls_ = value; }
        }

        #endregion

        private IGUIObjectManager GUIObjectManager_ = null;
        public IGUIObjectManager GUIObjectManager
        {
            get { return GUIObjectManager_; }
        }

        /// <summary>
        /// The working copy shown and edited by the field controls. In Init's new-row path it is
        /// the new row itself, not a copy.
        /// </summary>
        private BELLERIA.BLL.Document.IRow row_         = null;
        /// <summary>
        /// The row that is actually saved. SaveData copies row_ into it before calling Save.
        /// </summary>
        private BELLERIA.BLL.Document.IRow rowOriginal_ = null;
        /// <summary>
        /// Копия объекта для контрола
        /// Если не копия, то кратковременный рассинхрон енета и GUI
        /// </summary>
        public IRow Row
        {
            get { return row_; }
        }
        public IRow RowOriginal
        {
            get { return rowOriginal_; }
        }
        public IDocumentControl DocumentControl
        {
            get { return documentControl_; }
        }
        public IGUIManager GUIManager
        {
            get { return guiManager_; }
        }

        protected bool initialized_ = false;
        public bool Initialized
        {
            get { return initialized_; }
        }

        public IDocumentManager Manager
        {
            get { return manager_; }
        }

        protected bool showClose_ = true;
        public bool ShowClose
        {
            get { return showClose_; }
            set { showClose_ = value; }
        }

        protected bool showSave_ = true;
        public bool ShowSave
        {
            get { return showSave_; }
            set { showSave_ = value; }
        }

        /// <summary>
        /// Can also become true after Init, when an OnBeforeEdit subscriber cancels editing.
        /// </summary>
        private bool readOnly_ = false;

        #region IDisposable - перекрытие
        /// <summary>
        /// Set by CleanResources and reported through IFDDisposable.IsDisposed.
        /// </summary>
        protected bool disposed_ = false;
        #endregion IDisposable - перекрытие

        /// <summary>
        /// Форма визуализации конкретной строки объекта
        /// 
        /// Для вызова функции обратных вызовов можно использовать обратный вызов строки, переопределив функцию базового класса
        /// BeforeEdit_CustomCode()
        /// AfterEdit_CustomCode()
        /// AfterSelection_CustomCode()
        /// BeforeClose_CustomCode()
        /// AfterDelete_CustomCode()
        /// 
        /// </summary>
        #region events implementation

        public event GUIEvents.RowInfoEventHandler OnAfterDelete;
        public event GUIEvents.RowEventHandler     OnAfterEdit;
        public event GUIEvents.RowEventHandler     OnAfterSelection;
        public event GUIEvents.RowCancelEventHandler OnBeforeEdit;
        public event GUIEvents.LanguageChanged       OnLanguageChanged;


        #endregion


        /// <summary>
        /// Parameterless form for the designer; it chains with a null object manager.
        /// </summary>
        public PieceRowControlBase():
            this(null)
        {
        }
        /// <summary>
        /// Builds the child controls, then (outside the designer) localizes the interface with the
        /// application culture and sets the default design-button images. setButtonsIco may replace
        /// those images later from the workplace icons.
        /// </summary>
        public PieceRowControlBase(IGUIObjectManager guiObjectManager)
        {
            GUIObjectManager_ = guiObjectManager;

            InitializeComponent();

            if (!base.DesignMode)
            {
                Localize(new LocalizeParameters(Application.CurrentCulture,
                                                false,
                                                true,
                                                false));
                buttonFormDesign.Image      = BELLERIA.Common.IconManager.FormDesign;
                buttonLoadFormSettings.Image = BELLERIA.Common.IconManager.FormDesignLoad;
            }
            
        }
        #region IRowControl members
        /// <summary>
        /// Convenience overload that takes the parent collection from row.Parent, so the row must
        /// not be null here.
        /// </summary>
        public void Init(IGUIManager guiManager, IRow row, IDocumentControl documentControl, bool readOnly)
        {
            if (base.DesignMode) return;

            Init(guiManager, row,row.Parent,documentControl,readOnly);
        }
        /// <summary>
        /// Binds the control to a row. When rowToEdit is null, a new row is created in
        /// parentRowCollection and edited directly; otherwise a copy of rowToEdit is edited.
        /// parentRowCollection is dereferenced unconditionally, so it must be non-null.
        /// </summary>
        public virtual void Init(IGUIManager guiManager, IRow rowToEdit,IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (base.DesignMode) return;

            okButtons1.GUIManager = guiManager;
            // Set for the whole setup so that values pushed into field controls do not count as
            // user edits. It is cleared just before registration with the document control.
            onLoad_ = true;
            documentControl_ = documentControl;
            parentRowCollection_ = parentRowCollection;
            manager_ = parentRowCollection.Document.Manager;

            if (manager_ != null)
            {
                // With a single-language database the language label, combo and sync checkbox are
                // hidden. The two design buttons then move from x=160 and x=211 into the freed
                // space at x=6 and x=56.
                if (!manager_.DBVersion.MultiLanguage)
                {
                    PieceRowControlBase_checkBoxSyncLanguage.Visible = false;
                    comboBoxLanguages.Visible = false;
                    PieceRowControlBase_labelLanguage.Visible = false;
                    buttonFormDesign.Left = 6;
                    buttonLoadFormSettings.Left = 56;
                }
            }

            // Aligns thread and application culture with the manager's interface culture before
            // any text is localized.
            SetCurrentCulture();

            // New-row path: the row comes from NewRow and is used as both row_ and rowOriginal_.
            // needSave_ stays false, but CanClose and setButtons still treat the row as unsaved
            // because IsNew is true.
            if (rowToEdit == null && parentRowCollection != null)
            {
                rowTypeName_ = parentRowCollection.TypeName;
                rowToEdit = parentRowCollection.NewRow();
                ((BELLERIA.BLL.Document.IRowEvents)rowToEdit).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(RowToEdit_OnSave);
                row_ = rowToEdit;
            }
            else
            {
                // An existing row that is still new starts out dirty, so a later row change or
                // language switch prompts to save it.
                if (rowToEdit != null && rowToEdit.IsNew)
                {
                    needSave_ = true;
                }
                ((BELLERIA.BLL.Document.IRowEvents)rowToEdit).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(RowToEdit_OnSave);
                rowTypeName_ = rowToEdit.TypeName;
                // Editing a copy keeps the original unchanged until SaveData copies the edits
                // back.
                row_ = rowToEdit.Copy();
            }
            rowOriginal_ = rowToEdit;
            guiManager_ = guiManager;
            setButtonsIco();
            readOnly_ = readOnly;

            // The base subscribes field-change events on rowOriginal_. Overrides that skip the
            // base call lose the syncing of outside changes into the controls.
            ControlCollectionInit();
            // The result is not used here, so a row that fails validation still loads.
            ControlCollectionValidate();
            LoadLanguages();

            // Only the design button depends on this flag; the load-layout button stays visible.
            buttonFormDesign.Visible = Manager.AllowFormDesign;
            initialized_ = true;
            onLoad_ = false;

            if (documentControl_ != null)
            {
                ((IObjectUISubscriber)documentControl_).SubScribe_RowControl(row_, this);
            }

            // FindForm returns null when the control is not on a form yet. In that case neither
            // KeyPreview nor the KeyDown handler is set.
            Form parentForm = base.FindForm();
            if (!readOnly_)
            {
                // A new row can be saved right away, even before any field is touched.
                if (rowOriginal_.IsNew) okButtons1.ButtonSaveEnabled = true;

                // Subscribers and BeforeEdit_CustomCode can veto editing by setting Cancel. The
                // control then becomes read-only and every registered field control is locked.
                RowCancelEventArgument r = new RowCancelEventArgument(row_, false);
                Rise_OnBeforeEdit(r);
                if (r.Cancel)
                {
                    readOnly_ = true;

                    foreach (DictionaryEntry de in FieldControls)
                    {
                        IFieldControl fc = (IFieldControl)de.Value;
                        fc.IsFieldReadOnly = true;
                    }
                }
                if (parentForm != null)
                {
                    parentForm.KeyPreview = true;
                }
            }
            if (parentForm != null)
            {
                parentForm.KeyDown += new KeyEventHandler(ParentForm_KeyDown);
            }

            // Both branches localize with the application culture. New rows pass false as the last
            // argument, while existing rows pass the manager's MultiLanguage_System flag.
            if (rowToEdit != null && rowToEdit.IsNew)
                doLocalize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            else
                doLocalize(new LocalizeParameters(Application.CurrentCulture, false, true, manager_.MultiLanguage_System));

            AfterInit_CustomCode();
            // The saved layout is applied after the subclass hook, so the file's positions and
            // sizes go on top of anything AfterInit_CustomCode set on PanelMain.
            FormSettingsSetFromFile(propertiesFullFileName, propertiesButtonsFullFileName);
        }
        /// <summary>
        /// Swaps the constructor's default images for the workplace icons "formsettings" and
        /// "formsettingsload" when the active icon set contains them. A missing key leaves that
        /// button's image as it was.
        /// </summary>
        private void setButtonsIco()
        {
            if (guiManager_ != null && guiManager_.WorkPlace != null &&
                guiManager_.WorkPlace.ActiveIcons != null)
            {
                System.Drawing.Icon icon = null;
                if (guiManager_.WorkPlace.ActiveIcons.ContainsKey("formsettings"))
                {
                    icon = guiManager_.WorkPlace.ActiveIcons["formsettings"];
                    buttonFormDesign.Image = icon.ToBitmap();
                }
                if (guiManager_.WorkPlace.ActiveIcons.ContainsKey("formsettingsload"))
                {
                    icon = guiManager_.WorkPlace.ActiveIcons["formsettingsload"];
                    buttonLoadFormSettings.Image = icon.ToBitmap();
                }
            }
        }
        /// <summary>
        /// Runs when the original row is saved from anywhere, and copies it into the working copy
        /// so the controls show the saved state. While SaveData is running, this_row_in_save skips
        /// the copy, because SaveData has just copied the other way. It is also skipped when Equals
        /// reports both rows equal.
        /// </summary>
        private void RowToEdit_OnSave(object sender, BELLERIA.BLL.Document.Events.RowArgs e)
        {
            if (!this_row_in_save)
            {
                if (!e.Row.Equals(row_)) e.Row.CopyTo(row_);
            }
        }
        /// <summary>
        /// Applies two optional files. The layout file is parsed into ControlSettingsCollection and
        /// written onto PanelMain; the buttons XML sets Save-and-close visibility. The return value
        /// only says whether the layout was applied. A missing file is skipped, and any exception
        /// during reading or parsing is swallowed, leaving that part unchanged.
        /// </summary>
        private bool FormSettingsSetFromFile(string fileName, string buttonsFileName)
        {
            bool result = false;
            if (File.Exists(fileName))
            {
                try
                {
                    string settingsText = File.ReadAllText(fileName);
                    ControlSettingsCollection settings = ControlSettingsCollection.LoadSettings(settingsText);
                    if (settings != null)
                    {
                        settings.ControlSettingsCollectionWriteEx(settings, PanelMain, controlsHandOperated_);
                        result = true;
                    }
                }
                catch
                {
                }
            }

            // When the buttons file exists but has no Buttons/SaveAndClose/Checked node, this
            // default of false hides the button. When the file is missing, the visibility is not
            // touched at all.
            bool saveAndCloseVisible = false;
            if (File.Exists(buttonsFileName))
            {
                try
                {
                    XmlDocument xmlDocument = new XmlDocument();
                    // With no resolver, loading the file does not fetch external DTDs or entities
                    // it refers to.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(buttonsFileName);
                    // Only a top-level Buttons element is looked at, with names compared ignoring
                    // case. Example:
                    // <Buttons><SaveAndClose><Checked>true</Checked></SaveAndClose></Buttons>
                    // shows the button. A value such as "yes" makes Convert.ToBoolean throw, the
                    // catch swallows it, and the visibility is left unchanged.
                    foreach (XmlNode buttonsNode in xmlDocument.ChildNodes)
                    {
                        if (buttonsNode.Name.Equals("Buttons", StringComparison.InvariantCultureIgnoreCase))
                        {
                            foreach (XmlNode buttonNode in buttonsNode.ChildNodes)
                            {
                                if (buttonNode.Name.Equals("SaveAndClose", StringComparison.InvariantCultureIgnoreCase))
                                {
                                    foreach (XmlNode valueNode in buttonNode.ChildNodes)
                                    {
                                        if (valueNode.Name.Equals("Checked", StringComparison.InvariantCultureIgnoreCase))
                                        {
                                            saveAndCloseVisible = Convert.ToBoolean(valueNode.InnerText);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    okButtons1.ButtonSaveAndCloseVisible = saveAndCloseVisible;
                }
                catch
                {
                }
            }
            return result;
        }
        /// <summary>
        /// Sets thread culture, thread UI culture and application culture to the manager's
        /// interface culture, touching each one only when it differs. Cached culture data is
        /// cleared before the old culture is replaced. The input language follows the application
        /// culture.
        /// </summary>
        private void SetCurrentCulture()
        {
            if (base.DesignMode) return;

            if (!Thread.CurrentThread.CurrentCulture.Equals(Manager.InterfaceCultureInfo))
            {
                Thread.CurrentThread.CurrentCulture.ClearCachedData();
                Thread.CurrentThread.CurrentCulture = Manager.InterfaceCultureInfo;
            }
            if (!Thread.CurrentThread.CurrentUICulture.Equals(Manager.InterfaceCultureInfo))
            {
                Thread.CurrentThread.CurrentUICulture.ClearCachedData();
                Thread.CurrentThread.CurrentUICulture = Manager.InterfaceCultureInfo;
            }
            if (!Application.CurrentCulture.Equals(Manager.InterfaceCultureInfo))
            {
                Application.CurrentCulture = Manager.InterfaceCultureInfo;
                Application.CurrentInputLanguage = InputLanguage.FromCulture(Manager.InterfaceCultureInfo);
            }
        }
        /// <summary>
        /// Taken from the working copy. It is null before Init or after CanClose has deleted an
        /// unsaved new row.
        /// </summary>
        public BELLERIA.BLL.Document.IDocument Document
        {
            get
            {
                if (base.DesignMode) return null;

                if (row_ != null)
                    return row_.Document;
                else
                    return null;
            }
        }
        public event EventHandler OnClose;

        /// <summary>
        /// Each Rise_ method raises its event for external subscribers first and then calls the
        /// matching CustomCode hook. The before/after-save and close variants have no hook.
        /// </summary>
        public void Rise_OnAfterDelete(RowInfoEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnAfterDelete != null) OnAfterDelete(this, e);
            AfterDelete_CustomCode();
        }
        public void Rise_OnAfterEdit(RowEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnAfterEdit != null) OnAfterEdit(this, e);
            AfterEdit_CustomCode();
        }
        public void Rise_OnAfterSelection(RowEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnAfterSelection != null) OnAfterSelection(this, e);
            AfterSelection_CustomCode();
        }
        public void Rise_OnBeforeEdit(RowCancelEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnBeforeEdit != null) OnBeforeEdit(this, e);
            BeforeEdit_CustomCode();
        }
        public bool ReadOnly
        {
            get {return readOnly_; }
        }
        #endregion
        #region IRowControlBase Members
        public event GUIEvents.RowEventHandler OnAfterSave;
        public event GUIEvents.RowCancelEventHandler OnBeforeSave;

        public void Rise_OnAfterSave(RowEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnAfterSave != null) OnAfterSave(this, e);
        }
        public void Rise_OnBeforeSave(RowCancelEventArgument e)
        {
            if (base.DesignMode) return;

            if (OnBeforeSave != null) OnBeforeSave(this, e);
        }
        /// <summary>
        /// Forwards the caller's sender as it is, unlike Save-and-close, which passes this control.
        /// </summary>
        public void Rise_OnClose(object sender,EventArgs e)
        {
            if (base.DesignMode) return;

            if (OnClose != null) OnClose(sender,e);
        }
        /// <summary>
        /// Public entry that skips the designer; the work happens in SaveData, which subclasses may
        /// override.
        /// </summary>
        public bool Save()
        {
            if (base.DesignMode) return false;

            return SaveData();
        }
        public void RefreshData()
        {
            if (base.DesignMode) return;

            doRefreshData();
        }

        /// <summary>
        /// Sets the culture again because the row list may run in a different culture. After the
        /// row swap it refreshes the language list and the breadcrumb label.
        /// </summary>
        public void ChangeRow(BELLERIA.BLL.Document.IRow row,bool readOnly)
        {
            if (base.DesignMode) return;

            SetCurrentCulture();
            changeRow_local(row, readOnly);
            LoadLanguages();
            SetWhoAmI();
            // восстановим работоспособность элемента управления 
            // для случая вызова данной функции после CanChangeRow
            base.Enabled = true;
        }

        private void changeRow_local(BELLERIA.BLL.Document.IRow row, bool readOnly)
        {
            changeRow_local(row, readOnly, true);
        }
        /// <summary>
        /// When checkChanges is true, CanClose must answer Yes, otherwise nothing changes. A null
        /// row then just hides the control. A non-null row is swapped in only if its parent
        /// collection's TypeName matches the one given in Init; any other row clears the control
        /// instead.
        /// </summary>
        private void changeRow_local(BELLERIA.BLL.Document.IRow row, bool readOnly, bool checkChanges)
        {
            if (base.DesignMode) return;

            if (checkChanges)
            {
                DialogResult dlg = CanClose(true);
                if (dlg == DialogResult.Yes)
                {
                    if (row == null)
                    {
                        base.Visible = false;
                        return ;
                    }
                    base.Visible = true;
                }
                else
                    return;
            }
            // Cleared before the swap, because pending edits belong to the old row and CanClose
            // has already dealt with them.
            needSave_ = false;

            // The old copy is unregistered from the document control before it is disposed below.
            if (documentControl_ != null && row_ != null)
            {
                ((IObjectUISubscriber)documentControl_).UnSubScribe_RowControl(row_, this);
            }

            // Only a row whose IsCopy is true is disposed. It uses Dispose when the row allows it
            // and ForceDispose otherwise.
            if (row_ != null && row_.IsCopy && !row_.FDDisposable.IsDisposed)
            {
                if (row_.FDDisposable.IsDisposable)
                    row_.FDDisposable.Dispose();
                else
                    row_.FDDisposable.ForceDispose();
            }

            // Example: with rows of collection type "Items", a row whose Parent.TypeName is also
            // "Items" is loaded, while a row from any other collection type falls into the else
            // branch and clears the control.
            if (row != null && row.Parent.TypeName == this.parentRowCollection_.TypeName)
            {
                onLoad_ = true;
                this.readOnly_ = readOnly;

                // The save and field-change subscriptions move from the old original to the new
                // one. Removing with a new delegate instance works because delegates compare equal
                // by target and method.
                if (rowOriginal_ != null)
                {
                    ((BELLERIA.BLL.Document.IRowEvents)rowOriginal_).OnSave -= new BELLERIA.BLL.Document.Events.RowEvent(RowToEdit_OnSave);
                    ((BELLERIA.BLL.Document.IRowEvents)rowOriginal_).OnFieldChange -= new BELLERIA.BLL.Document.Events.FieldEvent(RowControl_OnFieldChange_Original);
                }
                rowOriginal_ = row;
                ((BELLERIA.BLL.Document.IRowEvents)rowOriginal_).OnSave += new BELLERIA.BLL.Document.Events.RowEvent(RowToEdit_OnSave);
                ((BELLERIA.BLL.Document.IRowEvents)rowOriginal_).OnFieldChange += new BELLERIA.BLL.Document.Events.FieldEvent(RowControl_OnFieldChange_Original);
                // The new working copy is pushed into the controls while onLoad_ is true, so the
                // data-change events fired by the controls do not mark it dirty.
                row_ = row.Copy();
                ControlCollectionChangeValues(row_);
                onLoad_ = false;

                if (documentControl_ != null)
                {
                    ((IObjectUISubscriber)documentControl_).SubScribe_RowControl(row_, this);
                }

                if (!readOnly_)
                {
                    // The same edit veto as in Init, applied to every row that is swapped in.
                    RowCancelEventArgument r = new RowCancelEventArgument(row_, false);
                    Rise_OnBeforeEdit(r);
                    if (r.Cancel)
                    {
                        readOnly_ = true;

                        foreach (DictionaryEntry de in FieldControls)
                        {
                            IFieldControl fc = (IFieldControl)de.Value;
                            fc.IsFieldReadOnly = true;
                        }

                    }
                }
            }
            else
            {
                // The control stays in load mode with no valid row, so edits are ignored and no
                // save prompt appears until a matching row is loaded.
                initialized_ = false;
                onLoad_ = true;

                if (documentControl_ != null && row_ != null)
                {
                    ((IObjectUISubscriber)documentControl_).SubScribe_RowControl(row_, this);
                }
                ControlCollectionClear();
            }
            // Runs on both branches, so the buttons always reflect the new state.
            setButtons();
        }
        protected virtual void doRefreshData()
        {
        }

        /// <summary>
        /// Save sequence: raise OnAfterEdit, validate, let OnBeforeSave veto, copy the working copy
        /// into the original, clear the document error, then save the original. this_row_in_save
        /// stops RowToEdit_OnSave from copying the original back during this. Returns true only
        /// when RowOriginal.Save succeeds.
        /// </summary>
        protected virtual bool SaveData()
        {
            if (base.DesignMode) return false;

            this_row_in_save = true;
            bool res = false;

            Rise_OnAfterEdit(new RowEventArgument(Row));

            // The base ControlCollectionValidate returns false, so without an override every save
            // ends in the correct-fields message and returns false.
            if (ControlCollectionValidate())
            {
                RowCancelEventArgument rArg = new RowCancelEventArgument(Row, false);
                Rise_OnBeforeSave(rArg);
                if (rArg.Cancel)
                {
                    // The flag must be reset on this early exit as well, or later outside saves
                    // would never reach the working copy.
                    this_row_in_save = false;
                    return false;
                }

                // onLoad_ is true during the copy and save, so the field-change events the
                // original fires are not copied back into the controls.
                onLoad_ = true;
                if (!Row.Equals(RowOriginal)) Row.CopyTo(RowOriginal);

                RowOriginal.Document.ClearError();

                if (RowOriginal.Save())
                {
                    Rise_OnAfterSave(new RowEventArgument(RowOriginal));
                    res = true;
                }
                else
                {
                    // A failed Save whose LastError still reports success shows no message; the
                    // method just returns false.
                    if (!RowOriginal.Document.LastError.Success)
                    {
                        System.Windows.Forms.MessageBox.Show(RowOriginal.Document.LastError.Message);
                    }
                    res = false;
                }
                onLoad_ = false;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("MESSAGE_CORRECTFIELDS"));
            }

            this_row_in_save = false;

            return res;
        }

        /// <summary>
        /// Returns the result of the same prompt ChangeRow uses. Answering No on an unsaved new row
        /// deletes it and disables the control until ChangeRow re-enables it.
        /// </summary>
        public bool CanChangeRow()
        {
            if (base.DesignMode) return true;

            return CanClose(true) == DialogResult.Yes;
        }
        /// <summary>
        /// Yes means the caller may leave this row. The prompt shows only when there are unsaved
        /// edits or the original is new, and never during a load, because &amp;&amp; binds tighter
        /// than || in the condition. When ShowWarning is false, pending changes give No without
        /// asking.
        /// </summary>
        private DialogResult CanClose(bool ShowWarning)
        {
            DialogResult Result = DialogResult.Yes;

            if (readOnly_) return DialogResult.Yes;

            if (rowOriginal_ == null)
            {
                return DialogResult.Yes;
            }

            if (needSave_ && !onLoad_ || rowOriginal_.IsNew && !onLoad_)
            {
                if (ShowWarning)
                {
                    // Yes saves and returns No if the save fails. No discards the edits. Cancel
                    // returns Cancel. row_.Summary is used as the caption, so the working copy
                    // must be set here.
                    DialogResult dr = System.Windows.Forms.MessageBox.Show(BELLERIA.Common.ResourceManager.GUI_Win_Object_ResourceManager.GetString("MESSAGE_SAVEDATA"), row_.Summary, MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Yes)
                    {
                        if (!SaveData())
                        {
                            Result = DialogResult.No;
                        }
                        else
                        {
                            needSave_ = false;
                        }
                    }
                    else if (dr == DialogResult.No)
                    {
                        // Discarding an unsaved non-synthetic new row deletes it. If the delete
                        // succeeds, all row state is dropped and the control is disabled; if it
                        // fails, only the dirty flag is cleared and the result stays Yes.
                        if (rowOriginal_.IsNew && !rowOriginal_.IsSynthetic)
                        {
                            if (rowOriginal_.Delete())
                            {
                                rowOriginal_ = null;
                                row_ = null;
                                needSave_ = false;
                                initialized_ = false;
                                base.Enabled = false;
                            }
                            else
                            {
                                needSave_ = false;
                            }
                        }
                        else
                        {
                            // A synthetic new row is reverted but marked dirty again
                            // (ControlCollectionSetValues clears the flag first). Example: the
                            // user answers No on an edited existing row, the controls reload from
                            // the original, needSave_ becomes false and the result is Yes.
                            if (rowOriginal_.IsNew && rowOriginal_.IsSynthetic)
                            {
                                ControlCollectionSetValues(rowOriginal_);
                                needSave_ = true;
                                Result = DialogResult.Yes;
                            }
                            else
                            {
                                ControlCollectionSetValues(rowOriginal_);
                                needSave_ = false;
                            }
                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        Result = DialogResult.Cancel;
                    }
                }
                else
                {
                    Result = DialogResult.No;
                }
            }

            return Result;
        }

        /// <summary>
        /// Called to revert or reload the controls from the given row. The base only clears the
        /// dirty flag and refreshes the buttons, so overrides that change this should keep the base
        /// call.
        /// </summary>
        protected virtual void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            needSave_ = false;
            setButtons();
        }

        /// <summary>
        /// Called by changeRow_local with the new working copy while onLoad_ is true. The base only
        /// clears the dirty flag and refreshes the buttons.
        /// </summary>
        protected virtual void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            needSave_ = false;
            setButtons();
        }
        /// <summary>
        /// Установка обработчиков для полей
        /// </summary>
        protected virtual void ControlCollectionInit()
        {
            ((BELLERIA.BLL.Document.IRowEvents)rowOriginal_).OnFieldChange += new BELLERIA.BLL.Document.Events.FieldEvent(RowControl_OnFieldChange_Original);
        }
        /// <summary>
        /// Проверка поля на ошибки
        /// </summary>
        /// <returns></returns>
        protected virtual bool ControlCollectionValidate()
        {
            // Called by Init (result ignored) and by SaveData (result decides whether to save).
            // Subclasses return true when every field is valid.
            return false;
        }
        /// <summary>
        /// Синхронизация контрола с самим объектом
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void RowControl_OnFieldChange_Original(object sender, BELLERIA.BLL.Document.Events.FieldArgs e)
        {
            // Runs when a field of the original row changes outside a load or save. It finds the
            // field control registered under the field's name, assigns the new value and refreshes
            // it. Fields without a registered control are ignored.
            if (base.DesignMode) return;

            if (!onLoad_)
            {
                if (FieldControls.ContainsKey(e.Field.Name))
                {
                    IFieldControl fc = (IFieldControl)FieldControls[e.Field.Name];
                    if (fc != null)
                    {
                        fc.AssignValue(e.Field);
                        fc.RefreshData();
                    }
                }
            }
        }

        /// <summary>
        /// Очистка контрола
        /// </summary>
        /// <returns></returns>
        private bool ControlCollectionClear()
        {
            // Used when a row from another collection type is given to changeRow_local; the base
            // clears nothing and returns false.
            return doControlCollectionClear();
        }
        protected virtual bool doControlCollectionClear()
        {
            return false;
        }

        private void ControlCollectionGetData()
        {
            if (base.DesignMode) return;

            foreach (IField field in (IFieldCollection)Row)
            {
                IFieldControl ctl = (IFieldControl)FieldControls[field.Name];
                if (ctl != null)
                {
                    if (ctl.FieldValue != null) field.Assign(ctl.FieldValue);
                }
            }

            foreach (string f in Row.FieldKeys)
            {
                IField field = Row.FieldByName(f);
                if (field != null)
                {
                    Control[] c = base.Controls.Find(field.Name, true);
                    if (c.Length == 1 && c[0] is FieldControlBase)
                    {
                        IFieldControl ctl = (IFieldControl)c[0];
                        if (ctl != null)
                        {
                            field.Assign(ctl.FieldValue);
                        }
                    }
                }
            }
        }
        protected BELLERIA.GUI.Win.Fields.FieldControlBase FieldControlCreate(BELLERIA.BLL.Document.IField field)
        {
            // FieldInt is built directly. Every other type is loaded by naming convention: a field
            // whose ShortTypeName is "Date" loads FieldControlDate from
            // BELLERIA.GUI.Win.FieldControlDate.dll. Returns null when nothing is found.
            if (field is BELLERIA.BLL.Fields.FieldInt)
            {
                return new BELLERIA.GUI.Win.Fields.FieldControlInt();
            }
            else
            {
                // A non-null object that is not a FieldControlBase makes this cast throw
                // InvalidCastException.
                object result =  BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControl" + field.ShortTypeName + ".dll", "BELLERIA.GUI.Win.Fields.FieldControl" + field.ShortTypeName);
                if (result != null)
                {
                    return (BELLERIA.GUI.Win.Fields.FieldControlBase)result;
                }
                else
                    return null;
            }
        }

        /// <summary>
        /// Handler for field controls' data-change events. Outside a load it marks the row dirty
        /// unless the control is read-only, updates the buttons and runs
        /// AfterControlCollectionValidate_CustomCode.
        /// </summary>
        protected void ctl_OnDataChanged(object sender, FieldEventArgument e)
        {
            if (base.DesignMode) return;

            if (onLoad_) return;
            needSave_ = !this.ReadOnly;
            setButtons();
            AfterControlCollectionValidate_CustomCode();
        }
        protected virtual void AfterControlCollectionValidate()
        {
        }

        #endregion
        #region Helper procedures
        private void ParentForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (base.DesignMode) return;
            if (!base.CanSelect)
            {
                return;
            }
        }

        /// <summary>
        /// The base returns null. The layout buttons read panelMain.Visible, and the layout file is
        /// written onto this panel, so subclasses that use them return their main panel here.
        /// </summary>
        protected virtual System.Windows.Forms.Panel PanelMain
        {
            get
            {
                Panel result = null;
                return result;
            }
        }

        /// <summary>
        /// Example: an edited existing row that is not read-only enables OK and Save and hides
        /// Cancel. A read-only row that is new or dirty disables them and shows Cancel as a
        /// warning. With no original row, Save is disabled and Cancel is hidden.
        /// </summary>
        private void setButtons()
        {
            bool buActive = false;
            bool buWarning = false;

            if (rowOriginal_ == null) buActive = false;
            else buActive = (rowOriginal_.IsNew || needSave_) && !readOnly_;

            if (rowOriginal_ == null) buWarning = false;
            else buWarning = (rowOriginal_.IsNew || needSave_) && readOnly_;

            okButtons1.ButtonOKEnabled      = buActive;
            okButtons1.ButtonSaveEnabled    = buActive;
            okButtons1.ButtonCancelVisible  = buWarning;

            AfterSetButtons_CustomCode();
        }
        #endregion

        #region Multi language

        /// <summary>
        /// Runs only for user selections (LoadLanguages detaches it while filling). The switch goes
        /// ahead only if CanClose answers Yes. The thread and application cultures change only when
        /// the parameters ask for interface localization.
        /// </summary>
        private void comboBoxLanguages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (base.DesignMode) return;

            if (!onLoad_)
            {
                DialogResult Result = CanClose(true);
                if (Result == DialogResult.Yes)
                {
                    CultureInfo c = comboBoxLanguages.SelectedItem as CultureInfo;
                    LocalizeParameters localizeParameters = new LocalizeParameters(c,
                                                                                    true,
                                                                                    PieceRowControlBase_checkBoxSyncLanguage.Checked,
                                                                                    true,
                                                                                    manager_.MultiLanguage_System);
                    if (localizeParameters.LocalizeInterface)
                    {
                        if (!Thread.CurrentThread.CurrentCulture.Equals(c))
                        {
                            Thread.CurrentThread.CurrentCulture.ClearCachedData();
                            Thread.CurrentThread.CurrentCulture = c;
                        }
                        if (!Thread.CurrentThread.CurrentUICulture.Equals(c))
                        {
                            Thread.CurrentThread.CurrentUICulture.ClearCachedData();
                            Thread.CurrentThread.CurrentUICulture = c;
                        }
                        if (!Application.CurrentCulture.Equals(c))
                        {
                            Application.CurrentCulture = c;
                            Application.CurrentInputLanguage = InputLanguage.FromCulture(c);
                        }
                    }
                    Localize(localizeParameters);
                }
            }
        }
        /// <summary>
        /// Wired to both the OK and Save clicks. The dirty flag is cleared only when SaveData
        /// succeeds, and the buttons are refreshed either way.
        /// </summary>
        private void okButtons_Save_Click(object sender, EventArgs e)
        {
            if (base.DesignMode) return;

            if (SaveData())
            {
                needSave_ = false;
            }
            setButtons();
        }
        /// <summary>
        /// Wired to the Cancel click. Yes on the undo question reloads the controls from the
        /// original row, dropping the edits in the working copy.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            if (base.DesignMode) return;

            DialogResult r = Common.MessageBox.ShowQuestionUndo(this);
            if (r == DialogResult.Yes)
            {
                ControlCollectionSetValues(rowOriginal_);
            }
        }
        /// <summary>
        /// Opens the layout editor on the main panel with both settings file paths, the
        /// hand-operated property list, the current Save-and-close visibility and the workplace
        /// icons. The visibility the editor leaves in the properties object is then applied to the
        /// button. Nothing opens while the panel is hidden.
        /// </summary>
        private void buttonFormDesign_Click(object sender, EventArgs e)
        {
            if (base.DesignMode) return;

            if (!base.CanSelect)
            {
                return;
            }

            Panel panelMain = this.PanelMain;
            if (panelMain.Visible)
            {
                string localPropertiesFullFileName = this.propertiesFullFileName;
                var okSaveAndCloseVisible = okButtons1.ButtonSaveAndCloseVisible;
                Dictionary<string, System.Drawing.Icon> allIconList = null;
                if (guiManager_ != null && guiManager_.WorkPlace != null && 
                    guiManager_.WorkPlace.ActiveIcons != null)
                {
                    allIconList = guiManager_.WorkPlace.ActiveIcons;
                }

                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties layoutFormProviderProperties = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                layoutFormProviderProperties.sourceControl                      = panelMain;
                layoutFormProviderProperties.fileNameProperties                 = this.propertiesFullFileName;
                layoutFormProviderProperties.fileNamePropertiesEx               = this.propertiesButtonsFullFileName;
                layoutFormProviderProperties.controlsHandOperated               = this.controlsHandOperated_;
                layoutFormProviderProperties.buttonSaveAndCloseVisible          = okSaveAndCloseVisible;
                layoutFormProviderProperties.allIconList                        = allIconList;
                BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);
                okSaveAndCloseVisible = layoutFormProviderProperties.buttonSaveAndCloseVisible;
                okButtons1.ButtonSaveAndCloseVisible =okSaveAndCloseVisible;
            }

            AfterFormDesign_CustomCode();
        }
        /// <summary>
        /// Lets the user pick a layout file and apply it, then opens the layout editor as the
        /// design button does. The Save-and-close visibility is not read back from the editor on
        /// this path.
        /// </summary>
        private void buttonLoadFormSettings_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            string xmlMask = this.layoutHelper_.FileNameMask;
            string dialogFilter = "xml files (*.xml)|*.xml";
            string dialogFilterRes = ResourceManager.GUI_Win_Object_ResourceManager.GetString("DIALOG_XML");
            // A localized filter from resources replaces the default when one is present.
            if (!string.IsNullOrWhiteSpace(dialogFilterRes))
            { dialogFilter = dialogFilterRes; }

            // Example: "xml files (*.xml)|*.xml" becomes "xml files (*.xml)|" followed by the
            // helper's file mask, so only matching layout files are listed.
            dialogFilter = dialogFilter.Replace("|*.xml", "|" + xmlMask);

            openFileDialog1.InitialDirectory = manager_.SessionInfo.PathLayouts;
            openFileDialog1.Filter = dialogFilter;
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.RestoreDirectory = false;

            bool cycleFlag = true;
            while (cycleFlag)
            {
                if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string fileName = openFileDialog1.FileName;
                    // Extra-properties files hold button settings, not layouts, so picking one
                    // reopens the dialog.
                    if (fileName.Contains(".ExtraProperties."))
                    {
                        continue;
                    }
                    if (System.IO.File.Exists(fileName))
                    {
                        // The chosen file replaces the layout, while the button settings still
                        // come from this control's own extra-properties file.
                        FormSettingsSetFromFile(fileName, propertiesButtonsFullFileName);
                        if (base.DesignMode) return;

                        if (!base.CanSelect)
                        {
                            return;
                        }

                        Panel panelMain = this.PanelMain;
                        if (panelMain.Visible)
                        {
                            Dictionary<string, System.Drawing.Icon> allIconList = null;
                            if (guiManager_ != null && guiManager_.WorkPlace != null &&
                                guiManager_.WorkPlace.ActiveIcons != null)
                            {
                                allIconList = guiManager_.WorkPlace.ActiveIcons;
                            }

                            var okSaveAndCloseVisible = okButtons1.ButtonSaveAndCloseVisible;
                            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties layoutFormProviderProperties = new BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProviderProperties();
                            layoutFormProviderProperties.sourceControl             = panelMain;
                            layoutFormProviderProperties.fileNameProperties        = this.propertiesFullFileName;
                            layoutFormProviderProperties.fileNamePropertiesEx      = this.propertiesButtonsFullFileName;
                            layoutFormProviderProperties.controlsHandOperated      = this.controlsHandOperated_;
                            layoutFormProviderProperties.buttonSaveAndCloseVisible = okSaveAndCloseVisible;
                            layoutFormProviderProperties.allIconList               = allIconList;

                            BELLERIA.GUI.Win.Common.FormLayout.LayoutFormProvider.Edit(layoutFormProviderProperties);
                        }

                        AfterFormDesign_CustomCode();
                        cycleFlag = false;
                    }
                }
                else
                    cycleFlag = false;
            }
        }
        #endregion
        #region TabCard implementation
        #region IActiveItem Members
        public GUIEvents.ActiveItemArgument.ActiveItemType ActionType
        {
            // This control reports no active-item action.
            get { return ActiveItemArgument.ActiveItemType.None; }
        }
        #endregion

        #region Events
        public event ActiveItemHandler OnItemSelect;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected void Rise_OnItemSelect(ActiveItemArgument e)
        {
            if (base.DesignMode) return;

            if (OnItemSelect != null) OnItemSelect(this, e);
        }
        #endregion
        #endregion

        #region IControlLocalizator members

        /// <summary>
        /// Explicit implementation; it forwards the language change to OnLanguageChanged
        /// subscribers with this control as the sender.
        /// </summary>
        void IControlLocalizator.Rise_OnLanguageChanged(object sender, LanguageChangedArgument e)
        {
            if (base.DesignMode) return;

            if (OnLanguageChanged != null)
                OnLanguageChanged(this,e);
        }

        #endregion
        #region Localize
        #region ILocalizableControl Members

        /// <summary>
        /// Data localization: the culture name is turned into the database language name, and when
        /// the working copy's language differs, the localized variant of the original is loaded
        /// through changeRow_local and pushed into the controls. The dirty flag is then cleared.
        /// Interface localization reapplies the resources of the two language controls and the OK
        /// buttons. The breadcrumb label is rebuilt in every case.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (base.DesignMode) return;

            if (localizeParameters.LocalizeDataBase)
            {
                if (row_ != null)
                {
                    string lang_name_tmp = Manager.LanguageName2DataBaseName(Application.CurrentCulture.Name);
                    if (Manager != null)
                    {
                        lang_name_tmp = Manager.LanguageName2DataBaseName(localizeParameters.CurrentCulture.Name);
                    }
                    if (row_.Language != lang_name_tmp)
                    {
                        IRow rowlocalized = rowOriginal_.GetLocalized(lang_name_tmp, true, true, true);
                        changeRow_local(rowlocalized, readOnly_);
                        ControlCollectionSetValues(this.Row);
                    }
                }
                // Cleared even when the row was not swapped, so a language switch never leaves the
                // row marked dirty.
                needSave_ = false;
            }

            if (localizeParameters.LocalizeInterface)
            {
                System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(PieceRowControlBase));

                resources.ApplyResources(this.PieceRowControlBase_checkBoxSyncLanguage, "PieceRowControlBase_checkBoxSyncLanguage");
                resources.ApplyResources(this.PieceRowControlBase_labelLanguage, "PieceRowControlBase_labelLanguage");
                okButtons1.Localize(localizeParameters);
            }

            SetWhoAmI();
        }
        /// <summary>
        /// Fills the combo with a CultureInfo for each language the manager reports. It selects the
        /// culture of the original row's language, or the application culture when the row has no
        /// language. If nothing matches, no item is selected. The change handler is detached while
        /// filling, so setting SelectedItem does not start a language switch.
        /// </summary>
        private void LoadLanguages()
        {
            // For a single-language database the combo is hidden by Init and is not filled.
            if (manager_ != null)
                if (!manager_.DBVersion.MultiLanguage) return;

            List<string> lc = new List<string>();
            comboBoxLanguages.SuspendLayout();
            comboBoxLanguages.SelectedIndexChanged -= comboBoxLanguages_SelectedIndexChanged;
            comboBoxLanguages.Items.Clear();
            CultureInfo sysUICulture = Application.CurrentCulture;
            CultureInfo currentRowCulture = null;

            if (!string.IsNullOrWhiteSpace(RowOriginal.Language))
                currentRowCulture = manager_.Language2CultureInfo(RowOriginal.Language);

            foreach (string lang_name in Manager.Languages())
            {
                // A language name that is not a known culture name makes this constructor throw
                // CultureNotFoundException.
                CultureInfo ci = new CultureInfo(lang_name);
                comboBoxLanguages.DisplayMember = "DisplayName";
                if (ci != null)
                {
                    comboBoxLanguages.Items.Add(ci);

                    if ((currentRowCulture == null && ci.Equals(sysUICulture)) ||
                        (currentRowCulture != null && currentRowCulture.Equals(ci)))
                    {
                        comboBoxLanguages.SelectedItem = ci;
                    }
                }
            }
            comboBoxLanguages.SelectedIndexChanged += comboBoxLanguages_SelectedIndexChanged;

            comboBoxLanguages.ResumeLayout();
        }
        /// <summary>
        /// Builds a breadcrumb of row summaries, walking from the working copy up through each
        /// parent collection's ParentRow, or its ParentTreeRow when ParentRow is null. Each summary
        /// is prepended. Example: row "B" in a collection under row "A" gives "'A' 'B' " with the
        /// default apostrophes.
        /// </summary>
        private void SetWhoAmI()
        {
            string prefix  = ResourceManager.GUI_Win_Object_ResourceManager.GetString("INFO_SEPARATOR_BEGIN");
            string postfix = ResourceManager.GUI_Win_Object_ResourceManager.GetString("INFO_SEPARATOR_END");

            // If either separator resource is blank, both fall back to apostrophes, so the pair
            // always matches.
            if (string.IsNullOrWhiteSpace(prefix) || string.IsNullOrWhiteSpace(postfix))
            {
                prefix = "'";
                postfix = "'";
            }

            labelWhoAmI.Text = string.Empty;
            object rowCur = this.Row;
            // The walk stops at the first parent that is null or not a row.
            while (rowCur != null && rowCur is BELLERIA.BLL.Document.IRow)
            {
                labelWhoAmI.Text =
                    prefix + ((BELLERIA.BLL.Document.IRow)rowCur).Summary + postfix + " " + labelWhoAmI.Text;
                rowCur = ((BELLERIA.BLL.Document.IRow)rowCur).Parent;
                if (rowCur is BELLERIA.BLL.Document.IRowCollection)
                {
                    object r = ((IRowCollection)rowCur).ParentRow;
                    if (r == null)
                    {
                        r = ((IRowCollection)rowCur).ParentTreeRow;
                    }
                    rowCur = r;
                }
            }
        }
        #endregion
        #endregion Localize
        #region IFDDisposable

        public event EventHandler OnBeforeDispose;
        public event EventHandler OnDispose;
        public event CancelEventHandler TryDispose;

        /// <summary>
        /// Reports the flag set by CleanResources, which Dispose, ForceDispose and the designer's
        /// Dispose(bool) all reach.
        /// </summary>
        bool IFDDisposable.IsDisposed
        {
            get { return disposed_; }
        }
        /// <summary>
        /// This control never refuses disposal.
        /// </summary>
        bool IFDDisposable.CanDispose()
        {
            return true;
        }
        /// <summary>
        /// Order: notify OnBeforeDispose, release row references, dispose the WinForms control,
        /// notify OnDispose, then detach every subscriber of the three dispose events.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());

            CleanResources(false);

            base.Dispose();

            if (OnDispose != null) OnDispose(this, new EventArgs());

            unsubscribeEvents();
        }
        /// <summary>
        /// Removes each delegate in the invocation lists of OnBeforeDispose, OnDispose and
        /// TryDispose, so the control holds no references to subscribers after disposal.
        /// </summary>
        private void unsubscribeEvents()
        {
            if (OnBeforeDispose != null)
            {
                foreach (Delegate d in OnBeforeDispose.GetInvocationList())
                    OnBeforeDispose -= (d as EventHandler);
            }
            if (OnDispose != null)
            {
                foreach (Delegate d in OnDispose.GetInvocationList())
                    OnDispose -= (d as EventHandler);
            }
            if (TryDispose != null)
            {
                foreach (Delegate d in TryDispose.GetInvocationList())
                    TryDispose -= (d as CancelEventHandler);
            }
        }
        public virtual void CleanResources()
        {
            CleanResources(false);
        }
        /// <summary>
        /// Marks the control disposed, disposes the working copy when it is an undisposed copy,
        /// drops the manager and GUI references and clears initialized_. It then raises OnDispose.
        /// </summary>
        public virtual void CleanResources(bool force)
        {
            disposed_ = true;
            if (row_ != null && row_.IsCopy && !row_.FDDisposable.IsDisposed)
                row_.FDDisposable.Dispose();

            currentInterfaceCulture_ = null;
            documentControl_ = null;
            guiManager_ = null;
            initialized_ = false;
            manager_ = null;

            if (OnDispose != null) OnDispose(this, new EventArgs());
        }
        /// <summary>
        /// Locking is not supported; every Lock and UnLock variant returns false and IsLockable is
        /// false.
        /// </summary>
        bool IFDDisposable.Lock(object locker)
        {
            return false;
        }
        bool IFDDisposable.Lock(object locker, bool readOnly)
        {
            return false;
        }
        bool IFDDisposable.UnLock(object locker)
        {
            return false;
        }
        bool IFDDisposable.UnLock(object locker, bool readOnly)
        {
            return false;
        }
        /// <summary>
        /// Same sequence as Dispose, but CleanResources gets force set to true.
        /// </summary>
        void IFDDisposable.ForceDispose()
        {
            if (OnBeforeDispose != null) OnBeforeDispose(this, new EventArgs());

            CleanResources(true);

            base.Dispose();

            if (OnDispose != null) OnDispose(this, new EventArgs());

            unsubscribeEvents();
        }
        bool IFDDisposable.IsLockable
        {
            get { return false; }
        }
        bool IFDDisposable.IsDisposable
        {
            get { return true; }
        }
        #endregion  IFDDisposable

        private void PieceRowControlBase_Validating(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Maps each field control that currently has an error to its formatted message. The error
        /// label is rebuilt from these entries.
        /// </summary>
        Hashtable ControlListWithErrors = new Hashtable();
        /// <summary>
        /// Handler for a field control's error change. A control with a non-blank ControlError gets
        /// a formatted entry if it has none yet; a control whose error is blank loses its entry.
        /// The label is then rebuilt from all entries, in the Hashtable's order.
        /// </summary>
        protected void fieldControl_OnSetError(object sender, EventArgs e)
        {
            if (sender is FieldControlBase)
            {
                FieldControlBase fieldControl = sender as FieldControlBase;
                if (!string.IsNullOrWhiteSpace(fieldControl.ControlError))
                {
                    if (!ControlListWithErrors.ContainsKey(fieldControl))
                    {
                        ComponentResourceManager resources = new ComponentResourceManager(typeof(PieceRowControlBase));
                        string templateString  = resources.GetString("labelError.Template");
                        if (string.IsNullOrWhiteSpace(templateString))
                            templateString = "{0:s}: {1:s} {2:s}";
                        
                        string str = string.Format(templateString, 
                                                fieldControl.FieldCaption,
                                                fieldControl.ControlError,
                                                fieldControl.ControlLabelToolTip);
                        Assistant_LabelErrorAddText(str);
                        ControlListWithErrors.Add(fieldControl, str);
                    }
                }
                else
                {
                    ControlListWithErrors.Remove(fieldControl);
                }
            }

            Assistant_LabelErrorSetText(string.Empty);
            foreach (FieldControlBase f in ControlListWithErrors.Keys)
            {
                Assistant_LabelErrorAddText(ControlListWithErrors[f].ToString());
            }
        }

        protected void Assistant_SetFieldControlEnabled(FieldControlBase control, bool Enabled)
        {
            if (!Enabled)
            {
                control.Enabled = false;
            }
            else
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// Records a property name for a control name in controlsHandOperated_, creating the list
        /// the first time. A property already listed is not added again.
        /// </summary>
        protected void Assistant_AddHandOperatedControlProperty(FieldControlBase control, string Property)
        {
            List<string> props = null;
            if (controlsHandOperated_.ContainsKey(control.Name) && controlsHandOperated_[control.Name] is List<string>)
                props = controlsHandOperated_[control.Name] as List<string>;
            else
            {
                props = new List<string>();
                controlsHandOperated_.Add(control.Name, props);
            }

            if (!props.Contains(Property))
            {
                props.Add(Property);
            }
        }
        protected void Assistant_LabelErrorSetText(string text)
        {
            labelError.Text = text;
        }

        protected void Assistant_LabelErrorAddText(string text)
        {
            labelError.Text += text;
        }
        #region обработчики переопределямые

        /// <summary>
        /// Вызывается после Init
        /// </summary>
        protected virtual void AfterInit_CustomCode()
        {
        }
        /// <summary>
        /// Перед закрытием формы
        /// </summary>
        /// <param name="args"></param>
        protected virtual void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }
        /// <summary>
        /// После валидации полей
        /// </summary>
        protected virtual void AfterControlCollectionValidate_CustomCode()
        {
        }
        /// <summary>
        /// Runs after the design button and after a successful load from the open-file dialog.
        /// </summary>
        protected virtual void AfterFormDesign_CustomCode()
        {
        }
        /// <summary>
        /// Runs at the end of every setButtons call, after the OK, Save and Cancel states are set.
        /// </summary>
        protected virtual void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// После удаления объекта
        /// </summary>
        protected virtual void AfterDelete_CustomCode()
        {
        }
        /// <summary>
        /// После окончания редактирования
        /// </summary>
        protected virtual void AfterEdit_CustomCode()
        {
        }
        /// <summary>
        /// После выделения объекта в списке
        /// </summary>
        protected virtual void AfterSelection_CustomCode()
        {
        }
        /// <summary>
        /// Перед началом редактирования
        /// </summary>
        protected virtual void BeforeEdit_CustomCode()
        {
        }
        #endregion обработчики переопределямые
        /// <summary>
        /// Saves first. needSave_ still being true means the save did not happen, so the control
        /// stays open. Otherwise OnClose is raised, but only when the control is not windowed.
        /// </summary>
        private void okButtons1_SaveAndClose_Click(object sender, EventArgs e)
        {
            okButtons_Save_Click(sender, e);
            // возможно, что сохранения не происходит, если данные не прошли валидацию
            // не нужно отрабатывать закрытие контрола
            if (this.needSave_)
                return;

            if (!Windowed)
            {
                if (OnClose != null) OnClose(this, new EventArgs());
            }
        }

        /// <summary>
        /// Ctrl+Shift+S runs Save-and-close and Ctrl+S runs Save, each only when the needed buttons
        /// are visible and Save is enabled. Both key combinations return true even when nothing
        /// runs, so they are not passed on to other handlers.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.S | Keys.Shift | Keys.Control))
            {
                if (okButtons1.ButtonSaveEnabled && okButtons1.ButtonSaveVisible && 
                    okButtons1.Visible && okButtons1.ButtonSaveAndCloseVisible)
                {
                    okButtons1_SaveAndClose_Click(this, new EventArgs());
                }
                return true;
            }
            else if (keyData == (Keys.S | Keys.Control))
            {
                if (okButtons1.ButtonSaveEnabled && okButtons1.ButtonSaveVisible &&
                    okButtons1.Visible && okButtons1.ButtonSaveVisible)
                {
                    okButtons_Save_Click(this, new EventArgs());
                }
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
#pragma warning restore 0108
