using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.STDCurrency {
	/// <summary>
	/// Designer implementation for the <see cref="STDCurrencyMainControlOnTab"/> control.
	/// </summary>
	partial class STDCurrencyMainControlOnTab {
		// NOTE: The following procedure is required by the Windows Forms Designer.
		// It can be modified using the Windows Forms Designer.
		// Do not modify the following procedure using the Code Editor.

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private RowCollectionControl rowCollectionControlSTDCurrencyMain;
        private System.Windows.Forms.Label labelProcessInfo;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDCurrencyMainControlOnTab));
            this.rowCollectionControlSTDCurrencyMain = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlSTDCurrencyMain
            // 
            resources.ApplyResources(this.rowCollectionControlSTDCurrencyMain, "rowCollectionControlSTDCurrencyMain");
            rowCollectionControlSTDCurrencyMain.Dock = DockStyle.Fill;
            this.rowCollectionControlSTDCurrencyMain.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlSTDCurrencyMain.Name = "rowCollectionControlSTDCurrencyMain";
            this.rowCollectionControlSTDCurrencyMain.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlSTDCurrencyMain.TabIndex = 1;
            this.rowCollectionControlSTDCurrencyMain.Visible = false;
            this.rowCollectionControlSTDCurrencyMain.ShowEditPanel = false;
            this.rowCollectionControlSTDCurrencyMain.ExternalRowEditor = true;
            this.rowCollectionControlSTDCurrencyMain.RowLoadStyle = true;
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
            // STDCurrencyMainControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlSTDCurrencyMain);
            this.Name = "STDCurrencyMain";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
