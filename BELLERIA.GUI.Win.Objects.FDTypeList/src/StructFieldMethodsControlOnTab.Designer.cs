namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
	partial class StructFieldMethodsControlOnTab
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StructFieldMethodsControlOnTab));
			this.rowCollectionControlStructFieldMethods = new RowCollectionControl(this.GUIObjectManager);
			this.labelProcessInfo = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rowCollectionControlStructFieldMethods
			// 
			resources.ApplyResources(this.rowCollectionControlStructFieldMethods, "rowCollectionControlStructFieldMethods");
			this.rowCollectionControlStructFieldMethods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rowCollectionControlStructFieldMethods.Location = new System.Drawing.Point(0, 0);
			this.rowCollectionControlStructFieldMethods.Name = "rowCollectionControlStructFieldMethods";
			this.rowCollectionControlStructFieldMethods.Size = new System.Drawing.Size(639, 362);
			this.rowCollectionControlStructFieldMethods.TabIndex = 1;
			this.rowCollectionControlStructFieldMethods.Visible = false;
			this.rowCollectionControlStructFieldMethods.ShowEditPanel = false;
			this.rowCollectionControlStructFieldMethods.ExternalRowEditor = true;
			this.rowCollectionControlStructFieldMethods.RowLoadStyle = true;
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
			// StructFieldMethodsControlOnTab
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelProcessInfo);
			this.Controls.Add(this.rowCollectionControlStructFieldMethods);
			this.Name = "StructFieldMethods";
			this.Size = new System.Drawing.Size(639, 362);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
