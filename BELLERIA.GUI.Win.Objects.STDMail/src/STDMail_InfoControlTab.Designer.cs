namespace BELLERIA.GUI.Win.Objects.STDMail
{
	partial class STDMail_InfoControlTab
	{

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STDMail_InfoControlTab));
			this.STDMail_InfoControl = new STDMail_InfoControlOnTab(this.GUIObjectManager, this.DocumentControl);
			this.SuspendLayout();

			// 
			// STDMail_InfoControl
			// 
			this.STDMail_InfoControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.STDMail_InfoControl.Location = new System.Drawing.Point(0, 0);
			this.STDMail_InfoControl.Name = "STDMail_InfoControl";
			this.STDMail_InfoControl.Visible = true;
			this.STDMail_InfoControl.Size = new System.Drawing.Size(518, 258);
			this.STDMail_InfoControl.TabIndex = 0;
			this.STDMail_InfoControl.ExternalRowEditor = true;
			// 
			// STDMail_InfoControlTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.STDMail_InfoControl);
			this.Name = "STDMail_InfoControlTab";
			this.Size = new System.Drawing.Size(518, 258);
			this.STDMail_InfoControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private STDMail_InfoControlOnTab STDMail_InfoControl;
	}
}
