namespace IXRIFEN.GUI.Action.TablePreview
{
    partial class CommentEditor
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
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonCreate = new System.Windows.Forms.Button();
            this.textBoxCommentSTD = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(3, 3);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(161, 23);
            this.buttonCreate.TabIndex = 1;
            this.buttonCreate.Text = "Переопределить...";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // textBoxCommentSTD
            // 
            this.textBoxCommentSTD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCommentSTD.Enabled = false;
            this.textBoxCommentSTD.Location = new System.Drawing.Point(4, 33);
            this.textBoxCommentSTD.Multiline = true;
            this.textBoxCommentSTD.Name = "textBoxCommentSTD";
            this.textBoxCommentSTD.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxCommentSTD.Size = new System.Drawing.Size(865, 309);
            this.textBoxCommentSTD.TabIndex = 2;
            // 
            // CommentEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxCommentSTD);
            this.Controls.Add(this.buttonCreate);
            this.Name = "CommentEditor";
            this.Size = new System.Drawing.Size(872, 345);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.TextBox textBoxCommentSTD;
    }
} 
