/*
 * Edits one STDMessageDictType row in a WinForms panel that holds two field editors: an integer
 * control for FIELD_Sequence and a string control for FIELD_Name. The constructor builds the
 * controls and, when a manager is supplied outside the designer, localizes them. Init chooses the
 * layout source from the row, or from the parent collection's document when there is no row, and
 * then hands off to base.Init. The overrides of PieceRowControlBase bind the two controls to the
 * row's fields, register them by field name, copy values in and out, validate them, and tear them
 * down again.
 */
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using BELLERIA.Common;
using BELLERIA.BLL.Document;
using BELLERIA.BLL.Objects.STDMessageDict;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Common.ObjectRights;


namespace BELLERIA.GUI.Win.Objects.STDMessageDict
{
	public class STDMessageDictTypeRowControl : PieceRowControlBase, IRowControl
	{
		/// <summary>
		/// Fills the whole control and hosts both field editors; PanelMain exposes it, and
		/// doControlCollectionClear removes the editors from it.
		/// </summary>
		private System.Windows.Forms.Panel STDMessageDictRowPanelMain;

		/// <summary>
		/// Created in InitializeComponent with GUIObjectManager, and bound to the row's field only
		/// later, in ControlCollectionInit.
		/// </summary>
		public FieldControlInt fieldControlSequence;
		public FieldControlString fieldControlName;
		

        /// <summary>
        /// Chains with a null manager, so the constructor below skips localization.
        /// </summary>
        public STDMessageDictTypeRowControl()
            : this(null)
		{

		}

        /// <summary>
        /// Starts empty and is replaced by setPropertiesPrefix.
        /// </summary>
        protected String prop_extra_prefix = String.Empty;
		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public STDMessageDictTypeRowControl(IGUIObjectManager manager)
			: base(manager)
		{
			// The controls must exist before Localize runs, because doLocalize configures both
			// field editors.
			InitializeComponent();
			// Localizes components only, not forms, using the current UI culture.
			if (!DesignMode && (manager != null))
			{
				this.Localize(new LocalizeParameters(Application.CurrentCulture, false, true /*useComponents*/, false /*useForms*/));
			}
		}

