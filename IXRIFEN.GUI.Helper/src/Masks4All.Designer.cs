namespace IXRIFEN.GUI.Helper
{
    partial class Masks4All
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMask = new System.Windows.Forms.ComboBox();
            this.buttonDo = new System.Windows.Forms.Button();
            this.panelCommon = new System.Windows.Forms.Panel();
            this.buttonDoColumn = new System.Windows.Forms.Button();
            this.comboBoxColumn = new System.Windows.Forms.ComboBox();
            this.labelColumn = new System.Windows.Forms.Label();
            this.labelCell = new System.Windows.Forms.Label();
            this.comboBoxCell = new System.Windows.Forms.ComboBox();
            this.buttonDoCell = new System.Windows.Forms.Button();
            this.panelCommon.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(213, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Принудительная Маска  для всех полей:";
            // 
            // comboBoxMask
            // 
            this.comboBoxMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxMask.FormattingEnabled = true;
            this.comboBoxMask.Items.AddRange(new object[] {
            "0",
            "# ##0",
            "0,0",
            "0,00",
            "# ##0,00",
            "0,0%",
            "0,00%"});
            this.comboBoxMask.Location = new System.Drawing.Point(3, 25);
            this.comboBoxMask.Name = "comboBoxMask";
            this.comboBoxMask.Size = new System.Drawing.Size(692, 21);
            this.comboBoxMask.TabIndex = 1;
            // 
            // buttonDo
            // 
            this.buttonDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDo.Location = new System.Drawing.Point(701, 24);
            this.buttonDo.Name = "buttonDo";
            this.buttonDo.Size = new System.Drawing.Size(75, 21);
            this.buttonDo.TabIndex = 2;
            this.buttonDo.Text = "Установить";
            this.buttonDo.UseVisualStyleBackColor = true;
            this.buttonDo.Click += new System.EventHandler(this.buttonDo_Click);
            // 
            // panelCommon
            // 
            this.panelCommon.Controls.Add(this.buttonDoCell);
            this.panelCommon.Controls.Add(this.buttonDoColumn);
            this.panelCommon.Controls.Add(this.comboBoxCell);
            this.panelCommon.Controls.Add(this.labelCell);
            this.panelCommon.Controls.Add(this.comboBoxColumn);
            this.panelCommon.Controls.Add(this.labelColumn);
            this.panelCommon.Controls.Add(this.label1);
            this.panelCommon.Controls.Add(this.buttonDo);
            this.panelCommon.Controls.Add(this.comboBoxMask);
            this.panelCommon.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCommon.Location = new System.Drawing.Point(0, 0);
            this.panelCommon.Name = "panelCommon";
            this.panelCommon.Size = new System.Drawing.Size(779, 160);
            this.panelCommon.TabIndex = 3;
            this.panelCommon.Resize += new System.EventHandler(this.panelCommon_Resize);
            // 
            // buttonDoColumn
            // 
            this.buttonDoColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDoColumn.Location = new System.Drawing.Point(701, 74);
            this.buttonDoColumn.Name = "buttonDoColumn";
            this.buttonDoColumn.Size = new System.Drawing.Size(75, 21);
            this.buttonDoColumn.TabIndex = 4;
            this.buttonDoColumn.Text = "Установить";
            this.buttonDoColumn.UseVisualStyleBackColor = true;
            this.buttonDoColumn.Visible = false;
            this.buttonDoColumn.Click += new System.EventHandler(this.buttonDoColumn_Click);
            // 
            // comboBoxColumn
            // 
            this.comboBoxColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxColumn.FormattingEnabled = true;
            this.comboBoxColumn.Items.AddRange(new object[] {
            "0",
            "# ##0",
            "0,0",
            "0,00",
            "# ##0,00",
            "0,0%",
            "0,00%"});
            this.comboBoxColumn.Location = new System.Drawing.Point(3, 75);
            this.comboBoxColumn.Name = "comboBoxColumn";
            this.comboBoxColumn.Size = new System.Drawing.Size(692, 21);
            this.comboBoxColumn.TabIndex = 3;
            this.comboBoxColumn.Visible = false;
            // 
            // labelColumn
            // 
            this.labelColumn.AutoSize = true;
            this.labelColumn.Location = new System.Drawing.Point(3, 59);
            this.labelColumn.Name = "labelColumn";
            this.labelColumn.Size = new System.Drawing.Size(167, 13);
            this.labelColumn.TabIndex = 0;
            this.labelColumn.Text = "Маска ввода текущей колонки:";
            this.labelColumn.Visible = false;
            // 
            // labelCell
            // 
            this.labelCell.AutoSize = true;
            this.labelCell.Location = new System.Drawing.Point(3, 106);
            this.labelCell.Name = "labelCell";
            this.labelCell.Size = new System.Drawing.Size(259, 13);
            this.labelCell.TabIndex = 0;
            this.labelCell.Text = "Маска ввода текущей ячейки (переопределение):";
            this.labelCell.Visible = false;
            // 
            // comboBoxCell
            // 
            this.comboBoxCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxCell.FormattingEnabled = true;
            this.comboBoxCell.Items.AddRange(new object[] {
            "0",
            "# ##0",
            "0,0",
            "0,00",
            "# ##0,00",
            "0,0%",
            "0,00%"});
            this.comboBoxCell.Location = new System.Drawing.Point(3, 122);
            this.comboBoxCell.Name = "comboBoxCell";
            this.comboBoxCell.Size = new System.Drawing.Size(692, 21);
            this.comboBoxCell.TabIndex = 3;
            this.comboBoxCell.Visible = false;
            // 
            // buttonDoCell
            // 
            this.buttonDoCell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDoCell.Location = new System.Drawing.Point(701, 121);
            this.buttonDoCell.Name = "buttonDoCell";
            this.buttonDoCell.Size = new System.Drawing.Size(75, 21);
            this.buttonDoCell.TabIndex = 4;
            this.buttonDoCell.Text = "Установить";
            this.buttonDoCell.UseVisualStyleBackColor = true;
            this.buttonDoCell.Visible = false;
            this.buttonDoCell.Click += new System.EventHandler(this.buttonDoCell_Click);
            // 
            // Masks4All
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelCommon);
            this.Name = "Masks4All";
            this.Size = new System.Drawing.Size(779, 194);
            this.Enter += new System.EventHandler(this.Masks4All_Enter);
            this.panelCommon.ResumeLayout(false);
            this.panelCommon.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxMask;
        private System.Windows.Forms.Button buttonDo;
        private System.Windows.Forms.Panel panelCommon;
        private System.Windows.Forms.Button buttonDoColumn;
        private System.Windows.Forms.ComboBox comboBoxColumn;
        private System.Windows.Forms.Label labelColumn;
        private System.Windows.Forms.Button buttonDoCell;
        private System.Windows.Forms.ComboBox comboBoxCell;
        private System.Windows.Forms.Label labelCell;
    }
}
