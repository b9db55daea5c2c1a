namespace IXRIFEN.GUI.Action.TablePreview
{
    partial class RuleEditor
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
            this.dataGridViewRule = new System.Windows.Forms.DataGridView();
            this.panelAct = new System.Windows.Forms.Panel();
            this.buttonOperand = new System.Windows.Forms.Button();
            this.buttonOperation = new System.Windows.Forms.Button();
            this.buttonFunction = new System.Windows.Forms.Button();
            this.contextMenuStripAction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_action_plus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_action_minus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_action_multiply = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_action_division = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRule)).BeginInit();
            this.panelAct.SuspendLayout();
            this.contextMenuStripAction.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewRule
            // 
            this.dataGridViewRule.AllowUserToAddRows = false;
            this.dataGridViewRule.AllowUserToDeleteRows = false;
            this.dataGridViewRule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRule.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRule.Name = "dataGridViewRule";
            this.dataGridViewRule.ReadOnly = true;
            this.dataGridViewRule.Size = new System.Drawing.Size(723, 364);
            this.dataGridViewRule.TabIndex = 0;
            // 
            // panelAct
            // 
            this.panelAct.Controls.Add(this.buttonOperand);
            this.panelAct.Controls.Add(this.buttonOperation);
            this.panelAct.Controls.Add(this.buttonFunction);
            this.panelAct.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelAct.Location = new System.Drawing.Point(723, 0);
            this.panelAct.Name = "panelAct";
            this.panelAct.Size = new System.Drawing.Size(86, 364);
            this.panelAct.TabIndex = 2;
            // 
            // buttonOperand
            // 
            this.buttonOperand.Location = new System.Drawing.Point(6, 61);
            this.buttonOperand.Name = "buttonOperand";
            this.buttonOperand.Size = new System.Drawing.Size(75, 23);
            this.buttonOperand.TabIndex = 2;
            this.buttonOperand.Text = "Операнд";
            this.buttonOperand.UseVisualStyleBackColor = true;
            // 
            // buttonOperation
            // 
            this.buttonOperation.Location = new System.Drawing.Point(6, 32);
            this.buttonOperation.Name = "buttonOperation";
            this.buttonOperation.Size = new System.Drawing.Size(75, 23);
            this.buttonOperation.TabIndex = 2;
            this.buttonOperation.Text = "Действие";
            this.buttonOperation.UseVisualStyleBackColor = true;
            this.buttonOperation.Click += new System.EventHandler(this.buttonOperation_Click);
            // 
            // buttonFunction
            // 
            this.buttonFunction.Location = new System.Drawing.Point(6, 3);
            this.buttonFunction.Name = "buttonFunction";
            this.buttonFunction.Size = new System.Drawing.Size(75, 23);
            this.buttonFunction.TabIndex = 2;
            this.buttonFunction.Text = "Функции";
            this.buttonFunction.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripAction
            // 
            this.contextMenuStripAction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_action_plus,
            this.toolStripMenuItem_action_minus,
            this.toolStripMenuItem_action_multiply,
            this.toolStripMenuItem_action_division});
            this.contextMenuStripAction.Name = "contextMenuStripAction";
            this.contextMenuStripAction.Size = new System.Drawing.Size(89, 92);
            // 
            // toolStripMenuItem_action_plus
            // 
            this.toolStripMenuItem_action_plus.Name = "toolStripMenuItem_action_plus";
            this.toolStripMenuItem_action_plus.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_action_plus.Text = " + ";
            // 
            // toolStripMenuItem_action_minus
            // 
            this.toolStripMenuItem_action_minus.Name = "toolStripMenuItem_action_minus";
            this.toolStripMenuItem_action_minus.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_action_minus.Text = " - ";
            // 
            // toolStripMenuItem_action_multiply
            // 
            this.toolStripMenuItem_action_multiply.Name = "toolStripMenuItem_action_multiply";
            this.toolStripMenuItem_action_multiply.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_action_multiply.Text = " * ";
            // 
            // toolStripMenuItem_action_division
            // 
            this.toolStripMenuItem_action_division.Name = "toolStripMenuItem_action_division";
            this.toolStripMenuItem_action_division.Size = new System.Drawing.Size(88, 22);
            this.toolStripMenuItem_action_division.Text = " /";
            // 
            // RuleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewRule);
            this.Controls.Add(this.panelAct);
            this.Name = "RuleEditor";
            this.Size = new System.Drawing.Size(809, 364);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRule)).EndInit();
            this.panelAct.ResumeLayout(false);
            this.contextMenuStripAction.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewRule;
        private System.Windows.Forms.Panel panelAct;
        private System.Windows.Forms.Button buttonOperand;
        private System.Windows.Forms.Button buttonOperation;
        private System.Windows.Forms.Button buttonFunction;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAction;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_action_plus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_action_minus;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_action_multiply;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_action_division;
    }
}
