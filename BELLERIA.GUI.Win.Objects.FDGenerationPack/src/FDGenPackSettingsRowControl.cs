/*
 * Provides the editor for one FDGenPackSettings row as a Windows Forms control: four child field
 * controls (name, IsCompile, IsLocal, GenerateToPath) sit on one docked panel. The constructor
 * builds the children and localizes them when a manager is supplied, and Init prepares the layout
 * helper before handing over to the base class. The row's values are pushed into the children by
 * ControlCollectionSetValues and written back by ControlCollectionChangeValues, which the base
 * Save calls. ControlCollectionInit fills the shared FieldControls collection, keyed by field
 * name, and doControlCollectionClear detaches, removes and disposes those children and empties the
 * collection again.
 */
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.Resources;

namespace BELLERIA.GUI.Win.Objects.FDGenerationPack
{
    /// <summary>
    /// Строка настроек пакета генерации.
    /// </summary>
    public class FDGenPackSettingsRowControl : PieceRowControlBase, IRowControl, IActiveItem, IControlLocalizator
    {
        /// <summary>
        /// Panel that hosts all four field controls and fills the whole row control. PanelMain
        /// exposes it to the base class, and doControlCollectionClear removes the children from it.
        /// </summary>
        private Panel FDGenerationPackRowPanelMain;
        /// <summary>
        /// Created in InitializeComponent with the manager's GUIObjectManager. Name and path use
        /// string controls, while IsCompile and IsLocal use enum controls.
        /// </summary>
        public FieldControlString fieldControlName;
        public FieldControlEnum fieldControlIsCompile;
        public FieldControlEnum fieldControlIsLocal;
        public FieldControlString fieldControlGenerateToPath;
       
        /// <summary>
        /// Chains with a null manager, so the constructor below skips localization and the captions
        /// stay as InitializeComponent set them.
        /// </summary>
        public FDGenPackSettingsRowControl() : this(null)
        {            
        }
        /// <summary>
        /// Holds the prefix passed to setPropertiesPrefix and starts empty.
        /// </summary>
        protected string prop_extra_prefix = String.Empty;

