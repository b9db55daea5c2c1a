using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELLERIA.GUI;
using BELLERIA.GUI.GUIEvents;
using BELLERIA.GUI.Win.Common;
using static BELLERIA.GUI.Win.RowCollectionControlBase;
using BELLERIA.BLL.Document;

namespace BELLERIA.GUI.Win.Objects.FDTypeList
{
    partial class JournalListControlTab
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JournalListControlTab));
            this.JournalListControl = new JournalListControlOnTab(base.GUIObjectManager, base.DocumentControl);
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageJournalListControl = new System.Windows.Forms.TabPage();
            this.tabPageJournalListControl.SuspendLayout();
            this.JournalListRowControl_onTab = new JournalListRowControl(base.GUIObjectManager);
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // JournalListControl
            this.JournalListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalListControl.ExternalRowEditor = true;
            this.JournalListControl.Location = new System.Drawing.Point(0, 0);
            this.JournalListControl.Name = "JournalListControl";
            this.JournalListControl.Visible = true;
            this.JournalListControl.Size = new System.Drawing.Size(518, 258);
            this.JournalListControl.TabIndex = 0;
            // tabControlMain
            this.tabControlMain.Controls.Add(this.tabPageJournalListControl);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Visible = false;
            this.tabControlMain.Size = new System.Drawing.Size(518, 258);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.Click += new System.EventHandler(this.tabControlMain_Click);
            // tabPageJournalListControl
            this.tabPageJournalListControl.Controls.Add(this.JournalListRowControl_onTab);
            this.tabPageJournalListControl.Location = new System.Drawing.Point(4, 22);
            this.tabPageJournalListControl.Name = "tabPageJournalListControl";
            this.tabPageJournalListControl.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageJournalListControl.Size = new System.Drawing.Size(510, 232);
            this.tabPageJournalListControl.TabIndex = 0;
            this.tabPageJournalListControl.Text = "tabPageJournalListControl";
            this.tabPageJournalListControl.UseVisualStyleBackColor = true;
            this.tabPageJournalListControl.Validating += new System.ComponentModel.CancelEventHandler(this.tabPageJournalListControl_Validating);
            // JournalListRowControl_onTab
            this.JournalListRowControl_onTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JournalListRowControl_onTab.Location = new System.Drawing.Point(3, 3);
            this.JournalListRowControl_onTab.Name = "JournalListRowControl_onTab";
            this.JournalListRowControl_onTab.ShowClose = true;
            this.JournalListRowControl_onTab.ShowSave = true;
            this.JournalListRowControl_onTab.Size = new System.Drawing.Size(504, 226);
            this.JournalListRowControl_onTab.TabIndex = 0;
            // JournalListControlTab
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.JournalListControl);
            this.Controls.Add(this.tabControlMain);
            this.Name = "JournalListControlTab";
            this.Size = new System.Drawing.Size(518, 258);
            this.JournalListControl.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageJournalListControl.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
	}
}
