using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using BELLERIA.BLL.Document;
using BELLERIA.BLL.Fields;
using BELLERIA.GUI;
using BELLERIA.GUI.Win;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.BLL;
using BELLERIA.Common.ResourceManager;

namespace BELLERIA.GUI.Win.Fields
{
public class FieldControlMemo : FieldControlBase
	{
		private TextBox textBoxValue;
		private ToolTip toolTip;
    private Panel panel2;
    private Panel panelMultilang;
    private PictureBox pictureBoxMultilang;

    private int _local_defaultheight = 120;
    private System.ComponentModel.IContainer components = null;

		public FieldControlMemo() : this(null) { 
		}

    public FieldControlMemo(IGUIObjectManager manager) : base(manager)
		{
      _defaultheight = _local_defaultheight;

			InitializeComponent();
			((IControlLocalizable)this).Localize(new BELLERIA.GUI.Win.LocalizeParameters(Application.CurrentCulture, false, true, false, true));
		}

    public override int DefaultHeight
    {
      get
      {
        return _local_defaultheight;
      }
    }

    public FieldString Value
		{
			set {
				ChangeField(value, value == null ? null : value.ParentRow);
			}
			get {
				return (FieldString) FieldValue;
			}
		}

    protected override void ToolTipEditFieldSet(ToolTip toolTip, string labelToolTip)
    {
      this.toolTip.SetToolTip(textBoxValue, labelToolTip);
    }


    public override void ChangeField(BELLERIA.BLL.Document.IField field, IRow row_)
    {
      base.ChangeField(field, row_);
    }

    public override void RefreshData()
    {
      base.RefreshData();
      textBoxValue.Text = Value == null ? string.Empty : Value.Value;
    }

    public override void ReadOnlyChange()
    {
      this.textBoxValue.ReadOnly = IsFieldReadOnly;
    }

    private void textBoxValue_TextChanged(object sender, System.EventArgs e)
    {
      if (Value == null) return;
      if (inited_ && !onload_)
      {
        Value.Value = textBoxValue.Text;
        Rise_OnDataChanged(this, new BELLERIA.GUI.GUIEvents.FieldEventArgument(FieldValue, Row));
        was_ctlchange = true;
      }
    }

    public override int PlaceRows
    {
       get
       {
        return 3;
       }
    }

	 #region Взаимодействие

	 private void textBoxValue_Leave(object sender, System.EventArgs e)
	 {
		 FieldControlBase_Leave(sender, e);
	 }

	 private void textBoxValue_Validated(object sender, System.EventArgs e)
	 {
		 FieldControlBase_Validated(sender, e);
	 }

	 private void textBoxValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	 {
		 FieldControlBase_Validating(sender, e);
	 }

	 #endregion

	 #region Локализация

    internal static new bool DesignTimeMode { get; set; }

    protected override System.Resources.ResourceManager ResourceManager {
        get {
            return FieldControlMemo_ResourceManager.Instance;
        }
    }
        
        protected override void doLocalize(BELLERIA.GUI.Win.LocalizeParameters localizeParameters) {
            base.doLocalize(localizeParameters);
            if (localizeParameters.LocalizeInterface) {
                try {
                    if (toolTip != null) {
                        toolTip.SetToolTip(this.pictureBoxMultilang, FieldControlMemo_ResourceManager.GetString("TOOLTIP_MULTILANG"));
                    }
                }
                catch {}
            }
        }
        
        #endregion


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panelMultilang = new System.Windows.Forms.Panel();
            this.pictureBoxMultilang = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelChild.SuspendLayout();
            this.panelMultilang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMultilang)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChild
            // 
            this.panelChild.Controls.Add(this.panel2);
            this.panelChild.Controls.Add(this.panelMultilang);
            this.panelChild.Margin = new System.Windows.Forms.Padding(4);
            this.panelChild.Size = new System.Drawing.Size(293, 138);
            // 
            // textBoxValue
            // 
            this.textBoxValue.CausesValidation = false;
            this.textBoxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxValue.Location = new System.Drawing.Point(0, 0);
            this.textBoxValue.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxValue.Multiline = true;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxValue.Size = new System.Drawing.Size(269, 138);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            this.textBoxValue.Leave += new System.EventHandler(this.textBoxValue_Leave);
            this.textBoxValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxValue_Validating);
            this.textBoxValue.Validated += new System.EventHandler(this.textBoxValue_Validated);
            // 
            // panelMultilang
            // 
            this.panelMultilang.Controls.Add(this.pictureBoxMultilang);
            this.panelMultilang.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMultilang.Location = new System.Drawing.Point(269, 0);
            this.panelMultilang.Margin = new System.Windows.Forms.Padding(4);
            this.panelMultilang.Name = "panelMultilang";
            this.panelMultilang.Size = new System.Drawing.Size(24, 138);
            this.panelMultilang.TabIndex = 0;
            // 
            // pictureBoxMultilang
            // 
            this.pictureBoxMultilang.Image = global::BELLERIA.GUI.Win.Fields.Properties.Resources.globe;
            this.pictureBoxMultilang.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMultilang.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBoxMultilang.Name = "pictureBoxMultilang";
            this.pictureBoxMultilang.Size = new System.Drawing.Size(23, 21);
            this.pictureBoxMultilang.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMultilang.TabIndex = 0;
            this.pictureBoxMultilang.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBoxValue);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(269, 138);
            this.panel2.TabIndex = 1;
            // 
            // FieldControlMemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "FieldControlMemo";
            this.Size = new System.Drawing.Size(293, 158);
            this.panelChild.ResumeLayout(false);
            this.panelMultilang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMultilang)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
