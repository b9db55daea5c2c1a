/*
 * Edits one row of QUAVEVIA_TREE through a single document reference field editor placed in a
 * scrolling panel. Init builds the layout helper before the base Init, because the settings file
 * name overrides read it. ControlCollectionInit wires the editor to the row's DRAROLIORef field
 * through initField and registers it by field name. The value, change, validate and clear
 * overrides then work through that editor. GetFieldControl looks the editor up by the same name.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.QUAVEVIA
{
	/// <summary>
	/// Edits one row of the piece QUAVEVIA_TREE (a medical organisation under this one) through its
	/// one field editor, DRAROLIORef, the reference to the organisation's document.
	/// </summary>
	public class QUAVEVIA_TREERowControl : PieceRowControlBase
	{
		private System.Windows.Forms.Panel QUAVEVIA_TREERowPanelMain;
		/// <summary>
		/// Public, so code outside this class can reach the field editor directly.
		/// </summary>
		public FieldControlDocument fieldControlDRAROLIORef;

		public QUAVEVIA_TREERowControl()
			: this(null)
		{ }

		/// <summary>
		/// Создание контрола строки.
		/// </summary>
		public QUAVEVIA_TREERowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
		}

		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no row object yet, so the language and layout path come from the
			// parent collection's document.
			if (rowToEdit == null)
			{
				// A new row takes its language and layout path from the parent collection's
				// document, so parentRowCollection must not be null here.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_TREE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "QUAVEVIA_TREE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

			// Runs after layoutHelper_ exists, since propertiesFileName and propertiesFullFileName
			// read it.
			base.Init(guiManager, rowToEdit, parentRowCollection, documentControl, readOnly);
		}

		protected override string propertiesFileName
		{
			get { return this.layoutHelper_.GetSettingsFileName(); }
		}

		protected override string propertiesFullFileName
		{
			get { return this.layoutHelper_.FileName; }
		}

		protected override void ControlCollectionSetValues(IRow Row)
		{
			// The document type mode and struct name are copied from this control every time
			// values are set.
			fieldControlDRAROLIORef.FieldValue = Row.FieldByName("DRAROLIORef");
			fieldControlDRAROLIORef.DocumentTypeMode = DocumentTypeMode;
			fieldControlDRAROLIORef.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The keys are the field names the factory passes in. An unknown name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// The switch is an exact, case-sensitive string match; any other name, including null,
			// leaves result null.
			IFieldControl result = null;
			switch (fieldName)
			{
				case "DRAROLIORef":
					result = fieldControlDRAROLIORef;
					break;
			}
			return result;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			fieldControlDRAROLIORef.ChangeField(Row.FieldByName("DRAROLIORef"), Row);

			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			// Looks the field up under the same name that GetFieldControl and FieldControls use.
			initField(fieldControlDRAROLIORef, this.Row.FieldByName("DRAROLIORef"));

			base.ControlCollectionInit();
		}

		private void initField(FieldControlBase fieldControl, IField field)
		{
			// The XML value is cleared before ControlInit, so the editor starts empty.
			fieldControl.XmlValue = "";
			fieldControl.ParentControl = this;
			// Whether null is allowed, and the caption, come from the field itself, not from the
			// designer settings.
			fieldControl.ControlInit(this.GUIManager, this.Row, field, ReadOnly, this.Manager, field.AllowDBNull, field.Caption, toolTip1, string.Empty, string.Empty);
			fieldControl.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControl.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			// FieldControls is keyed by field.Name; doControlCollectionClear later walks this
			// collection to dispose each editor.
			this.FieldControls.Add(field.Name, fieldControl);

			// The subscription is made only when there is a document control, which must implement
			// IObjectUISubscriber or the cast throws.
			if (this.documentControl_ != null)
				((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControl, field);
		}

		/// <summary>
		/// Освобождает ресурсы, выделенные под контролы
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			bool result = true;
			try
			{
				// Any exception during removal or disposal stops the loop, skips the Clear and
				// makes the method return false.
				foreach (DictionaryEntry item in FieldControls)
				{
					FieldControlBase fieldControl = ((FieldControlBase)item.Value);
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					this.QUAVEVIA_TREERowPanelMain.Controls.Remove(fieldControl);
					fieldControl.Dispose();
				}
				this.FieldControls.Clear();
			}
			catch
			{
				result = false;
			}
			return result;
		}

		protected override bool ControlCollectionValidate()
		{
			bool controlCollectionValidate = true;
			// The && stops at the first failed field; with one field, the result equals that
			// field's check.
			controlCollectionValidate = controlCollectionValidate && this.fieldControlDRAROLIORef.ValidateFieldValue();

			// Runs whether or not validation passed.
			AfterControlCollectionValidate();
			return controlCollectionValidate;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// The designer gets no event.
			if (this.DesignMode)
				return;
			// Entering the panel reports this row control as the active item.
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			// The base class reaches the panel that holds the field editors through this property.
			get { return this.QUAVEVIA_TREERowPanelMain; }
		}

		/// <summary>
		/// Places the field editor at 20,20 in a panel that fills the control and scrolls when its
		/// content overflows.
		/// </summary>
		private void InitializeComponent()
		{
			this.QUAVEVIA_TREERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlDRAROLIORef = new BELLERIA.GUI.Win.Fields.FieldControlDocument(this.GUIObjectManager);
			this.QUAVEVIA_TREERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// QUAVEVIA_TREERowPanelMain
			// 
			this.QUAVEVIA_TREERowPanelMain.AutoScroll = true;
			this.QUAVEVIA_TREERowPanelMain.Controls.Add(this.fieldControlDRAROLIORef);
			this.QUAVEVIA_TREERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.QUAVEVIA_TREERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.QUAVEVIA_TREERowPanelMain.Name = "QUAVEVIA_TREERowPanelMain";
			this.QUAVEVIA_TREERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.QUAVEVIA_TREERowPanelMain.TabIndex = 0;
			this.QUAVEVIA_TREERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlDRAROLIORef
			// 
			this.fieldControlDRAROLIORef.AllowNull = true;
			this.fieldControlDRAROLIORef.IsFieldReadOnly = false;
			this.fieldControlDRAROLIORef.Location = new System.Drawing.Point(20, 20);
			this.fieldControlDRAROLIORef.Name = "fieldControlDRAROLIORef";
			this.fieldControlDRAROLIORef.Row = null;
			this.fieldControlDRAROLIORef.Size = new System.Drawing.Size(450, 50);
			this.fieldControlDRAROLIORef.TabIndex = 1;
			// 
			// QUAVEVIA_TREERowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.QUAVEVIA_TREERowPanelMain);
			this.Name = "QUAVEVIA_TREERowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.QUAVEVIA_TREERowPanelMain, 0);
			this.QUAVEVIA_TREERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
