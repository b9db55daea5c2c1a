using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.BLL.Document;

// Designer half of RegisteredProceduresListControlTab, in the shape of JournalListControlTab.Designer.cs.
namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class RegisteredProceduresListControlTab
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null)
			{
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RegisteredProceduresListControlTab));
            this.RegisteredProceduresListControl = new RegisteredProceduresListControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageRegisteredProceduresListControl = new System.Windows.Forms.TabPage();
            this.tabPageRegisteredProceduresListControl.SuspendLayout();
            this.RegisteredProceduresListRowControl_onTab = new RegisteredProceduresListRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // RegisteredProceduresListControl
            this.RegisteredProceduresListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegisteredProceduresListControl.ExternalRowEditor = true;
            this.RegisteredProceduresListControl.Location = new System.Drawing.Point(0, 0);
            this.RegisteredProceduresListControl.Name = "RegisteredProceduresListControl";
            this.RegisteredProceduresListControl.Visible = true;
            this.RegisteredProceduresListControl.Size = new System.Drawing.Size(518, 258);
            this.RegisteredProceduresListControl.TabIndex = 0;
            // tabControlMain
            this.tabControlMain.Controls.Add(this.tabPageRegisteredProceduresListControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // tabPageRegisteredProceduresListControl
            this.tabPageRegisteredProceduresListControl.Controls.Add(this.RegisteredProceduresListRowControl_onTab);
            this.tabPageRegisteredProceduresListControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageRegisteredProceduresListControl.Name = "tabPageRegisteredProceduresListControl";
            this.tabPageRegisteredProceduresListControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageRegisteredProceduresListControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageRegisteredProceduresListControl.TabIndex = 0;
            this.tabPageRegisteredProceduresListControl.Text = "tabPageRegisteredProceduresListControl";
            this.tabPageRegisteredProceduresListControl.UseVisualStyleBackColor = true;
            this.tabPageRegisteredProceduresListControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageRegisteredProceduresListControl_Validating);
            // RegisteredProceduresListRowControl_onTab
            this.RegisteredProceduresListRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RegisteredProceduresListRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.RegisteredProceduresListRowControl_onTab.Name = "RegisteredProceduresListRowControl_onTab";
            this.RegisteredProceduresListRowControl_onTab.ShowClose = true;
            this.RegisteredProceduresListRowControl_onTab.ShowSave = true;
            this.RegisteredProceduresListRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.RegisteredProceduresListRowControl_onTab.TabIndex = 0;
            // RegisteredProceduresListControlTab
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.RegisteredProceduresListControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "RegisteredProceduresListControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.RegisteredProceduresListControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageRegisteredProceduresListControl.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