		public override void Init(IGUIManager guiManager, BELLERIA.BLL.Document.IRow rowToEdit, BELLERIA.BLL.Document.IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// For a new row the language and layout path come from the parent collection's
			// document, so parentRowCollection must be non-null in that case.
			if (rowToEdit == null)
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageDictType", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "STDMessageDictType", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}
			// layoutHelper_ is assigned before delegating, so the property overrides below can
			// read it during the rest of initialization.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		public void setPropertiesPrefix(String prefix)
		{
			this.prop_extra_prefix = prefix;
		}

		/// <summary>
		/// Reads layoutHelper_, which is assigned in Init, so this property depends on Init having
		/// run.
		/// </summary>
		protected override String propertiesFileName
		{
			get
			{
				return layoutHelper_.GetSettingsFileName();
			}
		}

		protected override String propertiesFullFileName
		{
			get
			{
				return layoutHelper_.FileName;
			}
		}

		/// <summary>
		/// Hands each control its field object from the row. The as-cast yields null for a row of
		/// another type, and the member access then throws.
		/// </summary>
		protected override void ControlCollectionSetValues(BELLERIA.BLL.Document.IRow Row)
		{
			fieldControlSequence.FieldValue = (Row as STDMessageDictType).FIELD_Sequence;
			fieldControlSequence.DocumentTypeMode = DocumentTypeMode;
			fieldControlSequence.DocumentStructName = DocumentStructName;
			fieldControlName.FieldValue = (Row as STDMessageDictType).FIELD_Name;
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;
			base.ControlCollectionSetValues(Row);

		}

		/// <summary>
		/// Matches the exact, case-sensitive field name. Any name other than "Sequence" or "Name"
		/// returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(String fieldName)
		{
			IFieldControl ret = null;
			switch (fieldName)
			{
				case "Sequence":
					ret = fieldControlSequence;
					break;
				case "Name":
					ret = fieldControlName;
					break;
			}
			return ret;
		}

		/// <summary>
		/// Writes the row's field objects back through each editor, then lets the base class
		/// finish.
		/// </summary>
		protected override void ControlCollectionChangeValues(BELLERIA.BLL.Document.IRow Row)
		{
				fieldControlSequence.ChangeField((Row as STDMessageDictType).FIELD_Sequence, Row);
				fieldControlName.ChangeField((Row as STDMessageDictType).FIELD_Name, Row);
				base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Tooltip caption and edit text are looked up under keys prefixed with each control's
			// name.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDictTypeRowControl));
			String toolTipCaption = String.Empty;
			String toolTipText = String.Empty;
			String s=string.Empty;
			toolTipCaption = resources.GetString("fieldControlSequence.FieldCaptionToolTip");
			toolTipText = resources.GetString("fieldControlSequence.FieldEditToolTip");
			fieldControlSequence.XmlValue = "";
			fieldControlSequence.ParentControl = this;
			// Binds the editor to the row's field and passes the field's null permission and
			// caption, the shared tooltip, and the texts read above.
			fieldControlSequence.ControlInit(GUIManager,
				Row,
				((STDMessageDictType)Row).FIELD_Sequence,
				ReadOnly,
				Manager,
				((STDMessageDictType)Row).FIELD_Sequence.AllowDBNull,
				((STDMessageDictType)Row).FIELD_Sequence.Caption
					,this.toolTip1
					,toolTipCaption
					,toolTipText
				);
			// Edits and error reports from the editor are routed to handlers in the base class.
			fieldControlSequence.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlSequence.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// Keyed by the field's own Name. doControlCollectionClear empties this collection
			// again.
			this.FieldControls.Add(((STDMessageDictType)Row).FIELD_Sequence.Name, fieldControlSequence);
			// Subscribing with the document control is optional; without one, the editor works
			// standalone.
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlSequence, (BELLERIA.BLL.Document.IField)((STDMessageDictType)Row).FIELD_Sequence);
			toolTipCaption = resources.GetString("fieldControlName.FieldCaptionToolTip");
			toolTipText = resources.GetString("fieldControlName.FieldEditToolTip");
			fieldControlName.XmlValue = "";
			fieldControlName.ParentControl = this;
			fieldControlName.ControlInit(GUIManager,
				Row,
				((STDMessageDictType)Row).FIELD_Name,
				ReadOnly,
				Manager,
				((STDMessageDictType)Row).FIELD_Name.AllowDBNull,
				((STDMessageDictType)Row).FIELD_Name.Caption
					,this.toolTip1
					,toolTipCaption
					,toolTipText
				);
			fieldControlName.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControlName.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(((STDMessageDictType)Row).FIELD_Name.Name, fieldControlName);
			if (documentControl_ != null)
				documentControl_.SubScribe_Field(Row, fieldControlName, (BELLERIA.BLL.Document.IField)((STDMessageDictType)Row).FIELD_Name);

			base.ControlCollectionInit();
		}

