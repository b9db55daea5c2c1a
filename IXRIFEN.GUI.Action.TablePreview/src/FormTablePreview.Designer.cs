namespace IXRIFEN.GUI.Action.TablePreview
{
    partial class FormTablePreview
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.contextMenuStripGridActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cellNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCollorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normativeValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.predefinedValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelData = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panelButtons.SuspendLayout();
            this.contextMenuStripGridActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelButtons.Controls.Add(this.okButtons1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 421);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1087, 50);
            this.panelButtons.TabIndex = 1;
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = false;
            this.okButtons1.ButtonOKEnabled = false;
            this.okButtons1.ButtonOKVisible = false;
            this.okButtons1.ButtonSaveAndCloseVisible = true;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = true;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(1038, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(49, 50);
            this.okButtons1.TabIndex = 4;
            this.okButtons1.SaveAndClose_Click += new System.EventHandler(this.okButtons1_SaveAndClose_Click);
            // 
            // contextMenuStripGridActions
            // 
            this.contextMenuStripGridActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cellNoteToolStripMenuItem,
            this.setCollorToolStripMenuItem,
            this.lockCellToolStripMenuItem,
            this.normativeValueToolStripMenuItem,
            this.predefinedValueToolStripMenuItem});
            this.contextMenuStripGridActions.Name = "contextMenuStripGridActions";
            this.contextMenuStripGridActions.Size = new System.Drawing.Size(281, 114);
            // 
            // cellNoteToolStripMenuItem
            // 
            this.cellNoteToolStripMenuItem.Name = "cellNoteToolStripMenuItem";
            this.cellNoteToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.cellNoteToolStripMenuItem.Text = "Дополнительный коментарий";
            this.cellNoteToolStripMenuItem.Click += new System.EventHandler(this.cellNoteToolStripMenuItem_Click);
            // 
            // setCollorToolStripMenuItem
            // 
            this.setCollorToolStripMenuItem.Name = "setCollorToolStripMenuItem";
            this.setCollorToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.setCollorToolStripMenuItem.Text = "Установить цвет";
            this.setCollorToolStripMenuItem.Click += new System.EventHandler(this.setCollorToolStripMenuItem_Click);
            // 
            // lockCellToolStripMenuItem
            // 
            this.lockCellToolStripMenuItem.Name = "lockCellToolStripMenuItem";
            this.lockCellToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.lockCellToolStripMenuItem.Text = "Заблокировать/Разблокировать ввод";
            this.lockCellToolStripMenuItem.Click += new System.EventHandler(this.lockCellToolStripMenuItem_Click);
            // 
            // normativeValueToolStripMenuItem
            // 
            this.normativeValueToolStripMenuItem.Name = "normativeValueToolStripMenuItem";
            this.normativeValueToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.normativeValueToolStripMenuItem.Text = "Норматив";
            this.normativeValueToolStripMenuItem.Click += new System.EventHandler(this.normativeValueToolStripMenuItem_Click);
            // 
            // predefinedValueToolStripMenuItem
            // 
            this.predefinedValueToolStripMenuItem.Name = "predefinedValueToolStripMenuItem";
            this.predefinedValueToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.predefinedValueToolStripMenuItem.Text = "Предустановленное значение";
            this.predefinedValueToolStripMenuItem.Click += new System.EventHandler(this.predefinedValueToolStripMenuItem_Click);
            // 
            // panelData
            // 
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(1087, 421);
            this.panelData.TabIndex = 2;
            // 
            // FormTablePreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1087, 471);
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButtons);
            this.IsMdiContainer = true;
            this.Name = "FormTablePreview";
            this.Text = "Предпросмотр и настройка таблицы";
            this.Load += new System.EventHandler(this.FormTablePreview_Load);
            this.panelButtons.ResumeLayout(false);
            this.contextMenuStripGridActions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelButtons;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridActions;
        private System.Windows.Forms.ToolStripMenuItem cellNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCollorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockCellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normativeValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem predefinedValueToolStripMenuItem;
        private WeifenLuo.WinFormsUI.Docking.DockPanel panelData;
    }
}
