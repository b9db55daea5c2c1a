/*
 * Edits one STDCryptoProvider row on a Windows Forms panel through three field editors: a string
 * for Name, a row reference for LibRef and a memo for Note. The constructor builds the editors
 * and, when a manager is given, localizes them. Init then creates the layout helper that the
 * properties-file overrides read, before it hands off to the base class. ControlCollectionInit
 * binds each editor to its field, hooks its events, stores it in FieldControls by field name and
 * subscribes it with the document control. The set-values, change-values, validate and clear
 * overrides then read, write, check and tear down those same three editors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Common;

namespace BELLERIA.GUI.Win.Objects.STDCryptoProvider
{
    /// <summary>
    /// Row editor for a single STDCryptoProvider row; the shared editing lifecycle lives in
    /// PieceRowControlBase, and this class only supplies the three field editors and their binding
    /// to the row's fields.
    /// </summary>
    public class STDCryptoProviderRowControl : PieceRowControlBase, IRowControl, IActiveItem, BELLERIA.GUI.Win.IControlLocalizator
    {
        /// <summary>
        /// Container for all field editors; PanelMain returns it to the base class, and
        /// doControlCollectionClear removes editors from it before disposing them.
        /// </summary>
        private System.Windows.Forms.Panel STDCryptoProviderRowPanelMain;
        /// <summary>
        /// The three editors are created in InitializeComponent and bound to the row only in
        /// ControlCollectionInit; until then their Row and Value are null.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlRow fieldControlLibRef;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlNote;
        
        /// <summary>
        /// Passes a null manager, so the constructor below skips localization; this is the path
        /// used when no manager exists.
        /// </summary>
        public STDCryptoProviderRowControl() : this(null)
        {
            
        }
        
        /// <summary>
        /// Префикс, который будет добавлен к имени файла свойств
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager"></param>
        public STDCryptoProviderRowControl(IGUIObjectManager manager) : base(manager)
        {
            // Must run first: doLocalize, reached through Localize, touches the field editors that
            // are created here.
            InitializeComponent();
            // Localization needs resources and a manager, so it is skipped in the designer and
            // when no manager was supplied.
            if (!this.DesignMode && manager != null)
            {
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
            }
        }


        /// <summary>
        /// Инициалиация класса. 
        /// </summary>
        /// <param name="guiManager"></param>
        /// <param name="rowToEdit">ссылка на объект БЛ, который нужно редактировать в этом контроле</param>
        /// <param name="parentRowCollection">ссылка на объект БЛ, который является родителем для объекта, который
        /// нужно редактировать. P.S. найти где-то родителя сложно, а как это все делается при инициации - точно знаю</param>
        /// <param name="documentControl">ссылка на объект, в котором используется контрол - может потребоваться при выполнении некоторых действий, например, при открытии форм</param>
        /// <param name="readOnly">тоолько для чтения, или можно изменять значения</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // With no row to edit, language and layout path come from the parent collection's
            // document, so parentRowCollection must not be null in that case; otherwise they come
            // from the row itself.
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDCryptoProvider", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl, "STDCryptoProvider", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            
            // layoutHelper_ is assigned before this call, so propertiesFileName and
            // propertiesFullFileName can be read during base initialization.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// установка префикса
        /// </summary>
        /// <param name="prefix"></param>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        protected override string propertiesFileName
        {
            get
            {
                // Depends on layoutHelper_, which Init creates; reading this before Init has run
                // dereferences a null helper.
                return layoutHelper_.GetSettingsFileName();
            }
        }

        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

        #region Установка значений в контрол

        /// <summary>
        /// Установка контролам значений полей, которые в этом контроле отображаются и редактаруются. 
        /// Сохранение указателя на поля - пояснения см. в документации на конкретное поле
        /// </summary>
        /// <param name="Row"> ссылка на объект БЛ, который в этом контроле будеть редактироваться </param>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // The cast with "as" gives null for a row of another type, and then FIELD_Name throws,
            // so Row must be an STDCryptoProvider.
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name;

            // Each editor also receives this control's DocumentTypeMode and DocumentStructName, so
            // all three behave according to the same document context.
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlLibRef.FieldValue = (Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef;

            fieldControlLibRef.DocumentTypeMode = DocumentTypeMode;
            fieldControlLibRef.DocumentStructName = DocumentStructName;
            fieldControlNote.FieldValue = (Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note;

            fieldControlNote.DocumentTypeMode = DocumentTypeMode;
            fieldControlNote.DocumentStructName = DocumentStructName;

            // Runs after the editors are filled, so the base class sees the current values.
            base.ControlCollectionSetValues(Row);
        }


        /// <summary>
        /// По имени поля возвращает ссылку на поле контрола - может пригодиться при определении группы изменений 
        /// и занесении юзердействия в контрол. 
        /// </summary>
        /// <param name="fieldName"></param>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl fieldControl = null;
            // Keys are field names and matching is case-sensitive; any other name, for example
            // "name", returns null.
            switch (fieldName)
            {
                case "Name":
                    fieldControl = fieldControlName;
                    break;
                case "LibRef":
                    fieldControl = fieldControlLibRef;
                    break;
                case "Note":
                    fieldControl = fieldControlNote;
                    break;
            }
            return fieldControl;
        }
          
        #endregion Установка значений в контрол
              
        #region GUI Actions: Обработка GUI events на уровне контрола
            
        #endregion GUI Actions: Обработка GUI events на уровне контрола
                    
        #region Сохранение значений из контрола в поля в строке БЛ
        /// <summary>
        /// Обработчик кнопки "ОК" (Cохраняет значения полей из контрола в соответствующие поля в БЛ). 
        /// Вывод информационного сообщения об успешном сохранении измененных даных возлагается
        /// на вызывающего.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Each editor writes its current value back into the matching field of the given row;
            // the row must again be an STDCryptoProvider.
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name, Row);
            fieldControlLibRef.ChangeField((Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef, Row);
            fieldControlNote.ChangeField((Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note, Row);

            // The base class runs its own save step after all three fields are written.
            base.ControlCollectionChangeValues(Row);

        }
	    #endregion Сохранение значений из контрола в поля в строке БЛ
          
        #region Additions for new control
        /// <summary>
        /// Инициалиация контрола для редактирования или создания строки.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Resources are looked up by this control's type; GetString returns null for a missing
            // key, so a missing tooltip string reaches ControlInit as null.
            System.ComponentModel.ComponentResourceManager iface = new System.ComponentModel.ComponentResourceManager(typeof(STDCryptoProviderRowControl));
            string errMessage = string.Empty;
            string fieldEditToolTip = string.Empty;
            string fieldCaptionToolTip = string.Empty;
            

            fieldCaptionToolTip = iface.GetString("fieldControlName.FieldCaptionToolTip");
            fieldEditToolTip = iface.GetString("fieldControlName.FieldEditToolTip");

            // Same sequence for every editor: clear XmlValue, set the parent, then ControlInit
            // with the row, the field, read-only mode, and the field's own AllowDBNull and
            // Caption, which replace the designer defaults.
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(
                GUIManager,
                Row,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name,
                ReadOnly,
                Manager,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name.AllowDBNull,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
                );

            // Data changes and error reports from the editor are routed to the base class
            // handlers.
            fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registered under the field's Name; GetFieldControl does not read this collection,
            // but doControlCollectionClear walks it to unhook and dispose every editor.
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name.Name, fieldControlName);
            // When a document control exists it must implement IObjectUISubscriber; otherwise the
            // cast yields null and the call throws.
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Name);

            

            // Same binding as for Name, applied to the LibRef reference editor.
            fieldCaptionToolTip = iface.GetString("fieldControlLibRef.FieldCaptionToolTip");
            fieldEditToolTip = iface.GetString("fieldControlLibRef.FieldEditToolTip");

            fieldControlLibRef.XmlValue = "";
            fieldControlLibRef.ParentControl = this;
            fieldControlLibRef.ControlInit(
                GUIManager,
                Row,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef,
                ReadOnly,
                Manager,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef.AllowDBNull,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
                );

            fieldControlLibRef.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlLibRef.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef.Name, fieldControlLibRef);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlLibRef, (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_LibRef);

            

            // Same binding as for Name, applied to the Note memo editor.
            fieldCaptionToolTip = iface.GetString("fieldControlNote.FieldCaptionToolTip");
            fieldEditToolTip = iface.GetString("fieldControlNote.FieldEditToolTip");

            fieldControlNote.XmlValue = "";
            fieldControlNote.ParentControl = this;
            fieldControlNote.ControlInit(
                GUIManager,
                Row,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note,
                ReadOnly,
                Manager,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note.AllowDBNull,
                (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note.Caption,
                toolTip1,
                fieldCaptionToolTip,
                fieldEditToolTip
                );

            fieldControlNote.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            fieldControlNote.OnSetError += new EventHandler(fieldControl_OnSetError);
            FieldControls.Add((this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note.Name, fieldControlNote);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlNote, (this.Row as BELLERIA.BLL.Objects.STDCryptoProvider.STDCryptoProvider).FIELD_Note);

            // Base initialization runs only after all three editors are bound and registered.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Деинициализация всех вложенных в контрол контролов
        /// </summary>
        /// <returns>Итоговый результат выполнения операции - успешнов 
        /// или нет</returns>
        protected override bool doControlCollectionClear()
        {
            // Stays true unless any step throws; the caller only learns success or failure, not
            // which editor failed.
            bool result = true;
            try
            {
                // обратная инициализация обработчиков событий для всех вложенных компонентов
                foreach (DictionaryEntry entry in FieldControls)
                {
                    FieldControlBase fieldControl = (FieldControlBase)entry.Value;
                    // Removing a new delegate instance works because delegates compare by target
                    // and method, so this detaches the handler added in ControlCollectionInit.
                    fieldControl.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    // Each editor is taken off the panel before it is disposed, so the panel never
                    // holds a disposed child.
                    PanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                // The collection is emptied after the loop, because removing entries while
                // enumerating it is not allowed.
                FieldControls.Clear();
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Возвращает признак успешности проверки данных в полях текущего контрола и в прилинкованных объектах
        /// (объекты коллекции rowControl)
        /// </summary>
        /// <returns></returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits: if Name fails, ValidateFieldValue is never called for LibRef
            // or Note, so only the first invalid field gets checked and flagged.
            bool bRes = true;
            bRes = bRes && fieldControlName.ValidateFieldValue();
            bRes = bRes && fieldControlLibRef.ValidateFieldValue();
            bRes = bRes && fieldControlNote.ValidateFieldValue();

            // Called whatever the outcome, so after-validation processing also runs when a field
            // failed.
            AfterControlCollectionValidate();

            return bRes;
        }


        #endregion Additions for new control
                        
        #region Event Handling
        // Пользователь вошел в панель - надо генерить событие, чтобы тулбар и меню нарисовалось
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // No toolbar or menu update is raised in the designer.
            if (DesignMode) return;
            // Announces this control as the active row control, so the toolbar and menu react to
            // the panel gaining focus.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));

	    }
        #endregion Event Handling

        /// <summary>
        /// ссылка на панель, на которой располагаются все контролы нашего контрола (которые редактруют поля)
        /// </summary>
        protected override Panel PanelMain
        {
            get
            {
                // The designer-created panel serves as the base class's main panel.
                return STDCryptoProviderRowPanelMain;
            }
        }

        /// <summary>
        /// Осуществляет локализацию контрола
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base class is localized first, and then the resources of this type are applied
            // to the summary and the editors.
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager iface = new System.ComponentModel.ComponentResourceManager(typeof(STDCryptoProviderRowControl));

            // The summary template comes from this type's resources and is set only when a row is
            // bound; in the constructor call no row is bound yet, so it is skipped there.
            if (this.Row != null) this.Row.SummaryTemplate = iface.GetString("SummaryTemplate");

	        // Each editor is given the resource set before Localize, so it can read its caption
	        // and tooltips from it.
	        if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = iface;
                fieldControlName.Localize(localizeParameters);
            }
            
	        if (fieldControlLibRef != null)
            {
                fieldControlLibRef.InterfaceResourceSet = iface;
                fieldControlLibRef.Localize(localizeParameters);
            }
            
	        if (fieldControlNote != null)
            {
                fieldControlNote.InterfaceResourceSet = iface;
                fieldControlNote.Localize(localizeParameters);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the field editors are disposed in
            // doControlCollectionClear.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.STDCryptoProviderRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlLibRef = new BELLERIA.GUI.Win.Fields.FieldControlRow(this.GUIObjectManager);
            this.fieldControlNote = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
            this.STDCryptoProviderRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDCryptoProviderRowPanelMain
            // 
            this.STDCryptoProviderRowPanelMain.AutoScroll = true;
            this.STDCryptoProviderRowPanelMain.Controls.Add(this.fieldControlName);
            this.STDCryptoProviderRowPanelMain.Controls.Add(this.fieldControlLibRef);
            this.STDCryptoProviderRowPanelMain.Controls.Add(this.fieldControlNote);
            this.STDCryptoProviderRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDCryptoProviderRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDCryptoProviderRowPanelMain.Name = "STDCryptoProviderRowPanelMain";
            this.STDCryptoProviderRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.STDCryptoProviderRowPanelMain.TabIndex = 0;
            this.STDCryptoProviderRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String((@"0J3QsNC30LLQsNC90LjQtQ==")+(@"")); // Can be overridden in Init
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlLibRef
            // 
            this.fieldControlLibRef.AllowNull = true;
            this.fieldControlLibRef.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String((@"0JHQuNCx0LvQuNC+0YLQtdC60LA=")+(@"")); // Can be overridden in Init
            this.fieldControlLibRef.IsFieldReadOnly = false;
            this.fieldControlLibRef.Location = new System.Drawing.Point(20, 70);
            this.fieldControlLibRef.Name = "fieldControlLibRef";
            this.fieldControlLibRef.Row = null;
            this.fieldControlLibRef.Size = new System.Drawing.Size(450, 50);
            this.fieldControlLibRef.TabIndex = 1;
            this.fieldControlLibRef.Value = null;
            // 
            // fieldControlNote
            // 
            this.fieldControlNote.AllowNull = true;
            this.fieldControlNote.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String((@"0J7Qv9C40YHQsNC90LjQtQ==")+(@"")); // Can be overridden in Init
            this.fieldControlNote.IsFieldReadOnly = false;
            this.fieldControlNote.Location = new System.Drawing.Point(20, 120);
            this.fieldControlNote.Name = "fieldControlNote";
            this.fieldControlNote.Row = null;
            this.fieldControlNote.Size = new System.Drawing.Size(450, 50);
            this.fieldControlNote.TabIndex = 1;
            this.fieldControlNote.Value = null;
            // 
            // STDCryptoProviderRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDCryptoProviderRowPanelMain);
            this.Name = "STDCryptoProviderRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDCryptoProviderRowPanelMain, 0);
            this.STDCryptoProviderRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Custom Code
        /// <summary>
        /// Extension points of the base class left empty here, so these moments of the lifecycle
        /// add no extra behaviour for this row type.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {
        }

        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        protected override void AfterFormDesign_CustomCode()
        {
        }

        protected override void AfterSetButtons_CustomCode()
        {
        }

        protected override void AfterDelete_CustomCode()
        {
        }

        protected override void AfterEdit_CustomCode()
        {
        }

        protected override void AfterSelection_CustomCode()
        {
        }

        protected override void BeforeEdit_CustomCode()
        {
        }
        #endregion

    }
}