        #region component designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.FDGenerationPackRowPanelMain = new System.Windows.Forms.Panel();
            this.fieldControlName = new FieldControlString(this.GUIObjectManager);
            this.fieldControlIsCompile = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlIsLocal = new FieldControlEnum(this.GUIObjectManager);
            this.fieldControlGenerateToPath = new FieldControlString(this.GUIObjectManager);
            this.FDGenerationPackRowPanelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // FDGenerationPackRowPanelMain
            // 
            this.FDGenerationPackRowPanelMain.AutoScroll = true;
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlName);
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlIsCompile);
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlIsLocal);
            this.FDGenerationPackRowPanelMain.Controls.Add(this.fieldControlGenerateToPath);
            this.FDGenerationPackRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FDGenerationPackRowPanelMain.Location = new System.Drawing.Point(0, 0);
            this.FDGenerationPackRowPanelMain.Name = "FDGenerationPackRowPanelMain";
            this.FDGenerationPackRowPanelMain.Size = new System.Drawing.Size(734, 320);
            this.FDGenerationPackRowPanelMain.TabIndex = 0;
            this.FDGenerationPackRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            // 
            // fieldControlName
            // 
            this.fieldControlName.AllowNull = true;
            this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
            this.fieldControlName.IsFieldReadOnly = false;
            this.fieldControlName.Location = new System.Drawing.Point(20, 20);
            this.fieldControlName.Name = "fieldControlName";
            this.fieldControlName.Row = null;
            this.fieldControlName.Size = new System.Drawing.Size(450, 50);
            this.fieldControlName.TabIndex = 1;
            this.fieldControlName.Value = null;
            // 
            // fieldControlIsCompile
            // 
            this.fieldControlIsCompile.AllowNull = true;
            this.fieldControlIsCompile.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQvtC80L/QuNC70LjRgNC+0LLQsNGC0Yw=");
            this.fieldControlIsCompile.IsFieldReadOnly = false;
            this.fieldControlIsCompile.Location = new System.Drawing.Point(20, 70);
            this.fieldControlIsCompile.Name = "fieldControlIsCompile";
            this.fieldControlIsCompile.Row = null;
            this.fieldControlIsCompile.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsCompile.TabIndex = 1;
            this.fieldControlIsCompile.Value = null;
            // 
            // fieldControlIsLocal
            // 
            this.fieldControlIsLocal.AllowNull = true;
            this.fieldControlIsLocal.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JvQvtC60LDQu9GM0L3Ri9C5");
            this.fieldControlIsLocal.IsFieldReadOnly = false;
            this.fieldControlIsLocal.Location = new System.Drawing.Point(20, 120);
            this.fieldControlIsLocal.Name = "fieldControlIsLocal";
            this.fieldControlIsLocal.Row = null;
            this.fieldControlIsLocal.Size = new System.Drawing.Size(450, 50);
            this.fieldControlIsLocal.TabIndex = 1;
            this.fieldControlIsLocal.Value = null;
            // 
            // fieldControlGenerateToPath
            // 
            this.fieldControlGenerateToPath.AllowNull = true;
            this.fieldControlGenerateToPath.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JrQsNGC0LDQu9C+0LMg0LPQtdC90LXRgNCw0YbQuNC4");
            this.fieldControlGenerateToPath.IsFieldReadOnly = false;
            this.fieldControlGenerateToPath.Location = new System.Drawing.Point(20, 170);
            this.fieldControlGenerateToPath.Name = "fieldControlGenerateToPath";
            this.fieldControlGenerateToPath.Row = null;
            this.fieldControlGenerateToPath.Size = new System.Drawing.Size(450, 50);
            this.fieldControlGenerateToPath.TabIndex = 1;
            this.fieldControlGenerateToPath.Value = null;
            // 
            // FDGenPackSettingsRowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FDGenerationPackRowPanelMain);
            this.Name = "FDGenPackSettingsRowControl";
            this.Size = new System.Drawing.Size(734, 320);
            this.Controls.SetChildIndex(this.FDGenerationPackRowPanelMain, 0);
            this.FDGenerationPackRowPanelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		/// <summary>
		/// Tested for null in Dispose before it is disposed.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed resources are released only on an explicit Dispose call (disposing is true),
            // not from a finalizer.
            if( disposing && components != null )
            {
				components.Dispose();
			}
			// Always runs so the base control releases its own resources and children.
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// The base constructor runs before this body, so GUIObjectManager is available when
        /// InitializeComponent passes it to the child field controls.
        /// </summary>
        public FDGenPackSettingsRowControl(BELLERIA.GUI.Win.IGUIObjectManager manager) : base(manager)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Localization is skipped in the designer and when no manager is given.
            if (!DesignMode && manager != null)
            {
                // Localizes with the application's current culture.
                Localize(new LocalizeParameters(Application.CurrentCulture, false, true, false));
            }

        }

		/// <summary>
		/// Инициализация.
		/// </summary>
        public override void Init(BELLERIA.GUI.Win.IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
            // A new row has no language yet, so language and layout path come from the parent
            // collection's document, and parentRowCollection must then be non-null. An existing
            // row supplies both itself.
            if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDGenPackSettings", String.Empty, parentRowCollection.Document.Language,
                                                        parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
            else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "FDGenPackSettings", String.Empty, rowToEdit.Language,
                                                        rowToEdit.Manager.SessionInfo.PathLayouts);

            // Runs last because propertiesFileName and propertiesFullFileName read layoutHelper_,
            // which must already be set.
            base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
        }

        public void setPropertiesPrefix( string prefix )
        {
            this.prop_extra_prefix = prefix;
        }


        /// <summary>
        /// Reads layoutHelper_, which is only assigned in Init, so this is valid only after Init.
        /// </summary>
        protected override string propertiesFileName
        {
            get
            {
                return layoutHelper_.GetSettingsFileName();
            }
        }

        /// <summary>
        /// Also depends on layoutHelper_ set in Init.
        /// </summary>
        protected override string propertiesFullFileName
        {
            get
            {
                return layoutHelper_.FileName;
            }
        }

		/// <summary>
		/// Конфигурирование коллекции контролов для отображения значений документа.
		/// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
		{
            // Each line casts Row with as. If Row is not an FDGenPackSettings, the result is null
            // and the first access throws NullReferenceException. Each child receives its field
            // value plus the document's type mode and struct name.
            fieldControlName.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_Name;
            fieldControlName.DocumentTypeMode = DocumentTypeMode;
            fieldControlName.DocumentStructName = DocumentStructName;
            fieldControlIsCompile.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_IsCompile;
            fieldControlIsCompile.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsCompile.DocumentStructName = DocumentStructName;
            fieldControlIsLocal.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_IsLocal;
            fieldControlIsLocal.DocumentTypeMode = DocumentTypeMode;
            fieldControlIsLocal.DocumentStructName = DocumentStructName;
            fieldControlGenerateToPath.FieldValue = (Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_GenerateToPath;
            fieldControlGenerateToPath.DocumentTypeMode = DocumentTypeMode;
            fieldControlGenerateToPath.DocumentStructName = DocumentStructName;
            // The base step runs after all four children hold their values.
            base.ControlCollectionSetValues(Row);
		}

        /// <summary>
        /// Maps a field name to its child control. Matching is exact and case-sensitive, and any
        /// other name, including null, returns null.
        /// </summary>
        public override IFieldControl GetFieldControl(string fieldName)
        {
            IFieldControl ret = null;
            switch (fieldName)
            {
                case "Name":
                    ret = fieldControlName;
                break;
                case "IsCompile":
                    ret = fieldControlIsCompile;
                break;
                case "IsLocal":
                    ret = fieldControlIsLocal;
                break;
                case "GenerateToPath":
                    ret = fieldControlGenerateToPath;
                break;
            }
            return ret;
        }

		/// <summary>
		/// Изменение данных полей документа.
		/// Вызывается при выполнении метода <code>Save()</code> базового класса.
		/// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
		{
            // Copies each child's edited value back into the matching field of the row, in the
            // same order as the fields are shown, and then lets the base finish.
            fieldControlName.ChangeField(((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_Name), Row);
            fieldControlIsCompile.ChangeField(((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_IsCompile), Row);
            fieldControlIsLocal.ChangeField(((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_IsLocal), Row);
            fieldControlGenerateToPath.ChangeField(((Row as BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings).FIELD_GenerateToPath), Row);
            base.ControlCollectionChangeValues(Row);
		}

		/// <summary>
		/// Инициализация коллекции контролов перед их использованием
		/// </summary>
        protected override void ControlCollectionInit()
        {
            // Tooltips are looked up under the keys "<control name>.FieldCaptionToolTip" and
            // "<control name>.FieldEditToolTip". GetString returns null when a key is missing.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDGenPackSettingsRowControl));
            string strCaptionMenu = String.Empty;
            string strCaptionToolTip = String.Empty;
            string strCaptionXmlValue = String.Empty;

            strCaptionToolTip = (string)resources.GetString("fieldControlName.FieldCaptionToolTip");
            strCaptionXmlValue = (string)resources.GetString("fieldControlName.FieldEditToolTip");
            // The edit tooltip is stored UTF-8 Base64-encoded in XmlValue and is also passed to
            // ControlInit in plain form.
            this.fieldControlName.XmlValue = BELLERIA.Common.SystemUtils.StringToUTF8Base64String(strCaptionXmlValue);
            this.fieldControlName.ParentControl = this;
            // Nullability (AllowDBNull) and the caption passed to ControlInit come from the row's
            // own field, not from the values set in InitializeComponent.
            this.fieldControlName.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_Name, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_Name.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_Name.Caption,
                                              toolTip1, strCaptionToolTip, strCaptionXmlValue);
            // Edits are routed to the shared ctl_OnDataChanged handler, and errors to
            // fieldControl_OnSetError.
            this.fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlName.OnSetError += new EventHandler(fieldControl_OnSetError);
            // Registers the child under the field's Name. GetFieldControl uses the literal names
            // instead.
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_Name.Name, this.fieldControlName);
            // Subscription happens only when a document control was given. That control must
            // implement IObjectUISubscriber, or the cast throws InvalidCastException.
            if (documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlName, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_Name);

            // Same sequence for IsCompile: tooltips, XmlValue, ControlInit, handlers,
            // registration, then subscription.
            strCaptionToolTip = (string)resources.GetString("fieldControlIsCompile.FieldCaptionToolTip");
            strCaptionXmlValue = (string)resources.GetString("fieldControlIsCompile.FieldEditToolTip");
            this.fieldControlIsCompile.XmlValue = BELLERIA.Common.SystemUtils.StringToUTF8Base64String(strCaptionXmlValue);
            this.fieldControlIsCompile.ParentControl = this;
            this.fieldControlIsCompile.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsCompile, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsCompile.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsCompile.Caption,
                                              toolTip1, strCaptionToolTip, strCaptionXmlValue);
            this.fieldControlIsCompile.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsCompile.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsCompile.Name, this.fieldControlIsCompile);
            if (documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlIsCompile, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsCompile);

            // Same sequence for IsLocal.
            strCaptionToolTip = (string)resources.GetString("fieldControlIsLocal.FieldCaptionToolTip");
            strCaptionXmlValue = (string)resources.GetString("fieldControlIsLocal.FieldEditToolTip");
            this.fieldControlIsLocal.XmlValue = BELLERIA.Common.SystemUtils.StringToUTF8Base64String(strCaptionXmlValue);
            this.fieldControlIsLocal.ParentControl = this;
            this.fieldControlIsLocal.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsLocal, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsLocal.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsLocal.Caption,
                                              toolTip1, strCaptionToolTip, strCaptionXmlValue);
            this.fieldControlIsLocal.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlIsLocal.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsLocal.Name, this.fieldControlIsLocal);
            if (documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlIsLocal, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_IsLocal);

            // Same sequence for GenerateToPath.
            strCaptionToolTip = (string)resources.GetString("fieldControlGenerateToPath.FieldCaptionToolTip");
            strCaptionXmlValue = (string)resources.GetString("fieldControlGenerateToPath.FieldEditToolTip");
            this.fieldControlGenerateToPath.XmlValue = BELLERIA.Common.SystemUtils.StringToUTF8Base64String(strCaptionXmlValue);
            this.fieldControlGenerateToPath.ParentControl = this;
            this.fieldControlGenerateToPath.ControlInit(this.GUIManager, Row, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_GenerateToPath, ReadOnly, Manager, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_GenerateToPath.AllowDBNull, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_GenerateToPath.Caption,
                                              toolTip1, strCaptionToolTip, strCaptionXmlValue);
            this.fieldControlGenerateToPath.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
            this.fieldControlGenerateToPath.OnSetError += new EventHandler(fieldControl_OnSetError);
            this.FieldControls.Add(((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_GenerateToPath.Name, this.fieldControlGenerateToPath);
            if (documentControl_ != null)
                ((IObjectUISubscriber)this.documentControl_).SubScribe_Field(Row, this.fieldControlGenerateToPath, ((BELLERIA.BLL.Objects.FDGenerationPack.FDGenPackSettings)Row).FIELD_GenerateToPath);

            // Base initialization runs only after all four children are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Освобождение ресурсов, задействованных коллекций контролов.
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            // Starts true and becomes false only if an exception is thrown anywhere below. The
            // exception is swallowed, not rethrown.
            bool res = true;
            try
            {
                // If an exception occurs partway through, children already handled stay removed
                // and disposed, but FieldControls is not cleared.
                foreach (DictionaryEntry pair in this.FieldControls)
                {
                    FieldControlBase ctl = ((FieldControlBase)(pair.Value));

                    // A new delegate instance still unsubscribes, because delegates compare equal
                    // when their target and method match.
                    ctl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);

                    // The child is taken off the panel before Dispose, so the panel no longer
                    // holds a disposed control.
                    FDGenerationPackRowPanelMain.Controls.Remove(ctl);
                    ctl.Dispose();
                }
                // Cleared after the loop, because changing a collection while enumerating it with
                // foreach throws.
                FieldControls.Clear();
            }
            catch
            {
                res = false;
            }
                return res;
        }

        /// <summary>
        /// Проверка корректности заполнения полей.
        /// </summary>
        /// <returns>Возвращает true, если контрол заполнен без ошибок.</returns>
        protected override bool ControlCollectionValidate()
        {
            // The && short-circuits at the first failure. For example, if Name fails, IsCompile,
            // IsLocal and GenerateToPath are not validated, and their error states are not
            // refreshed.
            bool bRes = true;

                bRes = bRes && this.fieldControlName.ValidateFieldValue();
                bRes = bRes && this.fieldControlIsCompile.ValidateFieldValue();
                bRes = bRes && this.fieldControlIsLocal.ValidateFieldValue();
                bRes = bRes && this.fieldControlGenerateToPath.ValidateFieldValue();
            
            // Runs whether validation passed or failed.
            AfterControlCollectionValidate();
            return bRes;
        }

        /// <summary>
        /// When focus enters the panel, the row control announces itself as the active item of type
        /// IRowControl. Nothing is raised in the designer.
        /// </summary>
        private void panelMain_Enter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
        }


        protected override Panel PanelMain
        {
            get { return FDGenerationPackRowPanelMain; }
        }

        /// <summary>
        /// Локализация меток контролов при смене языков интерфейса
        /// </summary>
        protected override void doLocalize(LocalizeParameters localizeParameters)
        {
            // The base localization runs first, then this class's own resources are applied.
            base.doLocalize(localizeParameters);

            ComponentResourceManager resources = new ComponentResourceManager(typeof(FDGenPackSettingsRowControl));

            #region Параметры

            // The summary template is set only when a row is attached.
            if (Row != null) Row.SummaryTemplate = (string)resources.GetString("SummaryTemplate");

            // Each child gets this class's resource set before localizing, so its captions are
            // taken from these resources. The null checks guard against calls made before the
            // children exist.
            if (fieldControlName != null)
            {
                fieldControlName.InterfaceResourceSet = resources;
                fieldControlName.Localize(localizeParameters);
            }
            if (fieldControlIsCompile != null)
            {
                fieldControlIsCompile.InterfaceResourceSet = resources;
                fieldControlIsCompile.Localize(localizeParameters);
            }
            if (fieldControlIsLocal != null)
            {
                fieldControlIsLocal.InterfaceResourceSet = resources;
                fieldControlIsLocal.Localize(localizeParameters);
            }
            if (fieldControlGenerateToPath != null)
            {
                fieldControlGenerateToPath.InterfaceResourceSet = resources;
                fieldControlGenerateToPath.Localize(localizeParameters);
            }
            #endregion
        }

        /// <summary>
        /// Empty hook the base class calls after Init. Code added here runs once the controls are
        /// set up.
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook before closing. args is left untouched, so this class never cancels a close.
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Empty hook after validation.
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after form design.
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after the buttons are set.
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after a delete.
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after an edit.
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook after a selection.
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Empty hook before an edit begins.
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }
	}
}
