/*
 * Edits one row of type STDEntityLeaderShip in "DRAFT" mode: a WinForms user control that places
 * eleven typed field controls (sequence, position, names, flags, start and end dates) on one
 * scrolling panel and keeps them in step with the row. The constructor builds the controls and
 * localizes them, and Init builds the layout helper before handing over to PieceRowControlBase.
 * The overridden hooks share the Row, the FieldControls dictionary and the panel:
 * ControlCollectionInit binds each control to its row field and subscribes its events,
 * ControlCollectionSetValues pushes row fields into the controls, ControlCollectionChangeValues
 * writes control values back, ControlCollectionValidate checks them in a fixed order, and
 * doControlCollectionClear detaches and disposes them. Each hook casts Row to STDEntityLeaderShip,
 * so a row of any other type fails with InvalidCastException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BELLERIA.Common;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Document;
using Drawing = System.Drawing;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    using System;
    using BELLERIA.BLL.Common.Utils;
    using BELLERIA.BLL;
    /// <summary>
    ///Представляет строку таблицы "Руководители", предназначенную для ввода и редактирования данных. 
    /// </summary>
    public class STDEntityLeaderShipRowControl_DRAFT : BELLERIA.GUI.Win.Common.PieceRowControlBase, IRowControl
    {
        /// <summary>
        /// Hosts all eleven field controls and fills the whole user control (Dock Fill). AutoScroll
        /// is on because the layout overflows it: ten controls are stacked at x=20 in 50-pixel
        /// steps from y=20 to y=470, so the column ends at y=520, while the panel is 734x279.
        /// IsAccount sits alone at x=490, y=20. PanelMain exposes this panel to the base class, and
        /// doControlCollectionClear removes field controls from it.
        /// </summary>
        private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "Sequence". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "PositionName". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlPositionName;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "FullName". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlFullName;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "ShortName". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlShortName;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "IsActual". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsActual;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "IsDefault". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDefault;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "ChiefLegal". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlChiefLegal;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "IsChief". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsChief;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "DateStart". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateStart;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "DateEnd". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlDateTime fieldControlDateEnd;

        /// <summary>
        ///Создает приcоединенный элемент управления, соответствующий полю "IsAccount". 
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsAccount;

        /// <summary>
        /// Parameterless constructor for ControlDesigner
        /// </summary>
        public STDEntityLeaderShipRowControl_DRAFT()
            : this(null)
        {
        }

        /// <summary>
        /// Starts as an empty string and changes only through setPropertiesPrefix. Its initializer
        /// runs before any constructor body, so it is set even though it is declared after the
        /// parameterless constructor.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The designer reaches this constructor through the parameterless one with a null manager.
        /// Code that gets a real manager also gets localization at construction time.
        /// </summary>
        public STDEntityLeaderShipRowControl_DRAFT(IGUIObjectManager manager)
            : base(manager)
        {
            // These base fields are assigned before InitializeComponent and Localize run, so
            // anything reading them during those calls already sees the "DRAFT" mode and the
            // "STDEntityLeaderShip" structure name. ControlCollectionSetValues later copies this
            // control's DocumentTypeMode and DocumentStructName into every field control.
            documentTypeMode_ = "DRAFT";
            documentStructName_ = "STDEntityLeaderShip";
            // Runs after the base constructor, so the GUIObjectManager that InitializeComponent
            // passes to each new field control comes from the fully constructed base.
            InitializeComponent();

            // Localization is skipped in the designer and whenever the manager is null. This
            // covers every instance made through the parameterless constructor, because it passes
            // null.
            if (!DesignMode)
                if (manager != null)
                {
                    // Takes the culture from Application.CurrentCulture, which is the current
                    // thread's culture, so the control follows the UI thread's language at the
                    // moment it is built. The three flags are passed as they stand.
                    LocalizeParameters localizeParameters = new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false);
                    // Localize leads to doLocalize below. At this point Init has not yet supplied
                    // a row, which is why doLocalize must tolerate a null Row.
                    this.Localize(localizeParameters);
                }
        }

        /// <summary>
        /// Инициализация объекта элемента управления редактирования строки (строка является защищённой) и параметров редактирования
        /// </summary>
        /// <param name="guiManager">Менеджер пользовательского интерфейса</param>
        /// <param name="rowToEdit">Строка, которую нужно отобразить для редактирования. Если здесь передать null, то в этом элементе управления строка будет создана</param>
        /// <param name="parentRowCollection">Подчиненная коллекция родителя из таблицы, где родительская строка, подчиненная тому, которая rowToEdit</param>
        /// <param name="documentControl">Родительский элемент управления редактирования документа</param>
        /// <param name="readOnly">Признак "только чтение", если передать True, то элемент будет создан только для показа строки без возможности редактирования.</param>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout helper needs a language and a layouts path. These come from the row being
            // edited when there is one, and from the parent collection's document when the row is
            // to be created here.
            if (rowToEdit == null)
            {
                // When rowToEdit is null, parentRowCollection and its Document must be non-null.
                // Otherwise this line throws NullReferenceException before base.Init is reached.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDEntityLeaderShip", "DRAFT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            }
            else
            {
                // The row's own Language and its manager's SessionInfo.PathLayouts are used, so
                // parentRowCollection is not touched on this branch.
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDEntityLeaderShip", "DRAFT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            }
            // Called only after layoutHelper_ is assigned. The overridden propertiesFileName and
            // propertiesFullFileName dereference layoutHelper_, so any use of them during
            // base.Init depends on this order.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Only stores the value; no member in this file reads prop_extra_prefix.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Delegates to layoutHelper_, so reading it before Init has assigned the helper would
        /// dereference an unset field.
        /// </summary>
        protected override string propertiesFileName => layoutHelper_.GetSettingsFileName();

        /// <summary>
        /// Like propertiesFileName, this depends on Init having created layoutHelper_. It returns
        /// the helper's full file name rather than the settings file name.
        /// </summary>
        protected override string propertiesFullFileName => layoutHelper_.FileName;

        /// <summary>
        /// Отображает значения полей строки в соответствующих элементах управления
        /// </summary>
        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            // Each control gets the row's field object itself as FieldValue, not a copied value,
            // and is then tagged with this control's mode and structure name. The same three steps
            // repeat for all eleven fields in declaration order.
            this.fieldControlSequence.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence;
            this.fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlSequence.DocumentStructName = this.DocumentStructName;
            this.fieldControlPositionName.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName;
            this.fieldControlPositionName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlPositionName.DocumentStructName = this.DocumentStructName;
            this.fieldControlFullName.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName;
            this.fieldControlFullName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlFullName.DocumentStructName = this.DocumentStructName;
            this.fieldControlShortName.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName;
            this.fieldControlShortName.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlShortName.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsActual.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual;
            this.fieldControlIsActual.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsActual.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsDefault.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault;
            this.fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsDefault.DocumentStructName = this.DocumentStructName;
            this.fieldControlChiefLegal.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal;
            this.fieldControlChiefLegal.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlChiefLegal.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsChief.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief;
            this.fieldControlIsChief.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsChief.DocumentStructName = this.DocumentStructName;
            this.fieldControlDateStart.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart;
            this.fieldControlDateStart.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDateStart.DocumentStructName = this.DocumentStructName;
            this.fieldControlDateEnd.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd;
            this.fieldControlDateEnd.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlDateEnd.DocumentStructName = this.DocumentStructName;
            this.fieldControlIsAccount.FieldValue = ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount;
            this.fieldControlIsAccount.DocumentTypeMode = this.DocumentTypeMode;
            this.fieldControlIsAccount.DocumentStructName = this.DocumentStructName;
            // The base implementation runs only after all eleven controls are populated, so any
            // base logic that reads the controls sees the new values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Идентификация элемента управления по имени
        /// </summary>
        /// <param name="fieldName">Имя соответствующего поля в строке</param>
        /// <returns>IFieldControl - созданный элемент управления </returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name not matched below, so callers must handle a null result.
            IFieldControl result = null;
            switch (fieldName)
            {
                // The switch compares the exact, case-sensitive field names. For example,
                // "sequence" falls through and returns null, while "Sequence" returns
                // fieldControlSequence.
                case "Sequence": result = this.fieldControlSequence; break;
                case "PositionName": result = this.fieldControlPositionName; break;
                case "FullName": result = this.fieldControlFullName; break;
                case "ShortName": result = this.fieldControlShortName; break;
                case "IsActual": result = this.fieldControlIsActual; break;
                case "IsDefault": result = this.fieldControlIsDefault; break;
                case "ChiefLegal": result = this.fieldControlChiefLegal; break;
                case "IsChief": result = this.fieldControlIsChief; break;
                case "DateStart": result = this.fieldControlDateStart; break;
                case "DateEnd": result = this.fieldControlDateEnd; break;
                case "IsAccount": result = this.fieldControlIsAccount; break;
            }
            // Returns the designer-created field instance even after doControlCollectionClear has
            // removed it from FieldControls.
            return result;
        }

        /// <summary>
        /// Заполняет поля строки значениями их соответствующих элементов редактирования
        /// </summary>
        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            // The reverse of ControlCollectionSetValues: each control writes its current value
            // into the matching row field through ChangeField, which also receives the row itself.
            // Fields are written in declaration order, from Sequence to IsAccount.
            this.fieldControlSequence.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence, Row);
            this.fieldControlPositionName.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName, Row);
            this.fieldControlFullName.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName, Row);
            this.fieldControlShortName.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName, Row);
            this.fieldControlIsActual.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual, Row);
            this.fieldControlIsDefault.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault, Row);
            this.fieldControlChiefLegal.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal, Row);
            this.fieldControlIsChief.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief, Row);
            this.fieldControlDateStart.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart, Row);
            this.fieldControlDateEnd.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd, Row);
            this.fieldControlIsAccount.ChangeField(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount, Row);
            // The base implementation runs after every field has been written, so it sees the row
            // fully updated.
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создает присоединенные элементы управления соответствующие полям строки, которые должны отображаться в группе в соответствии с конструируемой формой ввода
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // Looks up resources for this control type. The same lookup in doLocalize supplies the
            // summary template and the field resource sets.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_DRAFT));
            // The three strings are declared together and reused for every field.
            // relationCaptionToolTip is never assigned beyond this initial empty value.
            string fieldCaptionToolTip = string.Empty, fieldEditToolTip = string.Empty, relationCaptionToolTip = string.Empty;
            // ResourceManager.GetString returns null when the key is missing, so a field with no
            // tooltip resource passes null tooltips to ControlInit rather than failing.
            fieldCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");
            // ParentControl is set before ControlInit, so the control already knows its owner
            // while it initializes.
            this.fieldControlSequence.ParentControl = this;
            // Binds the control to the row field and takes nullability (AllowDBNull) and caption
            // from the field's metadata. It also passes the ReadOnly flag from Init and the shared
            // toolTip1, so a read-only Init yields read-only field controls.
            this.fieldControlSequence.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            // Every field control reports edits to the same handler, ctl_OnDataChanged.
            // doControlCollectionClear removes exactly this subscription again.
            this.fieldControlSequence.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            // Error notifications from every field go to fieldControl_OnSetError.
            this.fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // Keys the dictionary by the row field's Name. doControlCollectionClear enumerates
            // this dictionary and then clears it, so a later ControlCollectionInit starts from an
            // empty collection.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence.Name, this.fieldControlSequence);
            // A field is subscribed with the document control only when one was given to Init.
            // Without it, the field control still works but the document is not told about it.
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlSequence, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_Sequence);
            // PositionName follows the same six steps as Sequence: tooltips, parent, ControlInit,
            // the two event subscriptions, dictionary registration and optional document
            // subscription. The remaining fields repeat them in declaration order.
            fieldCaptionToolTip = resources.GetString("fieldControlPositionName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlPositionName.FieldEditToolTip");
            this.fieldControlPositionName.ParentControl = this;
            this.fieldControlPositionName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlPositionName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlPositionName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName.Name, this.fieldControlPositionName);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlPositionName, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_PositionName);
            fieldCaptionToolTip = resources.GetString("fieldControlFullName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlFullName.FieldEditToolTip");
            this.fieldControlFullName.ParentControl = this;
            this.fieldControlFullName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlFullName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlFullName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName.Name, this.fieldControlFullName);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlFullName, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_FullName);
            fieldCaptionToolTip = resources.GetString("fieldControlShortName.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlShortName.FieldEditToolTip");
            this.fieldControlShortName.ParentControl = this;
            this.fieldControlShortName.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlShortName.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlShortName.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName.Name, this.fieldControlShortName);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlShortName, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ShortName);
            fieldCaptionToolTip = resources.GetString("fieldControlIsActual.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsActual.FieldEditToolTip");
            this.fieldControlIsActual.ParentControl = this;
            this.fieldControlIsActual.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsActual.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsActual.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual.Name, this.fieldControlIsActual);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsActual, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsActual);
            fieldCaptionToolTip = resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsDefault.FieldEditToolTip");
            this.fieldControlIsDefault.ParentControl = this;
            this.fieldControlIsDefault.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsDefault.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsDefault.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault.Name, this.fieldControlIsDefault);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsDefault, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsDefault);
            fieldCaptionToolTip = resources.GetString("fieldControlChiefLegal.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlChiefLegal.FieldEditToolTip");
            this.fieldControlChiefLegal.ParentControl = this;
            this.fieldControlChiefLegal.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlChiefLegal.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlChiefLegal.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal.Name, this.fieldControlChiefLegal);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlChiefLegal, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_ChiefLegal);
            fieldCaptionToolTip = resources.GetString("fieldControlIsChief.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsChief.FieldEditToolTip");
            this.fieldControlIsChief.ParentControl = this;
            this.fieldControlIsChief.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsChief.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsChief.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief.Name, this.fieldControlIsChief);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsChief, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsChief);
            fieldCaptionToolTip = resources.GetString("fieldControlDateStart.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDateStart.FieldEditToolTip");
            this.fieldControlDateStart.ParentControl = this;
            this.fieldControlDateStart.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlDateStart.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlDateStart.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart.Name, this.fieldControlDateStart);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlDateStart, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateStart);
            fieldCaptionToolTip = resources.GetString("fieldControlDateEnd.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlDateEnd.FieldEditToolTip");
            this.fieldControlDateEnd.ParentControl = this;
            this.fieldControlDateEnd.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlDateEnd.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlDateEnd.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd.Name, this.fieldControlDateEnd);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlDateEnd, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_DateEnd);
            // IsAccount is registered last. It is the only control placed in the second column
            // (x=490) of the panel.
            fieldCaptionToolTip = resources.GetString("fieldControlIsAccount.FieldCaptionToolTip");
            fieldEditToolTip = resources.GetString("fieldControlIsAccount.FieldEditToolTip");
            this.fieldControlIsAccount.ParentControl = this;
            this.fieldControlIsAccount.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount, ReadOnly, base.Manager, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount.AllowDBNull, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount.Caption, this.toolTip1, fieldCaptionToolTip, fieldEditToolTip);
            this.fieldControlIsAccount.OnDataChanged += new FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsAccount.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount.Name, this.fieldControlIsAccount);
            if (this.documentControl_ != null) this.documentControl_.SubScribe_Field(Row, this.fieldControlIsAccount, ((BELLERIA.BLL.Objects.STDLegalEntity.STDEntityLeaderShip)Row).FIELD_IsAccount);

            // Runs after all eleven controls are registered in FieldControls, so the base
            // implementation sees the complete set.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Убирает элементоа управления
        /// </summary>
        /// <returns>Если значение true, то очистка прошла успешно</returns>
        protected override bool doControlCollectionClear()
        {
            // Stays true unless something inside the loop or the Clear call throws.
            bool result = true;
            try
            {
                // Enumerates the dictionary, so entries cannot be removed inside the loop. The
                // dictionary is emptied with Clear only after the loop ends.
                foreach (DictionaryEntry field in FieldControls)
                {
                    // Every value added by ControlCollectionInit is a FieldControlBase subclass
                    // (Int, String, Enum or DateTime), so the cast holds for entries registered
                    // there.
                    FieldControlBase control = (FieldControlBase)field.Value;
                    // A new delegate built from the same target and method compares equal to the
                    // one added in ControlCollectionInit, so this removes that subscription.
                    control.OnDataChanged -= new FieldEventHandler(this.ctl_OnDataChanged);
                    // The control is removed from the panel before being disposed, so the panel no
                    // longer holds a disposed child.
                    STDLegalEntityRowPanelMain.Controls.Remove(control);
                    // After this, the public fieldControl… fields still reference the disposed
                    // instances.
                    control.Dispose();
                }
                // Empties the dictionary so that a later ControlCollectionInit can register the
                // fields again without their old entries.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception stops the teardown partway. Controls handled before the failure
                // are already detached and disposed, and the dictionary may still hold entries.
                result = false;
            }
            // The caller only learns success or failure; the exception itself is discarded.
            return result;
        }

        /// <summary>
        /// Проверяет элементы управления на пустые значения. Проверка прекращается на первом поле, не прошедшем проверку.
        /// </summary>
        /// <returns>Метод возвращает true в том случае, если все обязательные поля элементов заполнены. В противном случае возвращается false</returns>
        protected override bool ControlCollectionValidate()
        {
            // The chained && short-circuits: after the first false, no later ValidateFieldValue is
            // called. For example, if PositionName fails, FullName through IsAccount are not
            // checked and the result is false.
            bool result = true;
            // Validation follows declaration order, so this order decides which field is reported
            // first when several are invalid.
            result = result && this.fieldControlSequence.ValidateFieldValue();
            result = result && this.fieldControlPositionName.ValidateFieldValue();
            result = result && this.fieldControlFullName.ValidateFieldValue();
            result = result && this.fieldControlShortName.ValidateFieldValue();
            result = result && this.fieldControlIsActual.ValidateFieldValue();
            result = result && this.fieldControlIsDefault.ValidateFieldValue();
            result = result && this.fieldControlChiefLegal.ValidateFieldValue();
            result = result && this.fieldControlIsChief.ValidateFieldValue();
            result = result && this.fieldControlDateStart.ValidateFieldValue();
            result = result && this.fieldControlDateEnd.ValidateFieldValue();
            result = result && this.fieldControlIsAccount.ValidateFieldValue();
            // Runs whether or not validation passed. Its outcome does not change the returned
            // result.
            AfterControlCollectionValidate();
            return result;
        }

        /// <internalonly/>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // The designer also raises Enter, so the guard keeps selection events out of design
            // time.
            if (DesignMode)
                return;
            // Raised when focus enters the main panel (the handler is wired in
            // InitializeComponent). It announces this row control as the selected item of type
            // IRowControl.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Lets the base class reach the panel that holds the field controls without knowing its
        /// name.
        /// </summary>
        protected override Panel PanelMain => STDLegalEntityRowPanelMain;

        /// <summary>
        /// Runs from Localize, first in the constructor (before Init) and later whenever Localize
        /// is called again.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localizes first. This class then localizes its own field controls only when
            // interface localization is requested.
            base.doLocalize(localizeParameters);
            // When LocalizeInterface is false, nothing below runs: no summary template and no
            // field resource sets are applied.
            if (localizeParameters.LocalizeInterface)
            {
                // Each call creates a new resource manager for this type and shares it among all
                // field controls below.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_DRAFT));
                // Row is null when the constructor localizes, because Init has not yet supplied a
                // row. In that case the summary template is not set.
                if (Row != null)
                    Row.SummaryTemplate = resources.GetString("SummaryTemplate");

                // Each field control gets the shared resource set before its own Localize call, so
                // it can resolve its captions and tooltips from this type's resources. The null
                // checks protect calls made before InitializeComponent has created the controls.
                if (this.fieldControlSequence != null)
                {
                    this.fieldControlSequence.InterfaceResourceSet = resources;
                    this.fieldControlSequence.Localize(localizeParameters);
                }

                if (this.fieldControlPositionName != null)
                {
                    this.fieldControlPositionName.InterfaceResourceSet = resources;
                    this.fieldControlPositionName.Localize(localizeParameters);
                }

                if (this.fieldControlFullName != null)
                {
                    this.fieldControlFullName.InterfaceResourceSet = resources;
                    this.fieldControlFullName.Localize(localizeParameters);
                }

                if (this.fieldControlShortName != null)
                {
                    this.fieldControlShortName.InterfaceResourceSet = resources;
                    this.fieldControlShortName.Localize(localizeParameters);
                }

                if (this.fieldControlIsActual != null)
                {
                    this.fieldControlIsActual.InterfaceResourceSet = resources;
                    this.fieldControlIsActual.Localize(localizeParameters);
                }

                if (this.fieldControlIsDefault != null)
                {
                    this.fieldControlIsDefault.InterfaceResourceSet = resources;
                    this.fieldControlIsDefault.Localize(localizeParameters);
                }

                if (this.fieldControlChiefLegal != null)
                {
                    this.fieldControlChiefLegal.InterfaceResourceSet = resources;
                    this.fieldControlChiefLegal.Localize(localizeParameters);
                }

                if (this.fieldControlIsChief != null)
                {
                    this.fieldControlIsChief.InterfaceResourceSet = resources;
                    this.fieldControlIsChief.Localize(localizeParameters);
                }

                if (this.fieldControlDateStart != null)
                {
                    this.fieldControlDateStart.InterfaceResourceSet = resources;
                    this.fieldControlDateStart.Localize(localizeParameters);
                }

                if (this.fieldControlDateEnd != null)
                {
                    this.fieldControlDateEnd.InterfaceResourceSet = resources;
                    this.fieldControlDateEnd.Localize(localizeParameters);
                }

                if (this.fieldControlIsAccount != null)
                {
                    this.fieldControlIsAccount.InterfaceResourceSet = resources;
                    this.fieldControlIsAccount.Localize(localizeParameters);
                }

            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call (from Dispose(), not from a finalizer) releases the designer
            // container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base disposal always runs, whether or not the container was present.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDEntityLeaderShipRowControl_DRAFT));
            this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
            this.fieldControlPositionName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlFullName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlShortName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsActual = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlChiefLegal = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
            this.fieldControlIsChief = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlDateStart = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlDateEnd = new BELLERIA.GUI.Win.Fields.FieldControlDateTime(this.GUIObjectManager);
            this.fieldControlIsAccount = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.STDLegalEntityRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // STDLegalEntityRowPanelMain
            // 
            this.STDLegalEntityRowPanelMain.AutoScroll = true;
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlPositionName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlFullName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlShortName);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsActual);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlChiefLegal);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsChief);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlDateStart);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlDateEnd);
            this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsAccount);
            this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
            this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
            this.STDLegalEntityRowPanelMain.TabIndex = 4;
            this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlSequence
            // 
            this.fieldControlSequence.AllowNull = true;
            this.fieldControlSequence.FieldCaption = SystemUtils.StringFromBase64String("4oSW");
            this.fieldControlSequence.IsFieldReadOnly = false;
            this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
            this.fieldControlSequence.Name = "fieldControlSequence";
            this.fieldControlSequence.Row = null;
            this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
            this.fieldControlSequence.TabIndex = 0;
            this.fieldControlSequence.Value = null;
            // 
            // fieldControlPositionName
            // 
            this.fieldControlPositionName.AllowNull = true;
            this.fieldControlPositionName.FieldCaption = SystemUtils.StringFromBase64String("0JTQvtC70LbQvdC+0YHRgtGM");
            this.fieldControlPositionName.IsFieldReadOnly = false;
            this.fieldControlPositionName.Location = new System.Drawing.Point(20, 70);
            this.fieldControlPositionName.Name = "fieldControlPositionName";
            this.fieldControlPositionName.Row = null;
            this.fieldControlPositionName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlPositionName.TabIndex = 0;
            this.fieldControlPositionName.Value = null;
            // 
            // fieldControlFullName
            // 
            this.fieldControlFullName.AllowNull = true;
            this.fieldControlFullName.FieldCaption = SystemUtils.StringFromBase64String("0J/QvtC70L3QvtC1INC40LzRjw==");
            this.fieldControlFullName.IsFieldReadOnly = false;
            this.fieldControlFullName.Location = new System.Drawing.Point(20, 120);
            this.fieldControlFullName.Name = "fieldControlFullName";
            this.fieldControlFullName.Row = null;
            this.fieldControlFullName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFullName.TabIndex = 0;
            this.fieldControlFullName.Value = null;
            // 
            // fieldControlShortName
            // 
            this.fieldControlShortName.AllowNull = true;
            this.fieldControlShortName.FieldCaption = SystemUtils.StringFromBase64String("0KHQvtC60YDQsNGJ0ZHQvdC90L7QtSDQuNC80Y8=");
            this.fieldControlShortName.IsFieldReadOnly = false;
            this.fieldControlShortName.Location = new System.Drawing.Point(20, 170);
            this.fieldControlShortName.Name = "fieldControlShortName";
            this.fieldControlShortName.Row = null;
            this.fieldControlShortName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlShortName.TabIndex = 0;
            this.fieldControlShortName.Value = null;
            // 
            // fieldControlIsActual
            // 
            this.fieldControlIsActual.AllowNull = true;
            this.fieldControlIsActual.FieldCaption = SystemUtils.StringFromBase64String("0JTQtdC50YHRgtCy0YPRjtGJ0LjQuQ==");
            this.fieldControlIsActual.IsFieldReadOnly = false;
            this.fieldControlIsActual.Location = new System.Drawing.Point(20, 220);
            this.fieldControlIsActual.Name = "fieldControlIsActual";
            this.fieldControlIsActual.Row = null;
            this.fieldControlIsActual.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsActual.TabIndex = 0;
            this.fieldControlIsActual.Value = null;
            // 
            // fieldControlIsDefault
            // 
            this.fieldControlIsDefault.AllowNull = true;
            this.fieldControlIsDefault.FieldCaption = SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
            this.fieldControlIsDefault.IsFieldReadOnly = false;
            this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 270);
            this.fieldControlIsDefault.Name = "fieldControlIsDefault";
            this.fieldControlIsDefault.Row = null;
            this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsDefault.TabIndex = 0;
            this.fieldControlIsDefault.Value = null;
            // 
            // fieldControlChiefLegal
            // 
            this.fieldControlChiefLegal.AllowNull = true;
            this.fieldControlChiefLegal.FieldCaption = SystemUtils.StringFromBase64String("0J7RgdC90L7QstCw0L3QuNC1INC00LvRjyDQtNC10LnRgdGC0LLQuNGP");
            this.fieldControlChiefLegal.IsFieldReadOnly = false;
            this.fieldControlChiefLegal.Location = new System.Drawing.Point(20, 320);
            this.fieldControlChiefLegal.Name = "fieldControlChiefLegal";
            this.fieldControlChiefLegal.Row = null;
            this.fieldControlChiefLegal.Size = new System.Drawing.Size(450, 50);
            this.fieldControlChiefLegal.TabIndex = 0;
            this.fieldControlChiefLegal.Value = null;
            // 
            // fieldControlIsChief
            // 
            this.fieldControlIsChief.AllowNull = true;
            this.fieldControlIsChief.FieldCaption = SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0LvRjNC90YvQuSDQtNC40YDQtdC60YLQvtGA");
            this.fieldControlIsChief.IsFieldReadOnly = false;
            this.fieldControlIsChief.Location = new System.Drawing.Point(20, 370);
            this.fieldControlIsChief.Name = "fieldControlIsChief";
            this.fieldControlIsChief.Row = null;
            this.fieldControlIsChief.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsChief.TabIndex = 0;
            this.fieldControlIsChief.Value = null;
            // 
            // fieldControlDateStart
            // 
            this.fieldControlDateStart.AllowNull = true;
            this.fieldControlDateStart.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L3QsNGH0LDQu9CwINC/0L7Qu9C90L7QvNC+0YfQuNC5");
            this.fieldControlDateStart.IsFieldReadOnly = false;
            this.fieldControlDateStart.Location = new System.Drawing.Point(20, 420);
            this.fieldControlDateStart.Name = "fieldControlDateStart";
            this.fieldControlDateStart.Row = null;
            this.fieldControlDateStart.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateStart.TabIndex = 0;
            this.fieldControlDateStart.Value = null;
            // 
            // fieldControlDateEnd
            // 
            this.fieldControlDateEnd.AllowNull = true;
            this.fieldControlDateEnd.FieldCaption = SystemUtils.StringFromBase64String("0JTQsNGC0LAg0L7QutC+0L3Rh9Cw0L3QuNGPINC/0L7Qu9C90L7QvNC+0YfQuNC5");
            this.fieldControlDateEnd.IsFieldReadOnly = false;
            this.fieldControlDateEnd.Location = new System.Drawing.Point(20, 470);
            this.fieldControlDateEnd.Name = "fieldControlDateEnd";
            this.fieldControlDateEnd.Row = null;
            this.fieldControlDateEnd.Size = new System.Drawing.Size(450, 50);
            this.fieldControlDateEnd.TabIndex = 0;
            this.fieldControlDateEnd.Value = null;
            // 
            // fieldControlIsAccount
            // 
            this.fieldControlIsAccount.AllowNull = true;
            this.fieldControlIsAccount.FieldCaption = SystemUtils.StringFromBase64String("0JPQu9Cw0LLQvdGL0Lkg0LHRg9GF0LPQsNC70YLQtdGA");
            this.fieldControlIsAccount.IsFieldReadOnly = false;
            this.fieldControlIsAccount.Location = new System.Drawing.Point(490, 20);
            this.fieldControlIsAccount.Name = "fieldControlIsAccount";
            this.fieldControlIsAccount.Row = null;
            this.fieldControlIsAccount.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsAccount.TabIndex = 0;
            this.fieldControlIsAccount.Value = null;
            // 
            // STDEntityLeaderShipRowControl_DRAFT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.STDLegalEntityRowPanelMain);
            this.Name = "STDEntityLeaderShipRowControl_DRAFT";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
            this.STDLegalEntityRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
