/*
 * Presents one document field as a WinForms user control with a caption label, a red marker label
 * that carries validation errors in its tooltip, and two panels. ControlInit or ChangeField binds
 * an IField and an IRow and subscribes to the field's OnChange, so changes made elsewhere reach
 * RefreshData. While binding is under way, the onload_ flag holds back refreshes, validation
 * handling and ticks of the filter checkbox. Validation goes through ValidateFieldValue, which
 * asks the field to validate itself and passes the result to SetErrorMessage; the Leave,
 * Validating and Validated handlers add OnAfterEdit, OnValidating and OnValidated around it. Click
 * and mouse events from the labels, the panels and the control itself are raised again as the
 * OnFD* events with this control as sender, and filter mode adds a checkbox to the left of the
 * caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Document.Events;
using BELLERIA.BLL;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using System.Resources;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Fields
{
    /// <summary>
    /// Контрол-представление поля
    /// </summary>
    public partial class FieldControlBase : BELLERIA.GUI.Win.Common.LocalizableControlBase,  IFieldControl, IControlLocalizable
    {
        /// <summary>
        /// Raised again from MouseClick of every nested child that SetClickEventToChild wired
        /// during ControlInit; the sender is this control, not the child that was clicked.
        /// </summary>
        public event MouseEventHandler OnFDMouseClick;
        /// <summary>
        /// The designer routes MouseDown, MouseMove and MouseUp of the caption label, both panels
        /// and the control itself into these events, each passed on with this control as sender.
        /// </summary>
        public event MouseEventHandler OnFDMouseDown;
        public event MouseEventHandler OnFDMouseUp;
        public event MouseEventHandler OnFDMouseMove;
        /// <summary>
        /// Raised by SomeControl__Click for Click on the caption label, either panel or the control
        /// itself, with a new empty EventArgs.
        /// </summary>
        public event EventHandler OnFDClick;
        /// <summary>
        /// Raised when the caption label's text actually changes, which includes any FieldCaption
        /// or Text assignment that gives the label a different value.
        /// </summary>
        public event EventHandler OnCaptionTextChanged;


        /// <summary>
        /// Raised at the end of every SetErrorMessage call, including calls that clear the error,
        /// so handlers should read ControlError to tell which case happened.
        /// </summary>
        public event EventHandler OnSetError;


        #region interface IFieldControl
        private bool fdDesignMode = false;
        public bool FDDesignMode
        {
            get { return fdDesignMode; }
            set { fdDesignMode = value; }
        }

        /// <summary>
        /// ссылка на вышестоящий контрол, IRowControl
        /// </summary>
        protected BELLERIA.GUI.Win.IRowControl parentControl_ = null;
        public BELLERIA.GUI.Win.IRowControl ParentControl
        {
            get { return parentControl_; }
            set { parentControl_ = value; }
        }




        protected bool cacheable_ = true;
        public bool Cachable
        {
            get { return cacheable_; }
            set { cacheable_ = value; }
        }
        protected bool allowRefresh_ = false;
        public bool AllowRefresh
        {
            get { return allowRefresh_; }
            set { allowRefresh_ = value; }
        }

        protected string documentTypeMode_ = string.Empty;
        public string DocumentTypeMode
        {
            get { return documentTypeMode_; }
            set { documentTypeMode_ = value; }
        }

        protected string documentStructName_ = string.Empty;
        public string DocumentStructName
        {
            get { return documentStructName_; }
            set { documentStructName_ = value; }
        }
        protected bool controlLabelVisible_ = true;
        /// <summary>
        /// Hiding panelMain hides the caption and the required marker together, because the
        /// designer places both labels inside it; CaptionVisible hides only the caption.
        /// </summary>
        public bool ControlLabelVisible
        {
            get { return controlLabelVisible_; }
            set 
            {
                controlLabelVisible_ = value;
                panelMain.Visible = controlLabelVisible_; 
            }
        }

        /// <summary>
        /// Filled by the full ControlInit overload; the overload without tooltips passes
        /// string.Empty, so it stays empty in that case.
        /// </summary>
        protected string controlLabelToolTip_ = string.Empty;
        public string ControlLabelToolTip
        {
            get { return controlLabelToolTip_; }
        }

        protected string controlFieldToolTip_ = string.Empty;
        public string ControlFieldToolTip
        {
            get { return controlFieldToolTip_; }
        }

        /// <summary>
        /// Mirrors the last message given to SetErrorMessage; ValidateInfo(true) also clears it
        /// without hiding the marker label.
        /// </summary>
        protected string controlError_ = string.Empty;
        public string ControlError
        {
            get
            {
                return controlError_;
            }
        }

        /// <summary>
        /// Virtual factory for the settings object. It is read only once, on the first access to
        /// IFieldControl.ControlSettings.
        /// </summary>
        protected virtual ControlSettings getControlSettings
        {
            get
            {
                return new ControlSettings();
            }
        }
        private ControlSettings controlSettings = null;
        /// <summary>
        /// Created lazily on the first read and then cached, so an override of getControlSettings
        /// is consulted only once per control. The setter discards its value.
        /// </summary>
        ControlSettings IFieldControl.ControlSettings
        {
            get
            {
                if (controlSettings == null)
                {
                    controlSettings = getControlSettings;
                }
                return controlSettings;
            }
            set
            {
            }
        }
        #endregion interface IFieldControl


        /// <summary>
        /// основная контрола, контейнер
        /// </summary>
        public Panel panelMain;
        /// <summary>
        /// After ControlInit it also serves as errorProviderControl, and its position anchors both
        /// the filter checkbox and the required marker.
        /// </summary>
        protected Label labelCaption_;
        /// <summary>
        /// Red marker beside the caption. It is shown for a non-blank error message, or for an
        /// empty value when nulls are not allowed, and its tooltip holds the error text.
        /// </summary>
        protected Label labelRequired;
        private ToolTip toolTip1;

        /// <summary>
        /// положение label и error label по горизонтали
        /// </summary>
        protected int label_pos_left = 0;

        /// <summary>
        /// The designer wires its Click and mouse events to the same forwarders as panelMain.
        /// </summary>
        public Panel panelChild;

        /// <summary>
        /// Created lazily by checkFilter when filter mode is turned on, then removed and set to
        /// null when it is turned off, so FilterChecked and Rise_OnDataChanged test it for null.
        /// </summary>
        protected CheckBox checkBoxAllow = null;
        /// <summary>
        /// Конструктор без параметров (нужен для конструктора дочерних контролоа)
        /// </summary>
        public FieldControlBase()
            :this(null )
        {
  
        }


        protected BELLERIA.GUI.Win.IGUIObjectManager GUIObjectManager_ = null;
        public BELLERIA.GUI.Win.IGUIObjectManager GUIObjectManager
        {
            get { return GUIObjectManager_; }
            set { GUIObjectManager_ = value; }
        }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="manager"></param>
        public FieldControlBase(BELLERIA.GUI.Win.IGUIObjectManager manager)
        {
            // The parameterless constructor passes null here.
            GUIObjectManager_ = manager;
            // The child controls must exist before the Localize call below, because it applies
            // resources to them.
            InitializeComponent();
            // так делать не рекомендуется, но по другому к сожалению?! не идет
            ((IControlLocalizable)this).Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
        }


        protected bool filterMode_ = false;
        public bool FilterMode
        {
            get { return filterMode_; }
            set
            {
                filterMode_ = value;
                // Every assignment runs checkFilter again, which adds or removes the checkbox and
                // moves the caption.
                checkFilter();
            }
        }

        /// <summary>
        /// Reads false and ignores writes while filter mode is off, because the checkbox exists
        /// only in filter mode.
        /// </summary>
        public bool FilterChecked
        {
            get 
            {
                if (checkBoxAllow != null)
                    return checkBoxAllow.Checked;
                else return false;
            }
            set
            {
                if (checkBoxAllow != null)
                {
                    checkBoxAllow.Checked = value;
                }
            }
        }


        #region IFieldControl Members
        /// <summary>
        /// состояние контрола в норме ?
        /// </summary>
        protected bool isOK_ = false;
        /// <summary>
        /// Recomputed by each ValidateFieldValue call after ControlInit; until the first such
        /// validation it stays false.
        /// </summary>
        public bool IsOK
        {
            get { return isOK_; }
            set 
            {                 
                isOK_ = value;
            }
        }


        //scall настроить параметр построенного поля
        public virtual void AssignValue(BELLERIA.BLL.Document.IField field )
        {         
            // Nothing happens during binding or when no field is bound. Otherwise an equal field
            // returns early, and a different one has its value copied into the bound field through
            // Assign rather than being bound in its place.
            if (!onload_ && this.FieldValue != null)
            {
                //не вызывается событие OnChange изменилось значение поля (поэтому только для базового поля).
                if (this.FieldValue.Equals(field))
                    return;
                this.FieldValue.Assign(field);
               

            }
        }

        /// <summary>
        /// менеджер gui объектов. Необходимо делать Clear при закрытии документа - у клиента
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BELLERIA.GUI.Win.IGUIManager GUIManager
        {
            // Set only through ControlInit; read-only from outside.
            get 
            {
                return guiManager;
            }
        }
        private IGUIManager guiManager = null; 

        /// <summary>
        /// The bound document field. Assign it through FieldValue so that RefreshData runs, or
        /// through ChangeField so that the OnChange subscription moves with it.
        /// </summary>
        protected BLL.Document.IField value = null;
        protected bool allowNull = true;
        protected string fieldCaption = string.Empty;
        protected string fieldName = string.Empty;
        protected string validateError = string.Empty;
        /// <summary>
        /// Set at the end of ControlInit and never cleared by this class. Until then
        /// ValidateFieldValue reports success and the Leave, Validating, Validated and
        /// Field_OnChange handlers do nothing.
        /// </summary>
        protected bool inited_ = false;
        /// <summary>
        /// True while ControlInit or ChangeField is binding. It blocks Field_OnChange refreshes,
        /// AssignValue copies, Validating and Validated handling, and the filter checkbox tick in
        /// Rise_OnDataChanged.
        /// </summary>
        protected bool onload_ = false;
        protected Control errorProviderControl = null;
        /// <summary>
        /// Marks an edit made through the control. Leave and Validated act only when it is true,
        /// and Validated clears it after raising OnValidated.
        /// </summary>
        protected bool was_ctlchange = false;



        /// <summary>
        /// Последняя информация от валидатора соотвествия поля документа данному GUI объекту
        /// </summary>
        public string ValidateError
        {
            get
            {
                return validateError;
            }
        }

        /// <summary>
        /// заголовок поля, для сложных полей рекомендуется устанавливать
        /// </summary>
        [Localizable(true)]
        public string FieldCaption
        {
            get
            {
                return fieldCaption;
            }
            set
            {
                fieldCaption = value;
                // Writing the label raises its TextChanged and so OnCaptionTextChanged; if the
                // label resizes, labelCaption__Resize moves the required marker.
                labelCaption_.Text = value;
            }
        }
        /// <summary>
        /// Text is redirected to the caption label, so setting Text also updates fieldCaption,
        /// while the getter reads the label itself.
        /// </summary>
        public override string Text
        {
            get { return labelCaption_.Text; }
            set { FieldCaption = value; }
        }

        /// <summary>
        /// имя поля для Document.Field
        /// </summary>
        public string FieldName
        {
            // Filled by ControlInit from the bound field's Name, or set empty when no field is
            // bound; ChangeField does not update it.
            get { return fieldName; }
        }

        public bool AllowNull
        {
            get
            {
                return this.allowNull;
            }
            set
            {
                // Changing it does not refresh the required marker; that waits for the next
                // setErrorProvider call, for example from the AllowValidate setter.
                this.allowNull = value;
            }
        }

        /// <summary>
        /// Поле-значение GUI объекта
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BLL.Document.IField FieldValue
        {
            get
            {
                return value;
            }
            set
            {
                // Assigning here does not move the OnChange subscription; ChangeField does that.
                // RefreshData runs even during binding, because it has no onload_ guard.
                this.value = value;
                RefreshData();
            }

        }

        /// <summary>
        /// Ссылка на строку документа
        /// </summary>
        protected BLL.Document.IRow row = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BLL.Document.IRow Row
        {
            get
            {
                return row;
            }
            set
            {
                row = value;
            }
        }

        /// <summary>
        /// режим только для чтения
        /// </summary>
        protected bool isFieldReadOnly = false;
        public bool IsFieldReadOnly
        {
            get
            {
                return isFieldReadOnly;
            }
            set
            {
                // ReadOnlyChange disables the whole control when this is true and raises
                // OnReadOnlyChange.
                isFieldReadOnly = value;
                this.ReadOnlyChange();
            }

        }

        /// <summary>
        /// Base size values of 220 by 50; the properties are virtual, so derived controls can
        /// report other sizes.
        /// </summary>
        protected int _defaultwidth =220;
        public virtual int DefaultWidth
        {
            get
            {
                return _defaultwidth;
            }
        }
        protected int _defaultheight =50;
        public virtual int DefaultHeight
        {
            get
            {
                return _defaultheight;

            }
        }
        protected bool allowValidate_ = true;
        public bool AllowValidate
        {
            get
            {
                return allowValidate_;
            }
            set
            {
                allowValidate_ = value;
                // Switching validation re-evaluates the required marker. With validation off,
                // Rise_OnValidating and Rise_OnValidated do nothing, although ValidateFieldValue
                // and the error marker still work.
                setErrorProvider();
            }

        }

        protected IDocumentManager manager = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IDocumentManager Manager
        {
            get
            {
                return manager;
            }
        }

        //Если значение поля изменилось, bринудительно меняем значение на гуишном компоненте
        private void Field_OnChange(object sender, FieldArgs e)
        {
            // During ControlInit and ChangeField the binding code calls RefreshData itself, so
            // change notifications are ignored while onload_ is set and before the first
            // ControlInit has finished.
            if (!onload_ && inited_)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// The base reports every value as empty, so with AllowNull false setErrorProvider shows
        /// the required marker unless a derived control overrides this.
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            { 
                return true;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="field"></param>
        /// <param name="row_"></param>
        public virtual void ChangeField(BLL.Document.IField field, BLL.Document.IRow row_)
        {
            // Binding the same field again does nothing; sameness is whatever the field's Equals
            // defines.
            if (this.value != null  && this.value.Equals(field))
                return;
            // Remembers whether the caller already had onload_ set, so a nested call made during
            // another binding does not clear the flag too early.
            bool entry_onload = this.onload_;
            if (!entry_onload)
            {
                onload_ = true;
            }
 
            // Unsubscribes from the outgoing field before binding the new one, so that field no
            // longer triggers refreshes of this control.
            if (this.FieldValue != null)
            {
                ((IFieldEvents)this.FieldValue).OnChange -= new FieldEvent(Field_OnChange);
            }

            // This caption fallback runs before the new field is assigned, so it reads the Name of
            // the outgoing field; the else branch writes the current caption again, which brings
            // the label text back in line with it.
            if (FieldCaption == string.Empty && this.FieldValue != null)
            {
                FieldCaption = FieldValue.Name;                
            }
            else FieldCaption = FieldCaption;
            
            row = row_;
            // The setter calls RefreshData once, and the explicit call below runs it again after
            // the subscription is in place.
            FieldValue = field;
            if (this.FieldValue != null)
            {
                ((IFieldEvents)this.FieldValue).OnChange += new FieldEvent(Field_OnChange);
            }
 
            RefreshData();
            if (!entry_onload)
            {
                onload_ = false;
            }
        }


        /// <summary>
        /// Обновление данных поля
        /// </summary>
        public virtual void RefreshData()
        {           
            //(см.лого) при формировании нового контрола перерисовка не нужна            
            labelCaption_.Font = new Font(labelCaption_.Font, FontStyle.Regular);
        }

        protected bool captionVisible_ = true;
        public bool CaptionVisible
        {
            get
            {
                return captionVisible_;
            }
            set
            {
                captionVisible_ = value;
                // Only the caption label is hidden; the required marker keeps its own visibility.
                labelCaption_.Visible = value;

            }
        }

        /// <summary>
        /// Acts only when nulls are not allowed, and the marker then follows IsEmpty. When nulls
        /// are allowed, the marker is left as it is, so a marker shown for an error message stays.
        /// </summary>
        protected void setErrorProvider()
        {
            if (!AllowNull)
            {
                this.labelRequired.Visible = this.IsEmpty;
            }
        }

        /// <summary>
        /// инициализация контрола
        /// </summary>
        /// <param name="row"></param>
        /// <param name="FieldValue"></param>
        /// <param name="isFieldReadOnly"></param>
        /// <param name="Manager"></param>
        /// <param name="allowNull"></param>
        /// <param name="initFieldCaption"></param>
        /// <returns></returns>
        public virtual bool ControlInit(IGUIManager guiManager, BLL.Document.IRow row, BLL.Document.IField FieldValue, bool isFieldReadOnly,
           BLL.IDocumentManager Manager, bool allowNull, string initFieldCaption,
            object errorControl)
        {
            // Passes to the full overload with no ToolTip object and empty tooltip texts, so no
            // tooltips are attached.
            return ControlInit( guiManager,  row,  FieldValue,  isFieldReadOnly,
           Manager, allowNull,  initFieldCaption,
            errorControl,(ToolTip) null, string.Empty, string.Empty);
        }

        /// <summary>
        /// инициализация контрола с всплывающими подсказками
        /// </summary>
        public virtual bool ControlInit(IGUIManager guiManager, BLL.Document.IRow row, BLL.Document.IField FieldValue, bool isFieldReadOnly,
            BLL.IDocumentManager Manager, bool allowNull,
            string initFieldCaption,
            ToolTip toolTip, string labelToolTip, string fieldToolTip)
        {
            // Passes to the full overload with a null error control and the given tooltip
            // settings.
            return ControlInit(guiManager, row, FieldValue, isFieldReadOnly,
            Manager, allowNull,
            initFieldCaption,
            (object)null, toolTip, labelToolTip, fieldToolTip);
        }

        /// <param name="row"></param>
        /// <param name="FieldValue"></param>
        /// <param name="isFieldReadOnly"></param>
        /// <param name="Manager"></param>
        /// <param name="allowNull"></param>
        /// <param name="initFieldCaption"></param>
        /// <param name="errorControl"></param>
        /// <returns></returns>
        public virtual bool ControlInit(IGUIManager guiManager, BLL.Document.IRow row, BLL.Document.IField FieldValue, bool isFieldReadOnly,
            BLL.IDocumentManager Manager, bool allowNull,
            string initFieldCaption,
            object errorControl, ToolTip toolTip, string labelToolTip, string fieldToolTip)
        {
            // Binding mode stays on until the field, the subscription and inited_ are in place, so
            // AssignValue and the Validating and Validated handlers ignore this phase.
            onload_ = true;

            errorProviderControl = this.labelCaption_;

            // Resets the marker and the error text left over from any previous binding before the
            // new field is bound.
            setErrorProvider();
            if (errorProviderControl != null)
            {
                SetErrorMessage(string.Empty);
            }

            // Placeholder caption from the resources; the code below replaces it with
            // initFieldCaption, the field's Caption or Name, or an empty string.
            FieldCaption = FieldControlBase_ResourceManager.GetString("FIELD_CAPTION");

            this.guiManager = guiManager;
            this.row = row;
            // Goes through the property, so ReadOnlyChange enables or disables the control and
            // raises OnReadOnlyChange before the field is bound.
            this.IsFieldReadOnly = isFieldReadOnly;
            this.manager = Manager;
            this.allowNull = allowNull;
            // Assigning through the property calls RefreshData with the row and the new field
            // already in place.
            this.FieldValue = FieldValue;
            // Caption precedence is a non-blank initFieldCaption first, then the field's Caption,
            // then its Name. For example, an initFieldCaption of only spaces with a field whose
            // Caption is empty ends with the field's Name, set by the check further down.
            if (string.IsNullOrWhiteSpace (initFieldCaption))
            {
                if (null == FieldValue)
                {
                    FieldCaption = string.Empty;
                 }
                else
                    FieldCaption = FieldValue.Caption;
            }
            else
            {
                    FieldCaption = initFieldCaption;
            }
            if (null == FieldValue)
            {
                fieldName = string.Empty;
            }
            else
            {
                fieldName = FieldValue.Name;
            }

            if (FieldCaption == string.Empty && this.FieldValue != null)
            {
                FieldCaption = FieldValue.Name;
            }
            else FieldCaption = FieldCaption;

          
            // Subscribes to the field's change notifications; Field_OnChange ignores them until
            // inited_ is set and onload_ is cleared below.
            if (this.FieldValue != null)
            {
                ((IFieldEvents)this.FieldValue).OnChange += new FieldEvent(Field_OnChange);
            }
  
            // Must be set before the ValidateFieldValue call at the end; otherwise that call
            // returns true without validating.
            inited_ = true;
            // Walks the whole child tree, so a click on any nested control raises OnFDMouseClick.
            SetClickEventToChild(this.Controls);
            onload_ = false;
            // Applies the current FilterMode to the checkbox and the caption position.
            checkFilter();
 

            
            // (см.лого) при формировании будет перерисовка через DataChanged              
            labelCaption_.Font = new Font(labelCaption_.Font, FontStyle.Regular);   
  

            // The tooltip texts are stored even when toolTip is null, so ControlLabelToolTip and
            // ControlFieldToolTip report them in every case.
            controlLabelToolTip_ = labelToolTip;
            controlFieldToolTip_ = fieldToolTip;
            if (toolTip != null)
            {
                // The base attaches only the label tooltip; ToolTipEditFieldSet does nothing in
                // this class, and derived controls can override it.
                ToolTipLabelSet(toolTip, controlLabelToolTip_); 
                ToolTipEditFieldSet(toolTip, controlFieldToolTip_);
              }
            // Validates the newly bound value so that the marker and IsOK reflect it at once. The
            // method returns true whatever the outcome, so callers must read IsOK for the result.
            ValidateFieldValue();
            return true;
        }

        /// <summary>
        /// Добавление всплывающей подсказки к метке
        /// </summary>
        protected virtual void ToolTipLabelSet(ToolTip toolTip, string labelToolTip)
        {
            // Uses the caller's ToolTip component, not the private toolTip1 that SetErrorMessage
            // uses for the marker.
            toolTip.SetToolTip(labelCaption_, labelToolTip);
        }


        /// <summary>
        /// Добавление всплывающей подсказки к полю редактирования
        /// </summary>
        protected virtual void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
        {
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="controlCollection_"></param>
        private void SetClickEventToChild(ControlCollection controlCollection_)
        {
            // The recursion reaches children of children, and each call adds the handler instead
            // of replacing it.
            foreach (Control control in controlCollection_)
            {
                control.MouseClick  += new MouseEventHandler(FieldControlBase_MouseClick);

                SetClickEventToChild(control.Controls);
            }
        }

        /// <summary>
        /// уставляет другое положение и надписи полей в зависимости от filtmode
        /// </summary>
        protected void checkFilter()
        {
            // The checkbox is created once, 15 by 15 pixels at the caption's top, and reused while
            // filter mode stays on. With label_pos_left at 0, the caption moves to x = 15 when
            // filter mode is on and back to 0 when it is off.
            if (filterMode_)
            {
                if (checkBoxAllow == null)
                {
                    checkBoxAllow = new CheckBox();
                    checkBoxAllow.Location = new Point(0, labelCaption_.Top);
                    checkBoxAllow.Name = "checkBoxAllow";
                    checkBoxAllow.Size = new Size(15, 15);
                    checkBoxAllow.TabIndex = 4;
                    checkBoxAllow.UseVisualStyleBackColor = true;
                    checkBoxAllow.Visible = false;
                    this.Controls.Add(checkBoxAllow);
                    // Brings the checkbox to the front of the z-order, because it is added
                    // directly to this control beside the panels rather than into panelMain.
                    checkBoxAllow.BringToFront();
                }
                labelCaption_.Left = label_pos_left + checkBoxAllow.Width;
                checkBoxAllow.Visible = true;
            }
            else
            {
                if (checkBoxAllow != null)
                {
                    // Removed and dropped rather than hidden, so its checked state is lost;
                    // turning filter mode on again creates an unchecked box.
                    this.Controls.Remove(checkBoxAllow);
                    checkBoxAllow = null;
                }
                labelCaption_.Left = label_pos_left;

            }
        }

        /// <summary>
        /// Установка/Снятие режима read-only для поля документа
        /// </summary>
        public virtual void ReadOnlyChange()
        {
            // Disabling the whole control also disables every child control inside it.
            this.Enabled = !isFieldReadOnly;
            if (OnReadOnlyChange != null)
            {
                OnReadOnlyChange(this, new FieldEventArgument(FieldValue, Row));
            }
        }

        /// <summary>
        /// Проверка значения поля
        /// </summary>
        /// <returns>Признак корректности значения поля</returns>
        public virtual bool ValidateFieldValue()
        {
            // Before ControlInit completes, the control reports valid without touching the error
            // state.
            if (!inited_)
                return true;
            // IsOK and the message are reset first, so a control with no bound field ends up valid
            // with no error shown.
            IsOK = true;
            SetErrorMessage(string.Empty);
            if (FieldValue != null)
            {
                // The field writes its error text into validateError through the ref parameter,
                // and ValidateError exposes it afterwards.
                IsOK = FieldValue.Validate(ref validateError);
               
            }
            if (!IsOK)
                SetErrorMessage(validateError);
            return IsOK;
        }

        /// <summary>
        /// Установка/сброс сообщения об ошибке
        /// </summary>
        /// <param name="messsage">Текст сообщения</param>
        public virtual void SetErrorMessage(string messsage)
        {
            controlError_ = messsage;
            toolTip1.SetToolTip(labelRequired, messsage);
            // A null, empty or whitespace message hides the marker; any other text shows it, with
            // the message as its tooltip.
            if (string.IsNullOrWhiteSpace (messsage))
                labelRequired.Visible = false;
           else
                labelRequired.Visible = true;
            // Raised for clears as well as for errors.
            if (OnSetError != null)
            {
                OnSetError(this, new EventArgs());
            }
        }




        /// <summary>
        /// Only recolours the caption red or black. On success it also clears ControlError but
        /// leaves the marker label and its tooltip unchanged.
        /// </summary>
        public virtual void ValidateInfo(bool Valid)
        {
            if (!Valid)
            {
                this.labelCaption_.ForeColor = Color.Red;
            }
            else
            {
                this.labelCaption_.ForeColor = Color.Black;
                controlError_ = string.Empty;
            }
        }
        /// <summary>
        /// The base takes up one row; the property is virtual for controls that need more.
        /// </summary>
        public virtual int PlaceRows
        {
            get
            {
                return 1;
            }
        }




        #region Члены FDControlsInterface
        #region IFD_InputControl Members



        /// <summary>
        /// Static, so one value is shared by every field control in the process.
        /// </summary>
        internal static bool DesignTimeMode
        {
            get;
            set;
        }

        #endregion



        /// <summary>
        /// Raises OnAfterEdit and validates again after an edit, but only once ControlInit has run
        /// and was_ctlchange records a change. It does not clear was_ctlchange; Validated does
        /// that.
        /// </summary>
        public void FieldControlBase_Leave(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
                return;
            if (inited_ && was_ctlchange)
            {
                FieldEventArgument e_ = new FieldEventArgument(FieldValue, Row);
                Rise_OnAfterEdit(this, e_);
                ValidateFieldValue();
            }
        }

        /// <summary>
        /// A failing ValidateFieldValue cancels before OnValidating handlers are consulted. When it
        /// passes, a handler that sets Cancel also cancels, and nothing happens during binding.
        /// </summary>
        public void FieldControlBase_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DesignMode)
                return;
            if (!inited_ || onload_)
                return;
            if (!ValidateFieldValue())
            {
                e.Cancel = true;
            }
            else
            {
                FieldCancelEventArgument e_ = new FieldCancelEventArgument(FieldValue, Row, false);
                Rise_OnValidating(this, e_);
                if (e_.Cancel)
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Raises OnValidated only after a recorded change, then clears was_ctlchange so that the
        /// same edit does not raise it again.
        /// </summary>
        public void FieldControlBase_Validated(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
                return;
            if (!(inited_ && was_ctlchange) || onload_)
                return;
            Rise_OnValidated(this, new FieldEventArgument(FieldValue, Row));
            was_ctlchange = false;
        }
        #endregion

        #region События IFD_InputControl
        public event FieldEventHandler OnReadOnlyChange;

        /// <summary>
        /// Событие возникает после окончания редактирования данного поля.
        /// </summary>
        public event FieldEventHandler OnAfterEdit;
        public void Rise_OnAfterEdit(object sender, FieldEventArgument e)
        {
            if (OnAfterEdit != null)
            {
                OnAfterEdit(sender, e);
            }
        }

        /// <summary>
        /// Событием возникает непосредственно перед входом в режим редактирования данного поля.
        /// Возможно, присваивание fieldControl флага Cancel в состояние True, если в данный момент поле редактировать нельзя. 
        /// </summary>
        public event FieldCancelEventHandler OnBeforeEdit;
        public void Rise_OnBeforeEdit(object sender, FieldCancelEventArgument e)
        {
            if (OnBeforeEdit != null)
            {
                OnBeforeEdit(sender, e);
            }
        }

        /// <summary>
        /// Возникает непосредственно перед присваиванием полю документа нового значения 
        /// </summary>
        public event FieldEventHandler OnDataChanged;
        /// <summary>
        /// After notifying handlers, it sets the caption bold; RefreshData and ControlInit set it
        /// back to regular. Outside binding, it also ticks the filter checkbox when one exists.
        /// </summary>
        public void Rise_OnDataChanged(object sender, FieldEventArgument e)
        {
            if (OnDataChanged != null)
            {
                OnDataChanged(sender, e);
            }

            labelCaption_.Font = new Font(labelCaption_.Font, FontStyle.Bold);
            if (checkBoxAllow != null && !onload_)
            {
                checkBoxAllow.Checked = true;
            }
        }


        /// <summary>
        /// Возникает после успешной валидации значения контрола
        /// </summary>
        public event FieldEventHandler OnValidated;

        /// <summary>
        /// Событие возникает перед выполнением локальной (для GUI объекта) валидации значения контрола. Может возникать
        /// неоднократно
        /// </summary>
        public event FieldCancelEventHandler OnValidating;


        public void Rise_OnValidated(object sender, FieldEventArgument e)
        {
            // With AllowValidate false, both OnValidated and OnValidating are suppressed.
            if (!allowValidate_)
                return;
            if (OnValidated != null)
            {
                OnValidated(sender, e);
            }
        }

        public void Rise_OnValidating(object sender, FieldCancelEventArgument e)
        {
            if (!allowValidate_)
                return;
            if (OnValidating != null)
            {
                OnValidating(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// Virtual, so derived controls can supply their own resources; the base returns the shared
        /// FieldControlBase_ResourceManager instance.
        /// </summary>
        protected virtual System.Resources.ResourceManager ResourceManager
        {
            get
            {
                return FieldControlBase_ResourceManager.Instance;
            }
        }

        /// <summary>
        /// Only the interface part is localized, by applying the resource set again to this control
        /// under its Name and the requested culture. Nothing happens when InterfaceResource is
        /// null.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            if (localizeParameters.LocalizeInterface)
            {
                if (InterfaceResource != null)
                {
                    InterfaceResource.ApplyResources(this, this.Name, localizeParameters.CurrentCulture);
                }
            }
        }

        private void FieldControlBase_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.DesignMode)
                return;
            if (OnFDMouseClick != null)
            {
                OnFDMouseClick(this, e);
            }
        }


        #endregion

        #region Implementation of IControlLocalizable

        public override void Localize(LocalizeParameters localizeParameters)
        {
            base.Localize(localizeParameters);
        }

        #endregion

        private void labelCaption__TextChanged(object sender, EventArgs e)
        {
            if (OnCaptionTextChanged != null)
            {
                OnCaptionTextChanged(this, new EventArgs());
            }
        }

        public void SomeControl__Click(object sender, EventArgs e)
        {
            if (OnFDClick != null)
            {
                OnFDClick(this, new EventArgs());
            }
        }

        private void InvokeClick()
        {
        }

        private void SomeControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (OnFDMouseDown != null)
            {
                OnFDMouseDown(this, e);
            }
        }
        private void SomeControl_MouseUp(object sender, MouseEventArgs e)
        {
            if (OnFDMouseUp != null)
            {
                OnFDMouseUp(this, e);
            }
        }
        private void SomeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (OnFDMouseMove != null)
            {
                OnFDMouseMove(this, e);
            }
        }

        /// <summary>
        /// Reads the bound field into the control again when asked.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }


        #region IFieldControl Members

        //двунаправленное отслеживание сложных полей
        private string xmlValue_ = string.Empty;
        public string XmlValue
        {
            get
            {
                return xmlValue_;
            }
            set
            {
                xmlValue_ = value;
            }
        }



        private string ExternalControlName_ = string.Empty;

        public string ExternalControlName
        {
            get
            {
                return ExternalControlName_;
            }
            set
            {
                ExternalControlName_ = value;
            }
        }

        /// <summary>
        /// The base exposes no value: it reads null and ignores writes.
        /// </summary>
        public object Value
        {
            get
            {
                return null;
            }
            set
            {

            }
        }
        /// <summary>
        /// Указывает, могут ли внутри контрола присутствовать компоненты, доступные в конструкторе
        /// </summary>
        public bool DesignControls
        {
            get
            {
                return false;
            }
        }
        #endregion

 

        /// <summary>
        /// Keeps the required marker 5 pixels right of the caption's right edge; with the caption
        /// at Left 15 and Width 80, the marker goes to 100.
        /// </summary>
        private void labelCaption__Resize(object sender, EventArgs e)
        {
            labelRequired.Left = labelCaption_.Left + labelCaption_.Width + 5;
        }

    }
}
