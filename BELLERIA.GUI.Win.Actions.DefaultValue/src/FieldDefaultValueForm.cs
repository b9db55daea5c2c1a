/*
 * Shows a dialog that lists one default-value editor control for each FieldDefault of a field and
 * lets the user choose one of them. Init stores the editing context and then calls
 * LoadFieldDefaults. LoadFieldDefaults loads an editor control by type name for each default,
 * skips any default whose required type does not match, and stacks the rest in panelDefaults.
 * Switching one control on switches every other control off and copies its FieldDefault into
 * Result. OK also rescans for the first checked control. The caller reads Result and
 * DeleteOldRecord after the dialog returns.
 */
using BELLERIA.BLL.Fields;
using BELLERIA.Common;
using BELLERIA.Common.ResourceManager;
using BELLERIA.GUI.Common;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Common;
using BELLERIA.GUI.Win.Fields;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Actions.DefaultValue
{
	public class FieldDefaultValueForm : LocalizableFormBase
	{
		private System.Windows.Forms.CheckBox checkBoxDeleteOther;
		private System.Windows.Forms.Panel panel1;
		private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
		private System.Windows.Forms.Panel panelDefaults;



		/// <summary>
		/// Read by the caller after the dialog returns to decide whether existing records with the
		/// same target are deleted before the new one is saved.
		/// </summary>
		public bool DeleteOldRecord => checkBoxDeleteOther.Checked;

		public event System.EventHandler OnOK;

		public event System.EventHandler OnCancel;

		/// <summary>
		/// Used when Init gets a blank Code, and composed into the assembly and class names in
		/// FieldControlCreate.
		/// </summary>
		private string fieldTypeName = "String";
		private BELLERIA.BLL.Fields.FieldBase field_ = null;

		/// <summary>
		/// The chosen default, set when a control is switched on or when OK is pressed; stays null
		/// if nothing was chosen.
		/// </summary>
		public BELLERIA.BLL.Fields.FieldDefault Result = null;

		protected BELLERIA.GUI.Win.IGUIManager guiManager_ = null;

		protected BELLERIA.BLL.Document.IRow row_ = null;

		protected BELLERIA.BLL.Document.IField fieldValue_ = null;

		protected bool isFieldReadOnly_ = false;
		protected BELLERIA.BLL.IDocumentManager docManager_ = null;
		protected bool allowNull_ = false;
		protected string fieldCaption_ = string.Empty;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FieldDefaultValueForm()
		{
			// Required designer support

			InitializeComponent();

			doLocalize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));

			this.Icon = BELLERIA.Common.IconManager.Properties.Resources.DefaultValueScriptBuilder;
		}



		public virtual bool Init(BELLERIA.BLL.Fields.FieldBase field, string Code)
		{
			// Runs without GUI or document context: not read-only, nulls allowed and an empty
			// caption.
			return Init(field, Code, null, null, null, false, null, true, string.Empty);
		}

		public virtual bool Init(BELLERIA.BLL.Fields.FieldBase field, string Code, IGUIManager guiManager, BELLERIA.BLL.Document.IRow row,
			BELLERIA.BLL.Document.IField fieldValue, bool isFieldReadOnly, BELLERIA.BLL.IDocumentManager docManager, 
			bool allowNull, string fieldCaption)
		{
			bool R = true;

			field_ = field;
			// A blank or whitespace Code keeps the current type name, so a fresh form falls back
			// to "String".
			if (!string.IsNullOrWhiteSpace(Code))
				fieldTypeName = Code;

			guiManager_ = guiManager;
			row_ = row;
			fieldValue_ = fieldValue;
			isFieldReadOnly_ = isFieldReadOnly;
			docManager_ = docManager;
			allowNull_ = allowNull;
			fieldCaption_ = fieldCaption;

			// Must run after the fields above are stored, because each editor control is
			// initialised from them.
			LoadFieldDefaults();

			return R;
		}

		private void LoadFieldDefaults()
		{		
			if (field_ != null)
			{
				foreach (BELLERIA.BLL.Fields.FieldDefault fd in field_.FieldDefaultsCollection)
				{
					// A new control is loaded for each default, all of the same type; if loading
					// returns null, that default is skipped without notice.
					var defValueCtrl = FieldControlCreate();
					if (defValueCtrl != null)
					{
						bool isActive = true;
						// A default with a required type name is shown only when the edited value
						// is a FieldRow whose RefTypeName equals it. For example, required "A" and
						// RefTypeName "B" hides it. If the value is not a FieldRow, the
						// requirement is ignored and the default is shown.
						if (!string.IsNullOrWhiteSpace(fd.FieldTypeNameRequired) &&
							(fieldValue_ is BELLERIA.BLL.Fields.FieldRow))
						{
							var refType = (fieldValue_ as BELLERIA.BLL.Fields.FieldRow).RefTypeName;
							if (!refType.Equals(fd.FieldTypeNameRequired))
								isActive = false;
						}

						if (isActive)
						{
							// allowNull is passed as false here whatever allowNull_ holds, and the
							// caption comes from the default itself.
							defValueCtrl.Init(field_, fd, guiManager_, row_, fieldValue_, isFieldReadOnly_, docManager_, false, fd.Caption);
							// Top docking stacks the controls vertically, and panelDefaults
							// scrolls when they overflow.
							defValueCtrl.Dock = DockStyle.Top;
							defValueCtrl.OnDefaultValueSwitchON += Control_OnDefaultValueSwitchON;
							defValueCtrl.OnDefaultValueSwitchOFF += Control_OnDefaultValueSwitchOFF;
							defValueCtrl.OnDataChanged += DefaultViewControl_OnDataChanged;

							panelDefaults.Controls.Add(defValueCtrl);
						}
					}
				}
			}
		}

		private void DefaultViewControl_OnDataChanged(object sender, EventArgs e)
		{
		}

		private void Control_OnDefaultValueSwitchOFF(object sender, EventArgs e)
		{
		}

		private void Control_OnDefaultValueSwitchON(object sender, EventArgs e)
		{
			// Makes the choice exclusive, like radio buttons. The cast expects panelDefaults to
			// hold only default-value controls.
			foreach (FieldControlBase_DefaultValue ctrl in panelDefaults.Controls)
			{
				if (!ctrl.Equals(sender))
					ctrl.DefaultValueSwitchOFF();
				else
				{
					ctrl.DefaultValueSwitchON();
					Result = ctrl.FieldDefault;
				}
			}
		}

		private FieldControlBase_DefaultValue FieldControlCreate()
		{
			FieldControlBase_DefaultValue ctrl = null;

			// The type name is composed into both the assembly file and class name, e.g. "Int"
			// loads BELLERIA.GUI.Win.FieldControlInt.dll and FieldControlInt_DefaultValue.
			object result = BELLERIA.Common.SystemUtils.GetAssembly("BELLERIA.GUI.Win.FieldControl" + fieldTypeName + ".dll",
				"BELLERIA.GUI.Win.Fields.FieldControl" + fieldTypeName + "_DefaultValue");
			if (result != null)
			{
				ctrl = (FieldControlBase_DefaultValue)result;
				ctrl.FieldTypeName = fieldTypeName;
			}

			return ctrl;
		}




		/// <summary>
		/// Closes the form before raising OnCancel.
		/// </summary>
		private void okButtons1_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();

			if (OnCancel != null)
				OnCancel(this, new System.EventArgs());
		}

		private void okButtons1_OK_Click(object sender, EventArgs e)
		{
			// The first checked control wins. If none is checked, Result keeps the value from the
			// last switch-on, or null.
			foreach (FieldControlBase_DefaultValue ctrl in panelDefaults.Controls)
			{
				if (ctrl.ControlChecked)
				{
					Result = ctrl.FieldDefault;
					break;
				}
			}

			if (OnOK != null)
				OnOK(this, new System.EventArgs());
		}


		protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters)
		{
			// Texts are changed only when interface localisation is requested; the buttons get
			// their own localisation call.
			if (localizeParameters.LocalizeInterface)
			{
				checkBoxDeleteOther.Text = BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.Instance.GetString("checkBoxDeleteOther.Text");
				this.Text = BELLERIA.Common.ResourceManager.Actions_DefaultValue_ResourceManager.GetString("APP_TITLE");

				okButtons1.Localize(new LocalizeParameters(System.Windows.Forms.Application.CurrentCulture, false, true, false));
			}
		}




		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.checkBoxDeleteOther = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
			this.panelDefaults = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxDeleteOther
			// 
			this.checkBoxDeleteOther.AutoSize = true;
			this.checkBoxDeleteOther.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.checkBoxDeleteOther.Location = new System.Drawing.Point(3, 18);
			this.checkBoxDeleteOther.Name = "checkBoxDeleteOther";
			this.checkBoxDeleteOther.Size = new System.Drawing.Size(249, 17);
			this.checkBoxDeleteOther.TabIndex = 4;
			this.checkBoxDeleteOther.Text = "Перезаписать существующую информацию";
			this.checkBoxDeleteOther.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.checkBoxDeleteOther);
			this.panel1.Controls.Add(this.okButtons1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(5, 231);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(461, 51);
			this.panel1.TabIndex = 6;
			// 
			// okButtons1
			// 
			this.okButtons1.AllowIcons = true;
			this.okButtons1.ButtonApplyVisible = false;
			this.okButtons1.ButtonCancelVisible = true;
			this.okButtons1.ButtonOKEnabled = true;
			this.okButtons1.ButtonOKVisible = true;
			this.okButtons1.ButtonSaveEnabled = false;
			this.okButtons1.ButtonSaveVisible = false;
			this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
			this.okButtons1.Location = new System.Drawing.Point(360, 0);
			this.okButtons1.Name = "okButtons1";
			this.okButtons1.Size = new System.Drawing.Size(101, 51);
			this.okButtons1.TabIndex = 0;
			this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
			this.okButtons1.Cancel_Click += new System.EventHandler(this.okButtons1_Cancel_Click);
			// 
			// panelDefaults
			// 
			this.panelDefaults.AutoScroll = true;
			this.panelDefaults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDefaults.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDefaults.Location = new System.Drawing.Point(5, 5);
			this.panelDefaults.Name = "panelDefaults";
			this.panelDefaults.Padding = new System.Windows.Forms.Padding(3);
			this.panelDefaults.Size = new System.Drawing.Size(461, 226);
			this.panelDefaults.TabIndex = 7;
			// 
			// FieldDefaultValueForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(471, 287);
			this.Controls.Add(this.panelDefaults);
			this.Controls.Add(this.panel1);
			this.Name = "FieldDefaultValue";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Text = "Default value";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
