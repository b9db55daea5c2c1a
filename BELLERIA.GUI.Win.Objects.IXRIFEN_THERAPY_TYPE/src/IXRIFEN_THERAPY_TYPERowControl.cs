/*
 * Edits one row through two string field editors bound by field name, "Name" and "Code". Init
 * builds a layout helper from the row, or from the parent collection when there is no row, before
 * calling the base Init; the properties file names read that helper. ControlCollectionInit wires
 * each editor to its field and registers it in FieldControls. ControlCollectionSetValues and
 * ControlCollectionChangeValues rebind the editors to another row, and ControlCollectionValidate
 * checks them in order. doControlCollectionClear unhooks, removes and disposes every registered
 * editor.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.IXRIFEN_THERAPY_TYPE
{
	/// <summary>
	/// Edits one row of the piece IXRIFEN_THERAPY_TYPE through two field editors, Name and Code. The fields are
	/// taken by name from the row (IRow.FieldByName), so the editor serves any row that has them.
	/// </summary>
	public class IXRIFEN_THERAPY_TYPERowControl : PieceRowControlBase
	{
		/// <summary>
		/// Holds both editors. It is returned by PanelMain, and doControlCollectionClear removes
		/// the editors from it.
		/// </summary>
		private System.Windows.Forms.Panel IXRIFEN_THERAPY_TYPERowPanelMain;
		public FieldControlString fieldControlName;
		public FieldControlString fieldControlCode;

		public IXRIFEN_THERAPY_TYPERowControl()
			: this(null)
		{ }

		/// <summary>
		/// Создание контрола строки.
		/// </summary>
		public IXRIFEN_THERAPY_TYPERowControl(IGUIObjectManager manager) : base(manager)
		{
			InitializeComponent();
		}

		/// <summary>
		/// The helper is created before base.Init, so layoutHelper_ is already set when the base
		/// runs.
		/// </summary>
		public override void Init(IGUIManager guiManager, IRow rowToEdit, IRowCollection parentRowCollection, IDocumentControl documentControl, bool readOnly)
		{
			// A new row has no row object yet, so the language and layout path come from the
			// parent collection's document.
			if (rowToEdit == null)
			{
				// With a null rowToEdit, parentRowCollection and its document must be non-null, or
				// this line throws.
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAPY_TYPE", string.Empty, parentRowCollection.Document.Language, parentRowCollection.Document.Manager.SessionInfo.PathLayouts);
			}
			else
			{
				layoutHelper_ = new LayoutHelper(LayoutHelper.LayoutTypeEnum.RowControl, "IXRIFEN_THERAPY_TYPE", string.Empty, rowToEdit.Language, rowToEdit.Manager.SessionInfo.PathLayouts);
			}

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
			// Fields are looked up by the literal names "Name" and "Code", so a row without them
			// gives the editors whatever FieldByName returns for a missing name.
			fieldControlName.FieldValue = Row.FieldByName("Name");
			fieldControlName.DocumentTypeMode = DocumentTypeMode;
			fieldControlName.DocumentStructName = DocumentStructName;

			fieldControlCode.FieldValue = Row.FieldByName("Code");
			fieldControlCode.DocumentTypeMode = DocumentTypeMode;
			fieldControlCode.DocumentStructName = DocumentStructName;

			base.ControlCollectionSetValues(Row);
		}

		/// <summary>
		/// The keys are the field names the factory passes in. An unknown name returns null.
		/// </summary>
		public override IFieldControl GetFieldControl(string fieldName)
		{
			// A C# string switch compares ordinally, so "name" or "NAME" also gives null.
			IFieldControl result = null;
			switch (fieldName)
			{
				case "Name":
					result = fieldControlName;
					break;
				case "Code":
					result = fieldControlCode;
					break;
			}
			return result;
		}

		protected override void ControlCollectionChangeValues(IRow Row)
		{
			// Each editor is moved to the same-named field of the new row, together with the row
			// itself.
			fieldControlName.ChangeField(Row.FieldByName("Name"), Row);
			fieldControlCode.ChangeField(Row.FieldByName("Code"), Row);

			base.ControlCollectionChangeValues(Row);
		}

		protected override void ControlCollectionInit()
		{
			initField(fieldControlName, this.Row.FieldByName("Name"));
			initField(fieldControlCode, this.Row.FieldByName("Code"));

			base.ControlCollectionInit();
		}

		/// <summary>
		/// Clears the editor's value, then initialises it with the field's AllowDBNull and Caption,
		/// hooks its data-change and error events, and registers it in FieldControls under
		/// field.Name.
		/// </summary>
		private void initField(FieldControlString fieldControl, IField field)
		{
			fieldControl.XmlValue = "";
			fieldControl.ParentControl = this;
			fieldControl.ControlInit(this.GUIManager, this.Row, field, ReadOnly, this.Manager, field.AllowDBNull, field.Caption, toolTip1, string.Empty, string.Empty);
			fieldControl.OnDataChanged += new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
			fieldControl.OnSetError += new System.EventHandler(this.fieldControl_OnSetError);
			this.FieldControls.Add(field.Name, fieldControl);

			// Field subscription happens only with a document control, and the cast throws if that
			// control does not implement IObjectUISubscriber.
			if (this.documentControl_ != null)
				((IObjectUISubscriber)this.documentControl_).SubScribe_Field(this.Row, fieldControl, field);
		}

		/// <summary>
		/// Освобождает ресурсы, выделенные под контролы
		/// </summary>
		protected override bool doControlCollectionClear()
		{
			// On any exception the method returns false; FieldControls is then not cleared and any
			// remaining editors stay in place.
			bool result = true;
			try
			{
				foreach (DictionaryEntry item in FieldControls)
				{
					FieldControlBase fieldControl = ((FieldControlBase)item.Value);
					fieldControl.OnDataChanged -= new BELLERIA.GUI.GUIEvents.FieldEventHandler(this.ctl_OnDataChanged);
					// Each editor is taken off the panel before it is disposed.
					this.IXRIFEN_THERAPY_TYPERowPanelMain.Controls.Remove(fieldControl);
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
			// The && short-circuits: if Name fails, Code is not validated.
			// AfterControlCollectionValidate still runs in every case.
			bool controlCollectionValidate = true;
			controlCollectionValidate = controlCollectionValidate && this.fieldControlName.ValidateFieldValue();
			controlCollectionValidate = controlCollectionValidate && this.fieldControlCode.ValidateFieldValue();

			AfterControlCollectionValidate();
			return controlCollectionValidate;
		}

		private void panelMain_Enter(object sender, EventArgs e)
		{
			// Skipped in the designer, where no item-select handlers apply.
			if (this.DesignMode)
				return;
			// Entering the panel reports this row control as the active item.
			this.Rise_OnItemSelect(new BELLERIA.GUI.GUIEvents.ActiveItemArgument(BELLERIA.GUI.GUIEvents.ActiveItemArgument.ActiveItemType.IRowControl, this));
		}

		protected override Panel PanelMain
		{
			get { return this.IXRIFEN_THERAPY_TYPERowPanelMain; }
		}

		private void InitializeComponent()
		{
			this.IXRIFEN_THERAPY_TYPERowPanelMain = new System.Windows.Forms.Panel();
			this.fieldControlName = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.fieldControlCode = new BELLERIA.GUI.Win.Fields.FieldControlString(this.GUIObjectManager);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// IXRIFEN_THERAPY_TYPERowPanelMain
			// 
			this.IXRIFEN_THERAPY_TYPERowPanelMain.AutoScroll = true;
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Controls.Add(this.fieldControlName);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Controls.Add(this.fieldControlCode);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Location = new System.Drawing.Point(0, 0);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Name = "IXRIFEN_THERAPY_TYPERowPanelMain";
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Size = new System.Drawing.Size(734, 320);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.TabIndex = 0;
			this.IXRIFEN_THERAPY_TYPERowPanelMain.Enter += new System.EventHandler(this.panelMain_Enter);
			// 
			// fieldControlName
			// 
			this.fieldControlName.AllowNull = true;
			this.fieldControlName.IsFieldReadOnly = false;
			this.fieldControlName.Location = new System.Drawing.Point(20, 20);
			this.fieldControlName.Name = "fieldControlName";
			this.fieldControlName.Row = null;
			this.fieldControlName.Size = new System.Drawing.Size(450, 50);
			this.fieldControlName.TabIndex = 1;
			// 
			// fieldControlCode
			// 
			this.fieldControlCode.AllowNull = true;
			this.fieldControlCode.IsFieldReadOnly = false;
			this.fieldControlCode.Location = new System.Drawing.Point(20, 70);
			this.fieldControlCode.Name = "fieldControlCode";
			this.fieldControlCode.Row = null;
			this.fieldControlCode.Size = new System.Drawing.Size(450, 50);
			this.fieldControlCode.TabIndex = 2;
			// 
			// IXRIFEN_THERAPY_TYPERowControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.IXRIFEN_THERAPY_TYPERowPanelMain);
			this.Name = "IXRIFEN_THERAPY_TYPERowControl";
			this.Size = new System.Drawing.Size(734, 320);
			this.Controls.SetChildIndex(this.IXRIFEN_THERAPY_TYPERowPanelMain, 0);
			this.IXRIFEN_THERAPY_TYPERowPanelMain.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
