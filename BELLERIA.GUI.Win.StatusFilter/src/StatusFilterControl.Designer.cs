namespace BELLERIA.GUI.Win.StatusFilter
{
    partial class StatusFilterControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Обязательный метод для поддержки конструктора - не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.fdCheckComboBoxStatuses = new FDCheckComboBox();
            this.SuspendLayout();
            // 
            // fdCheckComboBoxStatuses
            // 
            this.fdCheckComboBoxStatuses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fdCheckComboBoxStatuses.DropDownHeight = 1;
            this.fdCheckComboBoxStatuses.DropDownWidth = 1;
            this.fdCheckComboBoxStatuses.FormattingEnabled = true;
            this.fdCheckComboBoxStatuses.IntegralHeight = false;
            this.fdCheckComboBoxStatuses.Location = new System.Drawing.Point(0, 20);
            this.fdCheckComboBoxStatuses.Name = "fdCheckComboBoxStatuses";
            this.fdCheckComboBoxStatuses.Size = new System.Drawing.Size(220, 21);
            this.fdCheckComboBoxStatuses.TabIndex = 5;
            // 
            // StatusFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.fdCheckComboBoxStatuses);
            this.Name = "StatusFilterControl";
            this.Controls.SetChildIndex(this.panelChild, 0);
            this.Controls.SetChildIndex(this.fdCheckComboBoxStatuses, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private FDCheckComboBox fdCheckComboBoxStatuses;
    }
}
