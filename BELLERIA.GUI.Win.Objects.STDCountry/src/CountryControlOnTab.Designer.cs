using System.ComponentModel;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.Objects.STDCountry {
	/// <summary>
	/// Designer implementation for the <see cref="CountryControlOnTab"/> control.
	/// </summary>
	partial class CountryControlOnTab {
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

		private RowCollectionControl rowCollectionControlCountry;
        private System.Windows.Forms.Label labelProcessInfo;

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CountryControlOnTab));
            this.rowCollectionControlCountry = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
            this.labelProcessInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rowCollectionControlCountry
            // 
            resources.ApplyResources(this.rowCollectionControlCountry, "rowCollectionControlCountry");
            rowCollectionControlCountry.Dock = DockStyle.Fill;
            this.rowCollectionControlCountry.Location = new System.Drawing.Point(0, 0);
            this.rowCollectionControlCountry.Name = "rowCollectionControlCountry";
            this.rowCollectionControlCountry.Size = new System.Drawing.Size(639, 362);
            this.rowCollectionControlCountry.TabIndex = 1;
            this.rowCollectionControlCountry.Visible = false;
            this.rowCollectionControlCountry.ShowEditPanel = false;
            this.rowCollectionControlCountry.ExternalRowEditor = true;
            this.rowCollectionControlCountry.RowLoadStyle = true;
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
            // CountryControlOnTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelProcessInfo);
            this.Controls.Add(this.rowCollectionControlCountry);
            this.Name = "Country";
            this.Size = new System.Drawing.Size(639, 362);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
