using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace IXRIFEN.GUI.Helper
{
    partial class TableControl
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
            this.components = new System.ComponentModel.Container();
            this.panelData = new global::WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.okButtons1 = new BELLERIA.GUI.Win.Common.OkButtons();
            this.contextMenuStripGridActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cellNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setCollorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockCellToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normativeValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.predefinedValueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripColumns = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mi_column_setValues = new System.Windows.Forms.ToolStripMenuItem();
            this.mi_column_clearValues = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_cell_LockUnLock = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mi_cell_DefaultValue = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolStripMenuItemRowType = new System.Windows.Forms.ToolStripMenuItem();
            this.panelButtons.SuspendLayout();
            this.contextMenuStripGridActions.SuspendLayout();
            this.contextMenuStripColumns.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelData
            // 
            this.panelData.Dock = System.Windows.Forms.DockStyle.Fill;            
            this.panelData.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingSdi;            
            this.panelData.Location = new System.Drawing.Point(0, 0);
            this.panelData.Name = "panelData";
            this.panelData.Size = new System.Drawing.Size(814, 321);            
            this.panelData.TabIndex = 5;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panelButtons.Controls.Add(this.okButtons1);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(0, 321);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(814, 50);
            this.panelButtons.TabIndex = 4;
            // 
            // okButtons1
            // 
            this.okButtons1.AllowIcons = true;
            this.okButtons1.AutoCloseForm = false;
            this.okButtons1.ButtonApplyVisible = false;
            this.okButtons1.ButtonCancelVisible = false;
            this.okButtons1.ButtonOKEnabled = true;
            this.okButtons1.ButtonOKVisible = true;
            this.okButtons1.ButtonSaveAndCloseVisible = false;
            this.okButtons1.ButtonSaveEnabled = false;
            this.okButtons1.ButtonSaveVisible = true;
            this.okButtons1.Dock = System.Windows.Forms.DockStyle.Right;
            this.okButtons1.InterfaceResource = null;
            this.okButtons1.Location = new System.Drawing.Point(656, 0);
            this.okButtons1.Name = "okButtons1";
            this.okButtons1.Size = new System.Drawing.Size(158, 50);
            this.okButtons1.TabIndex = 4;
            this.okButtons1.OK_Click += new System.EventHandler(this.okButtons1_OK_Click);
            this.okButtons1.Save_Click += new System.EventHandler(this.okButtons1_Save_Click);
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
            // 
            // setCollorToolStripMenuItem
            // 
            this.setCollorToolStripMenuItem.Name = "setCollorToolStripMenuItem";
            this.setCollorToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.setCollorToolStripMenuItem.Text = "Установить цвет";
            // 
            // lockCellToolStripMenuItem
            // 
            this.lockCellToolStripMenuItem.Name = "lockCellToolStripMenuItem";
            this.lockCellToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.lockCellToolStripMenuItem.Text = "Заблокировать/Разблокировать ввод";
            // 
            // normativeValueToolStripMenuItem
            // 
            this.normativeValueToolStripMenuItem.Name = "normativeValueToolStripMenuItem";
            this.normativeValueToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.normativeValueToolStripMenuItem.Text = "Норматив";
            // 
            // predefinedValueToolStripMenuItem
            // 
            this.predefinedValueToolStripMenuItem.Name = "predefinedValueToolStripMenuItem";
            this.predefinedValueToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.predefinedValueToolStripMenuItem.Text = "Предустановленное значение";
            // 
            // contextMenuStripColumns
            // 
            this.contextMenuStripColumns.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRowType,
            this.toolStripSeparator3,
            this.mi_column_setValues,
            this.mi_column_clearValues,
            this.toolStripSeparator1,
            this.mi_cell_LockUnLock,
            this.toolStripSeparator2,
            this.mi_cell_DefaultValue});
            this.contextMenuStripColumns.Name = "contextMenuStripColumns";
            this.contextMenuStripColumns.Size = new System.Drawing.Size(353, 154);
            // 
            // mi_column_setValues
            // 
            this.mi_column_setValues.Name = "mi_column_setValues";
            this.mi_column_setValues.Size = new System.Drawing.Size(352, 22);
            this.mi_column_setValues.Text = "Установить нормативные показатели для колонки";
            this.mi_column_setValues.Click += new System.EventHandler(this.mi_column_setValues_Click);
            // 
            // mi_column_clearValues
            // 
            this.mi_column_clearValues.Name = "mi_column_clearValues";
            this.mi_column_clearValues.Size = new System.Drawing.Size(352, 22);
            this.mi_column_clearValues.Text = "Очистить нормативные показатели колонки";
            this.mi_column_clearValues.Click += new System.EventHandler(this.mi_column_clearValues_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(349, 6);
            // 
            // mi_cell_LockUnLock
            // 
            this.mi_cell_LockUnLock.Name = "mi_cell_LockUnLock";
            this.mi_cell_LockUnLock.Size = new System.Drawing.Size(352, 22);
            this.mi_cell_LockUnLock.Text = "Заблокировать/Разблокировать ввод";
            this.mi_cell_LockUnLock.Click += new System.EventHandler(this.mi_cell_LockUnLock_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(349, 6);
            // 
            // mi_cell_DefaultValue
            // 
            this.mi_cell_DefaultValue.Name = "mi_cell_DefaultValue";
            this.mi_cell_DefaultValue.Size = new System.Drawing.Size(352, 22);
            this.mi_cell_DefaultValue.Text = "Предустановленное значение";
            this.mi_cell_DefaultValue.Click += new System.EventHandler(this.mi_cell_DefaultValue_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(349, 6);
            // 
            // ToolStripMenuItemRowType
            // 
            this.ToolStripMenuItemRowType.Name = "ToolStripMenuItemRowType";
            this.ToolStripMenuItemRowType.Size = new System.Drawing.Size(352, 22);
            this.ToolStripMenuItemRowType.Text = "Тип строки";
            this.ToolStripMenuItemRowType.Click += new System.EventHandler(this.ToolStripMenuItemRowType_Click);
            // 
            // TableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelData);
            this.Controls.Add(this.panelButtons);
            this.Name = "TableControl";
            this.Size = new System.Drawing.Size(814, 371);            
            this.panelButtons.ResumeLayout(false);
            this.contextMenuStripGridActions.ResumeLayout(false);
            this.contextMenuStripColumns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private DockPanel panelData;
        private Panel panelButtons;
        private BELLERIA.GUI.Win.Common.OkButtons okButtons1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGridActions;
        private System.Windows.Forms.ToolStripMenuItem cellNoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setCollorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lockCellToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normativeValueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem predefinedValueToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripColumns;
        private System.Windows.Forms.ToolStripMenuItem mi_column_setValues;
        private System.Windows.Forms.ToolStripMenuItem mi_column_clearValues;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mi_cell_LockUnLock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mi_cell_DefaultValue;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRowType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
