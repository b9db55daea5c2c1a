using System;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    public class FDGenGeneratorsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        private System.Windows.Forms.Panel FDGenerationPackRowPanelMain;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlGenerator;
        public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlFullGeneration;

        public FDGenGeneratorsRowControl() : this ((IGUIObjectManager)null)
        {
        }

        /// <summary>
        /// Префикс для имени свойств формы
        /// </summary>
        protected string prop_extra_prefix = string.Empty;

        private System.ComponentModel.IContainer components = null;

        #region Methods

        public FDGenGeneratorsRowControl(IGUIObjectManager manager) : base(manager)
        {
            #region DESIGN
            InitializeComponent();

            #endregion
            if (!DesignMode)
            {
                if (manager != null)
                {
                    Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
                }
            }
        }

        public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection,
            IDocumentControl documentControl, bool readOnly)
        {
            if (rowToEdit == null)
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                   "FDGenGenerators", String.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new BELLERIA.BLL.Common.LayoutHelper(BELLERIA.BLL.Common.LayoutHelper.LayoutTypeEnum.RowControl,
                   "FDGenGenerators", String.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);

            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix(string prefix)
        {
            prop_extra_prefix = prefix;
        }

        /// <summary>
        /// Имя файла, в котором хранятся размеры формы
        /// </summary>
        protected override string propertiesFileName
        {
            get { return layoutHelper_.GetSettingsFileName(); }
        }

        /// <summary>
        /// Полное имя файла, в котором хранятся размеры формы
        /// </summary>
        protected override string propertiesFullFileName
        {
            get { return layoutHelper_.FileName; }
        }

        #endregion

        #region ControlCollection

        protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlGenerator.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators).FIELD_Generator;
            fieldControlGenerator.DocumentTypeMode = DocumentTypeMode;
            fieldControlGenerator.DocumentStructName = DocumentStructName;
            fieldControlFullGeneration.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators).FIELD_FullGeneration;
            fieldControlFullGeneration.DocumentTypeMode = DocumentTypeMode;
            fieldControlFullGeneration.DocumentStructName = DocumentStructName;
            base.ControlCollectionSetValues(Row);
        }

        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl result = null;
            switch (fieldName)
            {
                case "Generator": result = fieldControlGenerator; break;
                case "FullGeneration": result = fieldControlFullGeneration; break;
            }
            return result;
        }

        protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
        {
            fieldControlGenerator.ChangeField((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators).FIELD_Generator, Row);
            fieldControlFullGeneration.ChangeField((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators).FIELD_FullGeneration, Row);
            base.ControlCollectionChangeValues(Row);
        }

        //Метод инициализирует элементы управления формы, ссылается на события из Row

        protected override void ControlCollectionInit()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenGeneratorsRowControl));
            string FieldCaptionToolTip = string.Empty;
            string FieldEditToolTip = string.Empty;
            string FieldCaption = string.Empty;

            #region FIELD_Generator

            FieldCaptionToolTip = resources.GetString("fieldControlGenerator.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlGenerator.FieldEditToolTip");
            this.fieldControlGenerator.XmlValue = "";
            this.fieldControlGenerator.ParentControl = this;
            this.fieldControlGenerator.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_Generator, ReadOnly, Manager,
                ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_Generator.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_Generator.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
            fieldControlGenerator.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlGenerator.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_Generator.Name, fieldControlGenerator);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlGenerator, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_Generator);
            #endregion
            #region FIELD_FullGeneration

            FieldCaptionToolTip = resources.GetString("fieldControlFullGeneration.FieldCaptionToolTip");
            FieldEditToolTip = resources.GetString("fieldControlFullGeneration.FieldEditToolTip");
            this.fieldControlFullGeneration.XmlValue = "";
            this.fieldControlFullGeneration.ParentControl = this;
            this.fieldControlFullGeneration.ControlInit(GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_FullGeneration, ReadOnly, Manager,
                ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_FullGeneration.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_FullGeneration.Caption, toolTip1, FieldCaptionToolTip, FieldEditToolTip);
            fieldControlFullGeneration.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
            fieldControlFullGeneration.OnSetError += new System.EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_FullGeneration.Name, fieldControlFullGeneration);
            if (documentControl_ != null) (documentControl_ as IObjectUISubscriber).SubScribe_Field(Row, fieldControlFullGeneration, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenGenerators)Row).FIELD_FullGeneration);
            #endregion

            base.ControlCollectionInit();
        }

        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                foreach (System.Collections.DictionaryEntry de in FieldControls)
                {
                    BELLERIA.GUI.Win.Fields.FieldControlBase fieldControl = (BELLERIA.GUI.Win.Fields.FieldControlBase)de.Value;
                    fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(ctl_OnDataChanged);
                    FDGenerationPackRowPanelMain.Controls.Remove(fieldControl);
                    fieldControl.Dispose();
                }
                FieldControls.Clear();
            }
            catch { result = false; }
            return result;
        }

        protected override bool ControlCollectionValidate()
        {
            bool result = true;

            result = result && fieldControlGenerator.ValidateFieldValue();
            result = result && fieldControlFullGeneration.ValidateFieldValue();

            AfterControlCollectionValidate();
            return result;
        }

        #endregion

        #region OnEvent

        private void panelMain_Enter(object sender, System.EventArgs e)
        {
            if (DesignMode) return;
            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl,
            this));
        }

        #endregion
        #region Localize

        protected override System.Windows.Forms.Panel PanelMain
        {
            get { return FDGenerationPackRowPanelMain; } //если поставить this то DesignMode глючит
        }

        /// <summary>
        /// Процедура локализации элемента управления
        /// </summary>
        /// <param name="localizeParameters">Параметры локализации</param>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            #region DESIGN
            base.doLocalize(localizeParameters);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDGenGeneratorsRowControl));
            if (Row != null)
                Row.SummaryTemplate = resources.GetString("SummaryTemplate");
            if(fieldControlGenerator != null)
            {
                this.fieldControlGenerator.InterfaceResourceSet = resources;
                this.fieldControlGenerator.Localize(localizeParameters);
            }
            if(fieldControlFullGeneration != null)
            {
                this.fieldControlFullGeneration.InterfaceResourceSet = resources;
                this.fieldControlFullGeneration.Localize(localizeParameters);
            }
            #endregion
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDGenerationPackRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlGenerator = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.fieldControlFullGeneration = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
            this.FDGenerationPackRowPanelMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // FDGenGeneratorsRowControl.FDGenerationPackRowPanelMain
            //
            this.FDGenerationPackRowPanelMain.AutoScroll = true;
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlGenerator);
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlFullGeneration);
            this.FDGenerationPackRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDGenerationPackRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDGenerationPackRowPanelMain.Name = "FDGenerationPackRowPanelMain";
            this.FDGenerationPackRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDGenerationPackRowPanelMain.TabIndex = 0;
            this.FDGenerationPackRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);

            // 
            // fieldControlGenerator
            //
            this.fieldControlGenerator.AllowNull = true;
            this.fieldControlGenerator.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JPQtdC90LXRgNCw0YLQvtGA");
            this.fieldControlGenerator.IsFieldReadOnly = false;
            this.fieldControlGenerator.Location = new System.Drawing.Point(20, 20);
            this.fieldControlGenerator.Name = "fieldControlGenerator";
            this.fieldControlGenerator.Row = null;
            this.fieldControlGenerator.Size = new System.Drawing.Size(450, 50);
            this.fieldControlGenerator.TabIndex = 1;
            this.fieldControlGenerator.Value = null;

            // 
            // fieldControlFullGeneration
            //
            this.fieldControlFullGeneration.AllowNull = true;
            this.fieldControlFullGeneration.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QvtC70L3QsNGPINCz0LXQvdC10YDQsNGG0LjRjw==");
            this.fieldControlFullGeneration.IsFieldReadOnly = false;
            this.fieldControlFullGeneration.Location = new System.Drawing.Point(20, 70);
            this.fieldControlFullGeneration.Name = "fieldControlFullGeneration";
            this.fieldControlFullGeneration.Row = null;
            this.fieldControlFullGeneration.Size = new System.Drawing.Size(450, 50);
            this.fieldControlFullGeneration.TabIndex = 1;
            this.fieldControlFullGeneration.Value = null;

            // 
            // FDGenGeneratorsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDGenerationPackRowPanelMain);
            this.Name = "FDGenGeneratorsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDGenerationPackRowPanelMain, 0);
            this.FDGenerationPackRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        #region CUSTOM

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
