/*
 * Shows and edits one WP2_2Implementation row in a Windows Forms row control through five field
 * controls: FieldSequence, Name, Caption, ThePlatform and TheStyle. Init builds the LayoutHelper
 * for the row before calling the base Init, and the two properties-file getters read from that
 * helper. ControlCollectionInit binds each field control to its row field, hooks the change and
 * error handlers, records the control in FieldControls and subscribes it to the document control
 * when there is one. ControlCollectionSetValues copies row fields into the controls,
 * ControlCollectionChangeValues writes control values back to the row, ControlCollectionValidate
 * checks them in sequence and doControlCollectionClear detaches and disposes them. Localization
 * sets the row's summary template and gives one resource manager to every field control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;


using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.FDWorkPlace;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Fields;

using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using RowEventArgument = BELLERIA.GUI.GUIEvents.RowEventArgument;
using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDWorkPlace
{
    ///<summary>
    ///Родительский класс - PieceRowControlBase
    ///</summary>
    public partial class WP2_2ImplementationRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        #region Конструкторы
        /// <summary>
        /// Chains to the other constructor with a null manager, which skips the Localize call
        /// there.
        /// </summary>
        public WP2_2ImplementationRowControl() : this(null)
        { }

        /// <summary>
        /// Localization runs only with a manager and outside design mode, and it uses the current
        /// application culture.
        /// </summary>
        public WP2_2ImplementationRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            // InitializeComponent must run before Localize, because doLocalize reads the field
            // controls it creates; any control still null there is skipped by the checks in
            // doLocalize.
            InitializeComponent();

            //Перевод контрола на нужный язык, если это не дизайнер
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }
        #endregion
        #region Инициализация
        /// <summary>
        /// Установить объект-приемник событий от строки
        /// Наследники могут переопределить для присваивания новой ссылки
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // The layout language and layouts path come from the row when one is given, otherwise
            // from the parent collection's document, so with a null row parentRowCollection must
            // not be null. Both branches use the RowControl layout type and the name
            // "WP2_2Implementation".
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2Implementation", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "WP2_2Implementation", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            // layoutHelper_ is assigned before base.Init, so propertiesFileName and
            // propertiesFullFileName already return this row's layout files if base initialization
            // reads them.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Replaces the stored prefix; until this is called the prefix stays empty.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// Starts as an empty string, so it is null only if setPropertiesPrefix is given null.
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        /// <summary>
        /// Вернуть местонахождение файла свойств
        /// </summary>
        protected override string propertiesFileName
        {
            // Depends on layoutHelper_ from Init; this is the helper's settings file name, while
            // propertiesFullFileName below returns the helper's FileName.
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Вернуть местонахождение файла свойств на диске
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        /// <summary>
        /// Инициализация контролов полей класса Row на основании реализованных полей объекта.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {

            // Each block hands the row's field object to its control, along with the document type
            // mode and struct name. Row must be a WP2_2Implementation: the 'as' cast yields null
            // for any other row type, and the member access then throws NullReferenceException.
            fieldControlFieldSequence.FieldValue = (Row as WP2_2Implementation).FIELD_FieldSequence;
            fieldControlFieldSequence.DocumentTypeMode = DocumentTypeMode;
            fieldControlFieldSequence.DocumentStructName = DocumentStructName;


            fieldControlName.FieldValue = (Row as WP2_2Implementation).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;


            fieldControlCaption.FieldValue = (Row as WP2_2Implementation).FIELD_Caption;
            fieldControlCaption.DocumentTypeMode = DocumentTypeMode;
            fieldControlCaption.DocumentStructName = DocumentStructName;


            fieldControlThePlatform.FieldValue = (Row as WP2_2Implementation).FIELD_ThePlatform;
            fieldControlThePlatform.DocumentTypeMode = DocumentTypeMode;
            fieldControlThePlatform.DocumentStructName = DocumentStructName;


            fieldControlTheStyle.FieldValue = (Row as WP2_2Implementation).FIELD_TheStyle;
            fieldControlTheStyle.DocumentTypeMode = DocumentTypeMode;
            fieldControlTheStyle.DocumentStructName = DocumentStructName;


            // The base call runs only after all five controls hold their fields, so base logic
            // sees them already filled.
            base.ControlCollectionSetValues(Row);
        }


        /// <summary>
        /// Получить контрол поля по имени
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            // Stays null for any name outside the five cases; matching is case-sensitive, so
            // "name" returns null while "Name" returns fieldControlName.
            IFieldControl ctl = null;

            switch (fieldName)
            {
                case "FieldSequence":
                    ctl = fieldControlFieldSequence;
                    break;
                
                
                case "Name":
                    ctl = fieldControlName;
                    break;
                
                
                case "Caption":
                    ctl = fieldControlCaption;
                    break;
                
                
                case "ThePlatform":
                    ctl = fieldControlThePlatform;
                    break;
                
                
                case "TheStyle":
                    ctl = fieldControlTheStyle;
                    break;
                
                
            }
            return ctl;
        }

        /// <summary>
        /// Изменение значений полей класса Row при изменении значений контролов на основании реализованных полей объекта.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Reverse of ControlCollectionSetValues: each control writes its current value into
            // the matching field of the same row, which is also passed in; the base call follows
            // the five fields.
            fieldControlFieldSequence.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence, Row);
            fieldControlName.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name, Row);
            fieldControlCaption.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption, Row);
            fieldControlThePlatform.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform, Row);
            fieldControlTheStyle.ChangeField((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Инициализация контролов полей класса Row на основании реализованных полей объекта.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // One resource manager keyed on this type serves every tool-tip lookup below;
            // GetString returns null for a key that is not in the resources.
            System.ComponentModel.ComponentResourceManager LocalizationResource = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationRowControl));

            string LabelToolTip = string.Empty;
            string TextToolTip = string.Empty;


            // Создаем контрол отображения значения поля "Поле"
            TextToolTip = LocalizationResource.GetString("fieldControlFieldSequence.FieldCaptionToolTip");
            // TextToolTip holds the FieldCaptionToolTip resource and LabelToolTip the
            // FieldEditToolTip resource; ControlInit receives them in that order as its last two
            // arguments.
            LabelToolTip = LocalizationResource.GetString("fieldControlFieldSequence.FieldEditToolTip");
            // XmlValue and ParentControl are set before ControlInit, so both are already in place
            // when it runs.
            fieldControlFieldSequence.XmlValue = "";
            fieldControlFieldSequence.ParentControl = this;
            // ControlInit gets the GUI manager, the row and its field, the read-only flag, the
            // object manager, the field's AllowDBNull and Caption, and the shared toolTip1 with
            // both tool-tip texts.
            fieldControlFieldSequence.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence.Caption, this.toolTip1, TextToolTip, LabelToolTip);
            // Определяем обработчики событий
            fieldControlFieldSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            // All five controls share ctl_OnDataChanged and fieldControl_OnSetError, so those
            // handlers can tell controls apart only by sender or event data. The control is then
            // stored in FieldControls under the field's Name, and that map must be emptied by
            // doControlCollectionClear before this method runs again, or the same keys would be
            // added twice. A non-null documentControl_ must implement IObjectUISubscriber, since
            // the 'as' cast is used without a check.
            fieldControlFieldSequence.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Добавляем ссылку в список FieldControls
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence.Name, fieldControlFieldSequence);
            // Если подписчик есть - подписываем контрол поля
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlFieldSequence, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_FieldSequence);

            // Создаем контрол отображения значения поля "Наименование"
            TextToolTip = LocalizationResource.GetString("fieldControlName.FieldCaptionToolTip");
            // The Name, Caption, ThePlatform and TheStyle blocks repeat the FieldSequence steps,
            // so controls are registered and subscribed in that order.
            LabelToolTip = LocalizationResource.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name.Caption, this.toolTip1, TextToolTip, LabelToolTip);
            // Определяем обработчики событий
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Добавляем ссылку в список FieldControls
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name.Name, fieldControlName);
            // Если подписчик есть - подписываем контрол поля
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Name);

            // Создаем контрол отображения значения поля "Caption"
            TextToolTip = LocalizationResource.GetString("fieldControlCaption.FieldCaptionToolTip");
            LabelToolTip = LocalizationResource.GetString("fieldControlCaption.FieldEditToolTip");
            fieldControlCaption.XmlValue = "";
            fieldControlCaption.ParentControl = this;
            fieldControlCaption.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption.Caption, this.toolTip1, TextToolTip, LabelToolTip);
            // Определяем обработчики событий
            fieldControlCaption.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlCaption.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Добавляем ссылку в список FieldControls
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption.Name, fieldControlCaption);
            // Если подписчик есть - подписываем контрол поля
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlCaption, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_Caption);

            // Создаем контрол отображения значения поля "Платформа"
            TextToolTip = LocalizationResource.GetString("fieldControlThePlatform.FieldCaptionToolTip");
            LabelToolTip = LocalizationResource.GetString("fieldControlThePlatform.FieldEditToolTip");
            fieldControlThePlatform.XmlValue = "";
            fieldControlThePlatform.ParentControl = this;
            fieldControlThePlatform.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform.Caption, this.toolTip1, TextToolTip, LabelToolTip);
            // Определяем обработчики событий
            fieldControlThePlatform.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlThePlatform.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Добавляем ссылку в список FieldControls
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform.Name, fieldControlThePlatform);
            // Если подписчик есть - подписываем контрол поля
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlThePlatform, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_ThePlatform);

            // Создаем контрол отображения значения поля "TheStyle"
            TextToolTip = LocalizationResource.GetString("fieldControlTheStyle.FieldCaptionToolTip");
            LabelToolTip = LocalizationResource.GetString("fieldControlTheStyle.FieldEditToolTip");
            fieldControlTheStyle.XmlValue = "";
            fieldControlTheStyle.ParentControl = this;
            fieldControlTheStyle.ControlInit(GUIManager, Row, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle, ReadOnly, Manager, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle.AllowDBNull, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle.Caption, this.toolTip1, TextToolTip, LabelToolTip);
            // Определяем обработчики событий
            fieldControlTheStyle.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheStyle.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Добавляем ссылку в список FieldControls
            FieldControls.Add((Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle.Name, fieldControlTheStyle);
            // Если подписчик есть - подписываем контрол поля
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheStyle, (Row as BELLERIA.BLL.Objects.FDWorkPlace.WP2_2Implementation).FIELD_TheStyle);

            // Base initialization runs after all five controls are in FieldControls, so it sees
            // the complete set.
            base.ControlCollectionInit();
        }
        /// <summary>
        /// Очистка контролов полей класса Row.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Any exception while detaching or disposing ends the loop, is swallowed and turns
            // into false; Clear is then not reached, so FieldControls keeps its entries.
            bool result = true;

            try
            {
                foreach (DictionaryEntry f in FieldControls)
                {
                    // Each stored value must be a FieldControlBase; any other type makes this cast
                    // throw, and the method returns false.
                    FieldControlBase ctl = (FieldControlBase)f.Value;

                    // Removing a newly created delegate works because delegate removal matches on
                    // target and method, not on the delegate instance.
                    ctl.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);

                    // The control leaves the main panel before it is disposed; Remove does nothing
                    // if the control is not in that panel.
                    this.FDWorkPlaceRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }

                // Clear comes after the loop because the dictionary cannot be modified while it is
                // being enumerated.
                FieldControls.Clear();
            }
            catch { result = false; }
            return result;
        }

        #endregion
        #region Валидация
        /// <summary>
        /// Осуществить проверку заполнения полей строки документа
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            // The && chain stops at the first failure. For example, if Name fails, Caption,
            // ThePlatform and TheStyle are not validated. AfterControlCollectionValidate runs in
            // every case before the result is returned.
            bool result = true;

            result = result && fieldControlFieldSequence.ValidateFieldValue();
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlCaption.ValidateFieldValue();
            result = result && fieldControlThePlatform.ValidateFieldValue();
            result = result && fieldControlTheStyle.ValidateFieldValue();
            this.AfterControlCollectionValidate();

            return result;
        }
        #endregion



        // Кликнули на контрол-наследник - выбрали его

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            // In design mode no selection is raised.
            if (DesignMode)
                return;

            // Announces this row control as the active IRowControl item, so entering the main
            // panel selects this row.
            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Exposes the designer panel FDWorkPlaceRowPanelMain to the base class; it is also the
        /// panel that doControlCollectionClear removes field controls from.
        /// </summary>
        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return FDWorkPlaceRowPanelMain; }
        }


        /// <summary>
        /// Внутренняя логика процедуры Localize
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // Base localization runs first; this type's resources are then applied to the row
            // summary template and to each field control.
            base.doLocalize(localizeParameters);

            // A new resource manager for this type is built here rather than reusing the one from
            // ControlCollectionInit, because this method can run from the constructor, before any
            // initialization.
            System.ComponentModel.ComponentResourceManager LocalizationResource = new System.ComponentModel.ComponentResourceManager(typeof(WP2_2ImplementationRowControl));


            // With no row set yet, only the field controls are localized.
            if (Row != null)
                Row.SummaryTemplate = LocalizationResource.GetString("SummaryTemplate");

            // Each control gets the resource set before its Localize call, so the strings it reads
            // come from this type's resources.
            if (fieldControlFieldSequence != null)
            {
                fieldControlFieldSequence.InterfaceResourceSet = LocalizationResource;
                fieldControlFieldSequence.Localize(localizeParameters);
            }
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = LocalizationResource;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlCaption != null)
            {
                fieldControlCaption.InterfaceResourceSet = LocalizationResource;
                fieldControlCaption.Localize(localizeParameters);
            }
            if (fieldControlThePlatform != null)
            {
                fieldControlThePlatform.InterfaceResourceSet = LocalizationResource;
                fieldControlThePlatform.Localize(localizeParameters);
            }
            if (fieldControlTheStyle != null)
            {
                fieldControlTheStyle.InterfaceResourceSet = LocalizationResource;
                fieldControlTheStyle.Localize(localizeParameters);
            }
        }

        #region CustomCode

        /// <summary>
        /// These CustomCode overrides all have empty bodies, so each one adds no behavior at its
        /// hook.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {

        }

        /// <summary>
        /// Leaves the CancelEventArgs untouched, so closing is neither cancelled nor changed here.
        /// </summary>
        protected override void BeforeClose_CustomCode(System.ComponentModel.CancelEventArgs args)
        {

        }

        /// <summary>
        /// Empty, so nothing extra runs after ControlCollectionValidate's checks at this hook.
        /// </summary>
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
