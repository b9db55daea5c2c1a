using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace BELLERIA.GUI.Win.Objects.OBJECTTYPE
{
	partial class ROWCOLLUIEVENTSControlOnTab
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ROWCOLLUIEVENTSControlOnTab));
			this.rowCollectionControlROWCOLLUIEVENTS = new BELLERIA.GUI.Win.RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlROWCOLLUIEVENTS
			// 
			resources.ApplyResources(this.rowCollectionControlROWCOLLUIEVENTS, "rowCollectionControlROWCOLLUIEVENTS");
			this.rowCollectionControlROWCOLLUIEVENTS.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlROWCOLLUIEVENTS.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlROWCOLLUIEVENTS.Name = "rowCollectionControlROWCOLLUIEVENTS";
			this.rowCollectionControlROWCOLLUIEVENTS.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlROWCOLLUIEVENTS.TabIndex = 1;
			this.rowCollectionControlROWCOLLUIEVENTS.Visible = false;
			this.rowCollectionControlROWCOLLUIEVENTS.ShowEditPanel = false;
			this.rowCollectionControlROWCOLLUIEVENTS.ExternalRowEditor = true;
			this.rowCollectionControlROWCOLLUIEVENTS.RowLoadStyle = true;
			//
			//load label
			resources.ApplyResources(this.labelProcessInfo, "labelProcessInfo");
			this.labelProcessInfo.AutoSize = true;
			this.labelProcessInfo.Location = new System.Drawing.Point(15, 15);
			this.labelProcessInfo.Name = "labelProcessInfo";
			this.labelProcessInfo.Size = new System.Drawing.Size(54, 13);
			this.labelProcessInfo.TabIndex = 3;
			this.labelProcessInfo.Text = "Loading...";
			// 
			// ROWCOLLUIEVENTSControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlROWCOLLUIEVENTS);
			this.Name = "ROWCOLLUIEVENTS";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private BELLERIA.GUI.Win.RowCollectionControl rowCollectionControlROWCOLLUIEVENTS;
		private Label labelProcessInfo;
	}
}
