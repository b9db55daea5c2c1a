using System.ComponentModel;
using BELLERIA.GUI.Win.Common;

namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	public partial class FIELDMENUControlOnTab
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FIELDMENUControlOnTab));
            this.rowCollectionControlFIELDMENU = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlFIELDMENU
            // 
            resources.ApplyResources(this.rowCollectionControlFIELDMENU, "rowCollectionControlFIELDMENU");
            this.rowCollectionControlFIELDMENU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rowCollectionControlFIELDMENU.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlFIELDMENU.Name = "rowCollectionControlFIELDMENU";
            this.rowCollectionControlFIELDMENU.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlFIELDMENU.TabIndex = 1;
            this.rowCollectionControlFIELDMENU.Visible = false;
            this.rowCollectionControlFIELDMENU.ShowEditPanel = false;
            this.rowCollectionControlFIELDMENU.ExternalRowEditor = true;
            this.rowCollectionControlFIELDMENU.RowLoadStyle = true;
            // 
            // labelProcessInfo
            // 
            resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
            this.labelProcessInfo.AutoSize = true;
            this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
            this.labelProcessInfo.Name = "labelProcessInfo";
            this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
            this.labelProcessInfo.TabIndex = 3;
            this.labelProcessInfo.Text = "Loading...";
            // 
            // FIELDMENUControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlFIELDMENU);
            this.Name = "FIELDMENU";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
