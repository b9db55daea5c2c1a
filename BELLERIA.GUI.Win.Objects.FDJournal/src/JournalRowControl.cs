/*
 * Provides the WinForms editor for one Journal row: a docked panel holding five field controls,
 * each bound to one FIELD_ member of the row. Init builds the layout helper first, because this
 * class's property-file getters read it, and then hands off to the base class. The overridden
 * passes do the per-field work. ControlCollectionInit wires each control to its field and
 * registers it in FieldControls. The set and change passes push a row's field objects into the
 * controls, validation checks them in a fixed order, and the clear pass detaches and disposes
 * them. Localization hands this class's resources to every field control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL.Objects.FDJournal;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.Resources;

using LayoutHelper = BELLERIA.BLL.Common.LayoutHelper;
namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    using Journal = BELLERIA.BLL.Objects.FDJournal.Journal;
    /// <summary>
    /// Row editor for a Journal object; every override below casts the base Row to Journal, so it
    /// only works when the edited row is that type.
    /// </summary>
    public class JournalRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Container for all five field controls; it fills the whole user control, and the clear
        /// pass removes field controls from it by reference.
        /// </summary>
        private System.Windows.Forms.Panel FDJournalRowPanelMain;
        /// <summary>
        /// Field editors in the same fixed order (Name, the_Alias, TheComment, DefaultFilter,
        /// TheType) that GetFieldControl and the set, change, validate and localize passes all
        /// follow; adding a field means touching each of those methods.
        /// </summary>
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlName;
        public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlthe_Alias;
        public BELLERIA.GUI.Win.Fields.FieldControlMemo fieldControlTheComment;
        public BELLERIA.GUI.Win.Fields.FieldControlDocument fieldControlDefaultFilter;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlTheType;

        /// <summary>
        /// Chains to the main constructor with a null manager, so the localization step there is
        /// skipped and only the designer components are built.
        /// </summary>
        public JournalRowControl() : this(null)
        {
        }
        /// <summary>
        /// Starts as the empty string until setPropertiesPrefix replaces it.
        /// </summary>
        protected string prop_extra_prefix  = string.Empty;

        /// <summary>
        /// Обязательная переменная конструктора
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run before Localize, because doLocalize assigns resources to
        /// the field controls that InitializeComponent creates.
        /// </summary>
        public JournalRowControl(IGUIObjectManager manager)
            : base(manager)
        {
            //обязательный вызов для конструктора компонентов
            InitializeComponent();

            // не надо локализовывать, если в Дизайнере
            if (!DesignMode && manager != null)
                Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
        }
        /// <summary>
        /// Chooses the source of language and layout path: with no row (a new one), they come from
        /// the parent collection's document, otherwise from the row itself. layoutHelper_ has to be
        /// set before base.Init, because propertiesFileName and propertiesFullFileName dereference
        /// it and would throw on null.
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Journal", "", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "Journal", "", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
            

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        /// <summary>
        /// Replaces prop_extra_prefix with the given value, which may be any string including
        /// empty.
        /// </summary>
        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }
        /// <summary>
        /// Both property-file names come from the layout helper built in Init: one from
        /// GetSettingsFileName and one from its FileName.
        /// </summary>
        protected override string propertiesFileName { get => layoutHelper_.GetSettingsFileName(); }
        protected override string propertiesFullFileName { get => layoutHelper_.FileName; }
        
        /// <summary>
        /// Copies each Journal field object into its control and gives every control the base
        /// class's current DocumentTypeMode and DocumentStructName. A row that is not a Journal
        /// makes the cast yield null and the first field access throw.
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            fieldControlName.FieldValue = (Row as Journal).FIELD_Name;
            fieldControlName.DocumentTypeMode= DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlthe_Alias.FieldValue = (Row as Journal).FIELD_the_Alias;
            fieldControlthe_Alias.DocumentTypeMode= DocumentTypeMode;
            fieldControlthe_Alias.DocumentStructName = DocumentStructName;
            fieldControlTheComment.FieldValue = (Row as Journal).FIELD_TheComment;
            fieldControlTheComment.DocumentTypeMode= DocumentTypeMode;
            fieldControlTheComment.DocumentStructName = DocumentStructName;
            fieldControlDefaultFilter.FieldValue = (Row as Journal).FIELD_DefaultFilter;
            fieldControlDefaultFilter.DocumentTypeMode= DocumentTypeMode;
            fieldControlDefaultFilter.DocumentStructName = DocumentStructName;
            fieldControlTheType.FieldValue = (Row as Journal).FIELD_TheType;
            fieldControlTheType.DocumentTypeMode= DocumentTypeMode;
            fieldControlTheType.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row); // после переноса полей, так как в базовом уже послан ItemSelect
        }
  
        /// <summary>
        /// Получение ссылки на контрол для поля по имени
        /// </summary>
        /// <param name="fieldName">Имя поля</param>
        /// <returns>Ссылка на контрол поля</returns>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl result = null;
            switch (fieldName)
            {
                    case "Name":
                        result = fieldControlName;
                        break;
              
                    case "the_Alias":
                        result = fieldControlthe_Alias;
                        break;
              
                    case "TheComment":
                        result = fieldControlTheComment;
                        break;
              
                    case "DefaultFilter":
                        result = fieldControlDefaultFilter;
                        break;
              
                    case "TheType":
                        result = fieldControlTheType;
                        break;
              
            }
            return result;
        }

        /// <summary>
        /// Rebinds the controls that ControlCollectionInit already set up: each ChangeField call
        /// receives the matching field of the given row together with the row itself, and the base
        /// pass runs only after all five are switched.
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            fieldControlName.ChangeField((Row as Journal).FIELD_Name
                , Row);
            fieldControlthe_Alias.ChangeField((Row as Journal).FIELD_the_Alias
                , Row);
            fieldControlTheComment.ChangeField((Row as Journal).FIELD_TheComment
                , Row);
            fieldControlDefaultFilter.ChangeField((Row as Journal).FIELD_DefaultFilter
                , Row);
            fieldControlTheType.ChangeField((Row as Journal).FIELD_TheType
                , Row);
            base.ControlCollectionChangeValues(Row);
        }
        /// <summary>
        /// Runs the same sequence for each of the five fields. It reads the caption and edit
        /// tooltip texts from this class's resources (GetString gives null for a missing key),
        /// clears XmlValue, and sets this control as parent. It then initialises the control with
        /// the row's field, its AllowDBNull flag and caption, and hooks the data-changed and error
        /// handlers. Finally it registers the control in FieldControls under the field's Name and
        /// subscribes it to the document control when one exists.
        /// </summary>
        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalRowControl));
            string s = string.Empty;
            string toolTipCaptionString = string.Empty;
            string toolTipEditString = string.Empty;
              
            toolTipCaptionString = resources.GetString("fieldControlName.FieldCaptionToolTip");
            toolTipEditString = resources.GetString("fieldControlName.FieldEditToolTip");
            fieldControlName.XmlValue = "";
            fieldControlName.ParentControl = this;
            fieldControlName.ControlInit(this.GUIManager, Row, (Row as Journal).FIELD_Name, this.ReadOnly, Manager, (Row as Journal).FIELD_Name.AllowDBNull, (Row as Journal).FIELD_Name.Caption, toolTip1, toolTipCaptionString, toolTipEditString);
            fieldControlName.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlName.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            // The key is the field object's own Name, and doControlCollectionClear empties
            // FieldControls, so it has to run before this method is called again for the same
            // control, or the same keys are added a second time.
            FieldControls.Add((Row as Journal).FIELD_Name.Name, fieldControlName);

            if(documentControl_ != null)
                (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlName, (Row as Journal).FIELD_Name); // для блокировки
              
              
            toolTipCaptionString = resources.GetString("fieldControlthe_Alias.FieldCaptionToolTip");
            toolTipEditString = resources.GetString("fieldControlthe_Alias.FieldEditToolTip");
            fieldControlthe_Alias.XmlValue = "";
            fieldControlthe_Alias.ParentControl = this;
            fieldControlthe_Alias.ControlInit(this.GUIManager, Row, (Row as Journal).FIELD_the_Alias, this.ReadOnly, Manager, (Row as Journal).FIELD_the_Alias.AllowDBNull, (Row as Journal).FIELD_the_Alias.Caption, toolTip1, toolTipCaptionString, toolTipEditString);
            fieldControlthe_Alias.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlthe_Alias.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as Journal).FIELD_the_Alias.Name, fieldControlthe_Alias);

            if(documentControl_ != null)
                (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlthe_Alias, (Row as Journal).FIELD_the_Alias); // для блокировки
              
              
            toolTipCaptionString = resources.GetString("fieldControlTheComment.FieldCaptionToolTip");
            toolTipEditString = resources.GetString("fieldControlTheComment.FieldEditToolTip");
            fieldControlTheComment.XmlValue = "";
            fieldControlTheComment.ParentControl = this;
            fieldControlTheComment.ControlInit(this.GUIManager, Row, (Row as Journal).FIELD_TheComment, this.ReadOnly, Manager, (Row as Journal).FIELD_TheComment.AllowDBNull, (Row as Journal).FIELD_TheComment.Caption, toolTip1, toolTipCaptionString, toolTipEditString);
            fieldControlTheComment.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheComment.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as Journal).FIELD_TheComment.Name, fieldControlTheComment);

            if(documentControl_ != null)
                (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheComment, (Row as Journal).FIELD_TheComment); // для блокировки
              
              
            toolTipCaptionString = resources.GetString("fieldControlDefaultFilter.FieldCaptionToolTip");
            toolTipEditString = resources.GetString("fieldControlDefaultFilter.FieldEditToolTip");
            fieldControlDefaultFilter.XmlValue = "";
            fieldControlDefaultFilter.ParentControl = this;
            fieldControlDefaultFilter.ControlInit(this.GUIManager, Row, (Row as Journal).FIELD_DefaultFilter, this.ReadOnly, Manager, (Row as Journal).FIELD_DefaultFilter.AllowDBNull, (Row as Journal).FIELD_DefaultFilter.Caption, toolTip1, toolTipCaptionString, toolTipEditString);
            fieldControlDefaultFilter.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlDefaultFilter.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as Journal).FIELD_DefaultFilter.Name, fieldControlDefaultFilter);

            if(documentControl_ != null)
                (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlDefaultFilter, (Row as Journal).FIELD_DefaultFilter); // для блокировки
              
              
            toolTipCaptionString = resources.GetString("fieldControlTheType.FieldCaptionToolTip");
            toolTipEditString = resources.GetString("fieldControlTheType.FieldEditToolTip");
            fieldControlTheType.XmlValue = "";
            fieldControlTheType.ParentControl = this;
            fieldControlTheType.ControlInit(this.GUIManager, Row, (Row as Journal).FIELD_TheType, this.ReadOnly, Manager, (Row as Journal).FIELD_TheType.AllowDBNull, (Row as Journal).FIELD_TheType.Caption, toolTip1, toolTipCaptionString, toolTipEditString);
            fieldControlTheType.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlTheType.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            FieldControls.Add((Row as Journal).FIELD_TheType.Name, fieldControlTheType);

            if(documentControl_ != null)
                (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlTheType, (Row as Journal).FIELD_TheType); // для блокировки
              

            // The base pass runs last, after every control is registered in FieldControls and
            // subscribed.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Walks FieldControls and, for each control, detaches its data-changed handler, removes it
        /// from the main panel and disposes it, then empties the dictionary. Any exception stops
        /// the walk and the method returns false instead of throwing, which can leave some controls
        /// disposed and the dictionary not cleared.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool res = true;
            try
            {
                foreach (System.Collections.DictionaryEntry FC in FieldControls)
                {
                    FieldControlBase oFC = (FieldControlBase)FC.Value;
                    oFC.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    FDJournalRowPanelMain.Controls.Remove(oFC);
                    oFC.Dispose();
                }
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// The &amp;&amp; chain short-circuits: once a control fails, the ones after it are not
        /// validated at all. For example, if Name fails, result becomes false and the other four
        /// ValidateFieldValue calls never run. AfterControlCollectionValidate runs whatever the
        /// outcome.
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool result = true;
    
            result = result && fieldControlName.ValidateFieldValue();
            result = result && fieldControlthe_Alias.ValidateFieldValue();
            result = result && fieldControlTheComment.ValidateFieldValue();
            result = result && fieldControlDefaultFilter.ValidateFieldValue();
            result = result && fieldControlTheType.ValidateFieldValue();
    
            AfterControlCollectionValidate();
            return result;
        }

        
        /// <summary>
        /// Focus entering the panel announces this row control as the active item, so any field
        /// getting focus reports the whole row as selected; in the designer nothing is raised.
        /// </summary>
        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if(DesignMode) return;

            Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
        }

        /// <summary>
        /// Hands the base class the panel that holds the field controls.
        /// </summary>
        protected override Panel PanelMain { get { return FDJournalRowPanelMain; } }

        /// <summary>
        /// The base class localizes first, then a fresh resource manager for this type supplies the
        /// summary template and each field control's interface resources. Row may still be unset
        /// when this runs from the constructor, before Init, so the template is only written when a
        /// row exists; each field control is null-checked before use.
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JournalRowControl));
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlthe_Alias != null)
            {
                fieldControlthe_Alias.InterfaceResourceSet = resources;
                fieldControlthe_Alias.Localize(localizeParameters);
            }
            if (fieldControlTheComment != null)
            {
                fieldControlTheComment.InterfaceResourceSet = resources;
                fieldControlTheComment.Localize(localizeParameters);
            }
            if (fieldControlDefaultFilter != null)
            {
                fieldControlDefaultFilter.InterfaceResourceSet = resources;
                fieldControlDefaultFilter.Localize(localizeParameters);
            }
            if (fieldControlTheType != null)
            {
                fieldControlTheType.InterfaceResourceSet = resources;
                fieldControlTheType.Localize(localizeParameters);
            }
        }
      
        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer components container is disposed here; the field controls are
            // released with the control tree by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

          /// <summary> 
          /// Требуемый метод для поддержки конструктора - не изменяйте 
          /// содержимое этого метода с помощью редактора кода.
          /// </summary>
          private void InitializeComponent()
          {
              this.FDJournalRowPanelMain = new System.Windows.Forms.Panel();
              this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
              this.fieldControlthe_Alias = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
              this.fieldControlTheComment = new BELLERIA.GUI.Win.Fields.FieldControlMemo(this.GUIObjectManager);
              this.fieldControlDefaultFilter = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
              this.fieldControlTheType = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
              this.FDJournalRowPanelMain.SuspendLayout();
              this.SuspendLayout();
              // 
              // FDJournalRowPanelMain
              // 
              this.FDJournalRowPanelMain.AutoScroll = true;
              this.FDJournalRowPanelMain.Controls.Add(this.fieldControlName);
              this.FDJournalRowPanelMain.Controls.Add(this.fieldControlthe_Alias);
              this.FDJournalRowPanelMain.Controls.Add(this.fieldControlTheComment);
              this.FDJournalRowPanelMain.Controls.Add(this.fieldControlDefaultFilter);
              this.FDJournalRowPanelMain.Controls.Add(this.fieldControlTheType);
              this.FDJournalRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
              this.FDJournalRowPanelMain.Location = new System.Drawing.Point(0, 0);
              this.FDJournalRowPanelMain.Name = "FDJournalRowPanelMain";
              this.FDJournalRowPanelMain.Size = new System.Drawing.Size(734, 320);
              this.FDJournalRowPanelMain.TabIndex = 0;
              this.FDJournalRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
              // 
              // fieldControlName
              // 
              this.fieldControlName.AllowNull = true;
              this.fieldControlName.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String( "0J3QsNC30LLQsNC90LjQtQ==" );
              this.fieldControlName.IsFieldReadOnly = false;
              this.fieldControlName.Location = new System.Drawing.Point(20, 20);
              this.fieldControlName.Name = "fieldControlName";
              this.fieldControlName.Row = null;
              this.fieldControlName.Size = new System.Drawing.Size(450, 50);
              this.fieldControlName.TabIndex = 1;
              this.fieldControlName.Value = null;
              // 
              // fieldControlthe_Alias
              // 
              this.fieldControlthe_Alias.AllowNull = true;
              this.fieldControlthe_Alias.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String( "0J/RgdC10LLQtNC+0L3QuNC8" );
              this.fieldControlthe_Alias.IsFieldReadOnly = false;
              this.fieldControlthe_Alias.Location = new System.Drawing.Point(20, 70);
              this.fieldControlthe_Alias.Name = "fieldControlthe_Alias";
              this.fieldControlthe_Alias.Row = null;
              this.fieldControlthe_Alias.Size = new System.Drawing.Size(450, 50);
              this.fieldControlthe_Alias.TabIndex = 1;
              this.fieldControlthe_Alias.Value = null;
              // 
              // fieldControlTheComment
              // 
              this.fieldControlTheComment.AllowNull = true;
              this.fieldControlTheComment.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String( "0J7Qv9C40YHQsNC90LjQtQ==" );
              this.fieldControlTheComment.IsFieldReadOnly = false;
              this.fieldControlTheComment.Location = new System.Drawing.Point(20, 120);
              this.fieldControlTheComment.Name = "fieldControlTheComment";
              this.fieldControlTheComment.Row = null;
              this.fieldControlTheComment.Size = new System.Drawing.Size(450, 50);
              this.fieldControlTheComment.TabIndex = 1;
              this.fieldControlTheComment.Value = null;
              // 
              // fieldControlDefaultFilter
              // 
              this.fieldControlDefaultFilter.AllowNull = true;
              this.fieldControlDefaultFilter.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String( "0KTQuNC70YzRgtGAINC/0L4g0YPQvNC+0LvRh9Cw0L3QuNGO" );
              this.fieldControlDefaultFilter.IsFieldReadOnly = false;
              this.fieldControlDefaultFilter.Location = new System.Drawing.Point(20, 170);
              this.fieldControlDefaultFilter.Name = "fieldControlDefaultFilter";
              this.fieldControlDefaultFilter.Row = null;
              this.fieldControlDefaultFilter.Size = new System.Drawing.Size(450, 50);
              this.fieldControlDefaultFilter.TabIndex = 1;
              this.fieldControlDefaultFilter.Value = null;
              // 
              // fieldControlTheType
              // 
              this.fieldControlTheType.AllowNull = true;
              this.fieldControlTheType.FieldCaption = global::BELLERIA.Common.SystemUtils.StringFromBase64String( "0KLQuNC/INC20YPRgNC90LDQu9Cw" );
              this.fieldControlTheType.IsFieldReadOnly = false;
              this.fieldControlTheType.Location = new System.Drawing.Point(20, 220);
              this.fieldControlTheType.Name = "fieldControlTheType";
              this.fieldControlTheType.Row = null;
              this.fieldControlTheType.Size = new System.Drawing.Size(450, 50);
              this.fieldControlTheType.TabIndex = 1;
              this.fieldControlTheType.Value = null;
              // 
              // JournalRowControl
              // 
              this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
              this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
              this.Controls.Add(this.FDJournalRowPanelMain);
              this.Name = "JournalRowControl";
              this.Size = new System.Drawing.Size(734, 320);
              // for transparency
              this.Controls.SetChildIndex(this.FDJournalRowPanelMain, 0);
              this.FDJournalRowPanelMain.ResumeLayout(false);
              this.ResumeLayout(false);

          }
          #endregion

        /// <summary>
        /// Empty body: this control adds nothing after initialisation beyond what the base class
        /// does.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        
        }
    
        /// <summary>
        /// Leaves args untouched, so this control never cancels a close on its own.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        
        }
        /// <summary>
        /// Empty body, so the validation result comes entirely from the five field checks in
        /// ControlCollectionValidate.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
            
        }
        /// <summary>
        /// Empty body: no extra layout work after form design for this row type.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
            
        }

        /// <summary>
        /// Empty body: button state stays as the base class sets it.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
            
        }

        /// <summary>
        /// Empty body: no Journal-specific work after deleting a row.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        
        }


        /// <summary>
        /// Empty body: no Journal-specific work after editing.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
            
        }

        /// <summary>
        /// Empty body: selection is handled entirely through Rise_OnItemSelect in panelMain_Enter
        /// and the base class.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        
        }      

        /// <summary>
        /// Empty body: editing starts with no Journal-specific preparation.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
          
        }
    }
}
