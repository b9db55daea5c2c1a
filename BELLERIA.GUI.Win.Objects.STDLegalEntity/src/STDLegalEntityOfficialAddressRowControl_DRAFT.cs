/*
 * Displays and edits one official-address row of a legal entity in draft mode through three field
 * controls: an integer sequence, an enum default flag and a string address. The constructor builds
 * the designer layout and localizes it, and Init creates the layout helper before handing over to
 * the base class. ControlCollectionInit binds each control to its row field, wires its events and
 * registers it in FieldControls under the field's name. ControlCollectionSetValues copies row
 * values into the controls, ControlCollectionChangeValues writes them back,
 * ControlCollectionValidate checks them in order, and doControlCollectionClear detaches and
 * disposes them. Each row access goes through an `as` cast to STDLegalEntityOfficialAddress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using BELLERIA.BLL.Document;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.Common;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win.Common;
using BELLERIA.BLL.Objects.STDLegalEntity;

using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    /// <summary>
    /// Класс для вывода официального адреса юридического лица
    /// </summary>
	public class STDLegalEntityOfficialAddressRowControl_DRAFT : 
		BELLERIA.GUI.Win.Common.PieceRowControlBase
	{
		#region Встроенные компоненты
		/// <summary>
		/// Host panel for the three field controls; PanelMain exposes it to the base class, and its
		/// Enter event drives row selection.
		/// </summary>
		private System.Windows.Forms.Panel STDLegalEntityRowPanelMain;

		/// <summary>
		/// Public so other code can reach the controls directly; GetFieldControl maps the field
		/// names "Sequence", "IsDefault" and "OfficialAddress" onto these three.
		/// </summary>
		public BELLERIA.GUI.Win.Fields.FieldControlInt fieldControlSequence;
		public BELLERIA.GUI.Win.Fields.FieldControlEnum fieldControlIsDefault;
		public BELLERIA.GUI.Win.Fields.FieldControlString fieldControlOfficialAddress;
		#endregion
 
        /// <summary>
        /// The parameterless form passes a null manager, so the constructor below skips
        /// localization.
        /// </summary>
        public STDLegalEntityOfficialAddressRowControl_DRAFT()
            : this(null)
        { }

		protected string prop_extra_prefix = String.Empty;// Дополнительный префикс для имен файлов для версии

		private System.ComponentModel.IContainer components = null;

        #region Конструкторы
        /// <summary>
        /// Конструктор для objects view
        /// </summary>
        /// <param name="manager"></param>
		public STDLegalEntityOfficialAddressRowControl_DRAFT(IGUIObjectManager manager)
            : base(manager)
		{
			// Mode and struct name are set before InitializeComponent and are later stamped onto
			// each field control in ControlCollectionSetValues.
			this.documentTypeMode_ = "DRAFT";
            this.documentStructName_ = "STDLegalEntityOfficialAddress";
			InitializeComponent();

			// Localization needs a manager, and is skipped in the designer.
			if (! DesignMode)
				if (manager != null)
					this.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
		}
		#endregion

        /// <summary>
        /// ИНициализирует графический интерфейс для текущей версии
        /// </summary>
        public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
        {
			// Without a row, the language and layout path come from the parent collection's
			// document, so parentRowCollection must then be non-null; otherwise they come from the
			// row itself.
			if (rowToEdit == null)
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityOfficialAddress", "DRAFT", parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			else
                layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDLegalEntityOfficialAddress", "DRAFT", rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			// layoutHelper_ is assigned first because the propertiesFileName and
			// propertiesFullFileName getters dereference it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}
		/// <summary>
		/// Устанавливает префикс для файлов настроек
		/// </summary>
		public void setPropertiesPrefix(string prefix)
		{
            // Overwrites any earlier prefix as given, null included.
            prop_extra_prefix = prefix;
		}
 
        #region ControlCollection's Methods
		protected override string propertiesFileName
		{
			// Both names come from the helper created in Init, so they are only available after
			// Init has run.
			get { return layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get { return layoutHelper_.FileName; }
		}
        /// <summary>
        /// Выводит основной объект на экран
        /// </summary>
        protected override void ControlCollectionSetValues(IRow Row)
        {
            // If Row is not an STDLegalEntityOfficialAddress, the `as` cast yields null and this
            // access throws NullReferenceException; the same holds for every method here that
            // casts the row.
            fieldControlSequence.FieldValue = (Row as STDLegalEntityOfficialAddress).FIELD_Sequence;
            fieldControlSequence.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlSequence.DocumentStructName = this.DocumentStructName;
            fieldControlIsDefault.FieldValue = (Row as STDLegalEntityOfficialAddress).FIELD_IsDefault;
            fieldControlIsDefault.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlIsDefault.DocumentStructName = this.DocumentStructName;
            fieldControlOfficialAddress.FieldValue = (Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress;
            fieldControlOfficialAddress.DocumentTypeMode = this.DocumentTypeMode;
            fieldControlOfficialAddress.DocumentStructName = this.DocumentStructName;
            // The base call comes after all three controls have their values.
            base.ControlCollectionSetValues(Row);
        }

        /// <summary>
        /// Возвращает контрол поля по имени поля
        /// </summary>
        public override BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string fieldName)
        {
            BELLERIA.GUI.Win.Fields.IFieldControl ctrl = null;

            // Matching is exact and case-sensitive: "OfficialAddress" returns the string control,
            // while "officialaddress" or any other name falls through and returns null.
            switch (fieldName)
            {
                case "Sequence":
                    ctrl = fieldControlSequence;
                    break;
                case "IsDefault":
                    ctrl = fieldControlIsDefault;
                    break;
                case "OfficialAddress":
                    ctrl = fieldControlOfficialAddress;
                    break;
            }
            return ctrl;
        }

        /// <summary>
        /// Считывает с объекта значения
        /// </summary>
        protected override void ControlCollectionChangeValues(IRow Row)
        {
            // Opposite direction to ControlCollectionSetValues: each control pushes its edited
            // value into the row's field through ChangeField.
            fieldControlSequence.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_Sequence, Row);
            fieldControlIsDefault.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault, Row);
            fieldControlOfficialAddress.ChangeField((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress, Row);
            base.ControlCollectionChangeValues(Row);
        }

        /// <summary>
        /// Создание контролов для полей объекта
        /// </summary>
        protected override void ControlCollectionInit()
        {
            // ResourceManager.GetString returns null for a missing key, so a field without tooltip
            // resources gets null tooltips rather than an error.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityOfficialAddressRowControl_DRAFT));
            string name = string.Empty;
            string strEditToolTip = String.Empty;
            string strCaptionToolTip = String.Empty;
            strCaptionToolTip = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
            strEditToolTip = resources.GetString("fieldControlSequence.FieldEditToolTip");

            // fieldControlSequence

            fieldControlSequence.ParentControl = this;
            // Null-permission and caption are taken from the business field itself, not from the
            // designer values set in InitializeComponent.
            fieldControlSequence.ControlInit(GUIManager, Row, (Row as STDLegalEntityOfficialAddress).FIELD_Sequence, ReadOnly, Manager, ((Row as STDLegalEntityOfficialAddress).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, 
											((Row as STDLegalEntityOfficialAddress).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, strCaptionToolTip, strEditToolTip);
            fieldControlSequence.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlSequence.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            // The map key is the field's own Name; doControlCollectionClear later walks this map
            // to tear the controls down.
            FieldControls.Add(((Row as STDLegalEntityOfficialAddress).FIELD_Sequence as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlSequence);
            // Document-level subscription happens only when a document control was supplied to
            // Init.
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(Row, fieldControlSequence, (Row as STDLegalEntityOfficialAddress).FIELD_Sequence);
            strCaptionToolTip = resources.GetString("fieldControlIsDefault.FieldCaptionToolTip");
            strEditToolTip = resources.GetString("fieldControlIsDefault.FieldEditToolTip");

            // fieldControlIsDefault

            fieldControlIsDefault.ParentControl = this;
            fieldControlIsDefault.ControlInit(GUIManager, Row, (Row as STDLegalEntityOfficialAddress).FIELD_IsDefault, ReadOnly, Manager, ((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, 
											((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, strCaptionToolTip, strEditToolTip);
            fieldControlIsDefault.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlIsDefault.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((Row as STDLegalEntityOfficialAddress).FIELD_IsDefault as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlIsDefault);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(Row, fieldControlIsDefault, (Row as STDLegalEntityOfficialAddress).FIELD_IsDefault);
            strCaptionToolTip = resources.GetString("fieldControlOfficialAddress.FieldCaptionToolTip");
            strEditToolTip = resources.GetString("fieldControlOfficialAddress.FieldEditToolTip");

            // fieldControlOfficialAddress

            fieldControlOfficialAddress.ParentControl = this;
            fieldControlOfficialAddress.ControlInit(GUIManager, Row, (Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress, ReadOnly, Manager, ((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress as BELLERIA.BLL.Fields.FieldBase).AllowDBNull, 
											((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress as BELLERIA.BLL.Fields.FieldBase).Caption, this.toolTip1, strCaptionToolTip, strEditToolTip);
            fieldControlOfficialAddress.OnDataChanged += new FieldEventHandler(ctl_OnDataChanged);
            fieldControlOfficialAddress.OnSetError += new EventHandler(this.fieldControl_OnSetError);
            FieldControls.Add(((Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress as BELLERIA.BLL.Fields.FieldBase).Name, fieldControlOfficialAddress);
            if (this.documentControl_ != null)
                this.documentControl_.SubScribe_Field(Row, fieldControlOfficialAddress, (Row as STDLegalEntityOfficialAddress).FIELD_OfficialAddress);
            // Base initialization runs only after all three controls are registered in
            // FieldControls.
            base.ControlCollectionInit();
        }

        /// <summary>
        /// Удаляет контролы полей объекта
        /// </summary>
        protected override bool doControlCollectionClear()
        {
            bool result = true;
            try
            {
                // Each entry's value is cast to FieldControlBase; an entry of another type throws
                // and is caught below.
                foreach (System.Collections.DictionaryEntry ce in FieldControls)
                {
                    Fields.FieldControlBase fc = (Fields.FieldControlBase)ce.Value;
                    // A fresh delegate with the same target and method removes the earlier
                    // subscription, since delegates compare by target and method.
                    fc.OnDataChanged -= new FieldEventHandler(ctl_OnDataChanged);
                    STDLegalEntityRowPanelMain.Controls.Remove(fc);
                    fc.Dispose();
                }
                // The public fieldControl fields keep referring to the disposed controls; only the
                // map is emptied here.
                FieldControls.Clear();
            }
            catch
            {
                // Any exception is swallowed and reported only as false; entries already handled
                // stay disposed, and the map is not cleared.
                result = false;
            }

            return result;
        }
        /// <summary>
        /// Проверяет состояние и корретность полей объекта
        /// </summary>
        protected override bool ControlCollectionValidate()
        {
            bool ret = true;
			// The && short-circuits: if Sequence fails, IsDefault and OfficialAddress are not
			// validated at all, so only the first invalid field reports its error.
			ret = ret && fieldControlSequence.ValidateFieldValue();
			ret = ret && fieldControlIsDefault.ValidateFieldValue();
			ret = ret && fieldControlOfficialAddress.ValidateFieldValue();
            // Runs whatever the result, before the combined result is returned.
            AfterControlCollectionValidate();
            return ret;
        }
        #endregion
 
        #region Control's Events
   
 		private void panelMain_Enter(object sender, System.EventArgs e)
 		{
 			if (this.DesignMode)
 				return;
			// Entering the panel announces this row control as the active item, so the owning view
			// can track which row is selected.
			this.Rise_OnItemSelect(new ActiveItemArgument(ActiveItemArgument.ActiveItemType.IRowControl, this));
		}
		#endregion



		#region IobjectControl Members
		protected override Panel PanelMain
		{
			// The base class reaches the designer panel only through this property.
			get { return STDLegalEntityRowPanelMain; }
		}
		#endregion
		#region ILocalizable Members

		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			// The base localization runs first; the interface part below runs only when the
			// parameters ask for it.
			base.doLocalize(localizeParameters);
			if (localizeParameters.LocalizeInterface)
			{
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityOfficialAddressRowControl_DRAFT));

				// The summary template comes from the "SummaryTemplate" resource and becomes null
				// if that key is absent.
				if (this.Row != null) this.Row.SummaryTemplate = resources.GetString("SummaryTemplate");

				// Null checks let this run safely whenever a field control has not been created.
				if (fieldControlSequence != null)
				{
					fieldControlSequence.InterfaceResourceSet = resources;
					fieldControlSequence.Localize(localizeParameters);
				}
				if (fieldControlIsDefault != null)
				{
					fieldControlIsDefault.InterfaceResourceSet = resources;
					fieldControlIsDefault.Localize(localizeParameters);
				}
				if (fieldControlOfficialAddress != null)
				{
					fieldControlOfficialAddress.InterfaceResourceSet = resources;
					fieldControlOfficialAddress.Localize(localizeParameters);
				}

			}
		}
		#endregion
		#region Windows Forms Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDLegalEntityOfficialAddressRowControl_DRAFT));
			this.STDLegalEntityRowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlSequence = new BELLERIA.GUI.Win.Fields.FieldControlInt(this.GUIObjectManager);
			this.fieldControlIsDefault = new BELLERIA.GUI.Win.Fields.FieldControlEnum(this.GUIObjectManager);
			this.fieldControlOfficialAddress = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			STDLegalEntityRowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// STDLegalEntityRowPanelMain
			// 
			this.STDLegalEntityRowPanelMain.AutoScroll = true;
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlSequence);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlIsDefault);
			this.STDLegalEntityRowPanelMain.Controls.Add(this.fieldControlOfficialAddress);
			this.STDLegalEntityRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDLegalEntityRowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.STDLegalEntityRowPanelMain.Name = "STDLegalEntityRowPanelMain";
			this.STDLegalEntityRowPanelMain.Size = new System.Drawing.Size(734, 279);
			this.STDLegalEntityRowPanelMain.TabIndex = 4;
			this.STDLegalEntityRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			
			// 
			// fieldControlSequence - System.Int32
			// 
			this.fieldControlSequence.AllowNull = true;
			this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
			this.fieldControlSequence.IsFieldReadOnly = false;
			this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
			this.fieldControlSequence.Name = "fieldControlSequence";
			this.fieldControlSequence.Row = null;
			this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
			this.fieldControlSequence.TabIndex = 0;
			this.fieldControlSequence.Value = null;
			
			// 
			// fieldControlIsDefault - System.Enum
			// 
			this.fieldControlIsDefault.AllowNull = true;
			this.fieldControlIsDefault.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J/QviDRg9C80L7Qu9GH0LDQvdC40Y4=");
			this.fieldControlIsDefault.IsFieldReadOnly = false;
			this.fieldControlIsDefault.Location = new System.Drawing.Point(20, 70);
			this.fieldControlIsDefault.Name = "fieldControlIsDefault";
			this.fieldControlIsDefault.Row = null;
			this.fieldControlIsDefault.Size = new System.Drawing.Size(450, 50);
			this.fieldControlIsDefault.TabIndex = 0;
			this.fieldControlIsDefault.Value = null;
			
			// 
			// fieldControlOfficialAddress - System.String
			// 
			this.fieldControlOfficialAddress.AllowNull = true;
			this.fieldControlOfficialAddress.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0JDQtNGA0LXRgQ==");
			this.fieldControlOfficialAddress.IsFieldReadOnly = false;
			this.fieldControlOfficialAddress.Location = new System.Drawing.Point(20, 120);
			this.fieldControlOfficialAddress.Name = "fieldControlOfficialAddress";
			this.fieldControlOfficialAddress.Row = null;
			this.fieldControlOfficialAddress.Size = new System.Drawing.Size(450, 50);
			this.fieldControlOfficialAddress.TabIndex = 0;
			this.fieldControlOfficialAddress.Value = null;
			
			// 
			// STDLegalEntityOfficialAddressRowControl_DRAFT
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDLegalEntityRowPanelMain);
			this.Name = "STDLegalEntityOfficialAddressRowControl_DRAFT";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDLegalEntityRowPanelMain, 0);
			STDLegalEntityRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