		/// <summary>
		/// Detaches, removes and disposes every registered editor, and only empties FieldControls
		/// after the loop, because changing a collection while enumerating it throws. Any exception
		/// makes the method return false, possibly with only some editors already disposed.
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool ret = true;
			try
			{
				foreach (System.Collections.DictionaryEntry oo in FieldControls)
				{
					FieldControlBase o = (FieldControlBase)oo.Value;
					// A new delegate for the same instance method compares equal, so this removes
					// the handler added in ControlCollectionInit.
					o.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.STDMessageDictRowPanelMain.Controls.Remove(o);
					o.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
		#region GUI actions

		/// <summary>
		/// The &amp;&amp; short-circuits: if Sequence fails validation, ValidateFieldValue on Name
		/// is not called. AfterControlCollectionValidate runs whatever the result.
		/// </summary>
		protected override bool ControlCollectionValidate()
		{
			bool ret = true;
			ret = ret && fieldControlSequence.ValidateFieldValue();

			ret = ret && fieldControlName.ValidateFieldValue();

			
			
			AfterControlCollectionValidate();

			return ret;
		}

		/// <summary>
		/// Focus entering the panel announces this row control as the selected item, except in the
		/// designer.
		/// </summary>
		private void panelMain_Enter(object sender, EventArgs e)
		{
			if (DesignMode) return;

			Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		#endregion

		#region Общие события

		protected override System.Windows.Forms.Panel PanelMain
		{
			get
			{
				return STDMessageDictRowPanelMain;
			}
		}

		/// <summary>
		/// Runs the base localization first. The null checks let it run before a row is assigned
		/// and before the editors exist. Each editor receives this class's resource set before it
		/// localizes itself.
		/// </summary>
		protected override void doLocalize(LocalizeParameters localizeParameters)
		{
			base.doLocalize(localizeParameters);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMessageDictTypeRowControl));
			if (Row != null)
				Row.SummaryTemplate = resources.GetString("SummaryTemplate");
			if (fieldControlSequence != null)
			{
				fieldControlSequence.InterfaceResourceSet = resources;
				fieldControlSequence.Localize(localizeParameters);
			}
			if (fieldControlName != null)
			{
				fieldControlName.InterfaceResourceSet = resources;
				fieldControlName.Localize(localizeParameters);
			}
		}

		#endregion

		#region GUI

		/// <summary>
		/// Disposes the components container before the base class disposes the control and its
		/// children.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Stacks the two 450x50 editors at y=20 and y=70 inside the 734x320 panel. Both allow null
        /// and start with no row and no value. Layout is suspended while the controls are added.
        /// </summary>
        private void InitializeComponent()
        {		
			this.STDMessageDictRowPanelMain = new System.Windows.Forms.Panel();


            fieldControlSequence = new FieldControlInt(this.GUIObjectManager);
            fieldControlName = new FieldControlString(this.GUIObjectManager);
 
				this.STDMessageDictRowPanelMain.SuspendLayout();
				this.SuspendLayout();
				// 
				// STDMessageDictRowPanelMain
				// 
				this.STDMessageDictRowPanelMain.AutoScroll = true;
				this.STDMessageDictRowPanelMain.Controls.Add(this.fieldControlSequence);
				this.STDMessageDictRowPanelMain.Controls.Add(this.fieldControlName);
				this.STDMessageDictRowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.STDMessageDictRowPanelMain.Location = new System.Drawing.Point(0, 0);
				this.STDMessageDictRowPanelMain.Name = "STDMessageDictRowPanelMain";
				this.STDMessageDictRowPanelMain.Size = new System.Drawing.Size(734, 320);
				this.STDMessageDictRowPanelMain.TabIndex = 0;
				this.STDMessageDictRowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
            //
            // fieldSequence
            //
				fieldControlSequence.AllowNull = true;
				this.fieldControlSequence.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("4oSW");
				this.fieldControlSequence.IsFieldReadOnly = false;
				this.fieldControlSequence.Location = new System.Drawing.Point(20, 20);
				this.fieldControlSequence.Name = "fieldControlSequence";
				this.fieldControlSequence.Row = null;
				this.fieldControlSequence.Size = new System.Drawing.Size(450, 50);
				this.fieldControlSequence.TabIndex = 1;
				this.fieldControlSequence.Value = null;
            //
            // fieldName
            //
				fieldControlName.AllowNull = true;
				this.fieldControlName.FieldCaption = BELLERIA.Common.SystemUtils.StringFromBase64String("0J3QsNC30LLQsNC90LjQtQ==");
				this.fieldControlName.IsFieldReadOnly = false;
				this.fieldControlName.Location = new System.Drawing.Point(20, 70);
				this.fieldControlName.Name = "fieldControlName";
				this.fieldControlName.Row = null;
				this.fieldControlName.Size = new System.Drawing.Size(450, 50);
				this.fieldControlName.TabIndex = 1;
				this.fieldControlName.Value = null;
			
			// 
			// STDMessageDictTypeRowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(STDMessageDictRowPanelMain);
			this.Name = "STDMessageDictTypeRowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.STDMessageDictRowPanelMain, 0);
			STDMessageDictRowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		#endregion

		#region методы и события на формурование отдельных контролов вручную 

        /// <summary>
        /// Дополнительные действия с контролами после инициализации
        /// </summary>
        protected override void AfterInit_CustomCode()
        {
        }

        /// <summary>
        /// Дополнительные действия с контролами перед закрытием формы
        /// </summary>
        protected override void BeforeClose_CustomCode(CancelEventArgs args)
        {
        }

        /// <summary>
        /// Дополнительная проверка контролов перед сохранением
        /// </summary>
        protected override void AfterControlCollectionValidate_CustomCode()
        {
        }

        /// <summary>
        /// После построения формы нужно расставить дополнительные элементы
        /// </summary>
        protected override void AfterFormDesign_CustomCode()
        {
        }

        /// <summary>
        /// После установки кнопок
        /// </summary>
        protected override void AfterSetButtons_CustomCode()
        {
        }

        #endregion

        #region события записи

        /// <summary>
        /// Перед после удаления записи
        /// </summary>
        protected override void AfterDelete_CustomCode()
        {
        }

        /// <summary>
        /// Перед после редактированием записи
        /// </summary>
        protected override void AfterEdit_CustomCode()
        {
        }

        /// <summary>
        /// Перед после выбором записи
        /// </summary>
        protected override void AfterSelection_CustomCode()
        {
        }

        /// <summary>
        /// Перед редактированием записи
        /// </summary>
        protected override void BeforeEdit_CustomCode()
        {
        }

        #endregion
    }
}
