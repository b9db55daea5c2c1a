namespace BELLERIA.GUI.Win.PathBuilder
{
    partial class PBuilderWizard
    {
        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxOT = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxPart = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxField = new System.Windows.Forms.TextBox();
            this.radioButtonParentRow = new System.Windows.Forms.RadioButton();
            this.radioButtonParentTreeRow = new System.Windows.Forms.RadioButton();
            this.radioButtonDocument = new System.Windows.Forms.RadioButton();
            this.radioButtonRefFromField = new System.Windows.Forms.RadioButton();
            this.button2 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.radioButtonRefFromThisRow = new System.Windows.Forms.RadioButton();
            this.buttonThisRowReference = new System.Windows.Forms.Button();
            this.radioButtonChildPart = new System.Windows.Forms.RadioButton();
            this.buttonChildPart = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.radioButtonID = new System.Windows.Forms.RadioButton();
            this.radioButtonDocumentID = new System.Windows.Forms.RadioButton();
            this.radioButtonParentRowID = new System.Windows.Forms.RadioButton();
            this.radioButtonParentTreeRowID = new System.Windows.Forms.RadioButton();
            this.radioButtonRefFieldValue_DocumentID = new System.Windows.Forms.RadioButton();
            this.radioButtonRefFieldValue_RowID = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Тип объекта";
            // 
            // textBoxOT
            // 
            this.textBoxOT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOT.Enabled = false;
            this.textBoxOT.Location = new System.Drawing.Point(15, 26);
            this.textBoxOT.Name = "textBoxOT";
            this.textBoxOT.Size = new System.Drawing.Size(543, 20);
            this.textBoxOT.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Часть";
            // 
            // textBoxPart
            // 
            this.textBoxPart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxPart.Enabled = false;
            this.textBoxPart.Location = new System.Drawing.Point(15, 66);
            this.textBoxPart.Name = "textBoxPart";
            this.textBoxPart.Size = new System.Drawing.Size(543, 20);
            this.textBoxPart.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Поле";
            // 
            // textBoxField
            // 
            this.textBoxField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxField.Enabled = false;
            this.textBoxField.Location = new System.Drawing.Point(15, 108);
            this.textBoxField.Name = "textBoxField";
            this.textBoxField.Size = new System.Drawing.Size(543, 20);
            this.textBoxField.TabIndex = 2;
            // 
            // radioButtonParentRow
            // 
            this.radioButtonParentRow.AutoSize = true;
            this.radioButtonParentRow.Location = new System.Drawing.Point(15, 134);
            this.radioButtonParentRow.Name = "radioButtonParentRow";
            this.radioButtonParentRow.Size = new System.Drawing.Size(135, 17);
            this.radioButtonParentRow.TabIndex = 3;
            this.radioButtonParentRow.TabStop = true;
            this.radioButtonParentRow.Text = "Родительская строка";
            this.radioButtonParentRow.UseVisualStyleBackColor = true;
            // 
            // radioButtonParentTreeRow
            // 
            this.radioButtonParentTreeRow.AutoSize = true;
            this.radioButtonParentTreeRow.Location = new System.Drawing.Point(15, 157);
            this.radioButtonParentTreeRow.Name = "radioButtonParentTreeRow";
            this.radioButtonParentTreeRow.Size = new System.Drawing.Size(183, 17);
            this.radioButtonParentTreeRow.TabIndex = 3;
            this.radioButtonParentTreeRow.TabStop = true;
            this.radioButtonParentTreeRow.Text = "Родительская строка в дереве";
            this.radioButtonParentTreeRow.UseVisualStyleBackColor = true;
            // 
            // radioButtonDocument
            // 
            this.radioButtonDocument.AutoSize = true;
            this.radioButtonDocument.Location = new System.Drawing.Point(15, 180);
            this.radioButtonDocument.Name = "radioButtonDocument";
            this.radioButtonDocument.Size = new System.Drawing.Size(76, 17);
            this.radioButtonDocument.TabIndex = 3;
            this.radioButtonDocument.TabStop = true;
            this.radioButtonDocument.Text = "Документ";
            this.radioButtonDocument.UseVisualStyleBackColor = true;
            // 
            // radioButtonRefFromField
            // 
            this.radioButtonRefFromField.AutoSize = true;
            this.radioButtonRefFromField.Location = new System.Drawing.Point(15, 203);
            this.radioButtonRefFromField.Name = "radioButtonRefFromField";
            this.radioButtonRefFromField.Size = new System.Drawing.Size(106, 17);
            this.radioButtonRefFromField.TabIndex = 3;
            this.radioButtonRefFromField.TabStop = true;
            this.radioButtonRefFromField.Text = "Ссылка из поля";
            this.radioButtonRefFromField.UseVisualStyleBackColor = true;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(452, 280);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(106, 23);
            this.button2.TabIndex = 5;
            this.button2.Text = "Выполнить шаг";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(12, 309);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(546, 72);
            this.listView1.TabIndex = 6;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // radioButtonRefFromThisRow
            // 
            this.radioButtonRefFromThisRow.AutoSize = true;
            this.radioButtonRefFromThisRow.Location = new System.Drawing.Point(15, 226);
            this.radioButtonRefFromThisRow.Name = "radioButtonRefFromThisRow";
            this.radioButtonRefFromThisRow.Size = new System.Drawing.Size(163, 17);
            this.radioButtonRefFromThisRow.TabIndex = 3;
            this.radioButtonRefFromThisRow.TabStop = true;
            this.radioButtonRefFromThisRow.Text = "Ссылка из текущей строки";
            this.radioButtonRefFromThisRow.UseVisualStyleBackColor = true;
            // 
            // buttonThisRowReference
            // 
            this.buttonThisRowReference.Location = new System.Drawing.Point(246, 223);
            this.buttonThisRowReference.Name = "buttonThisRowReference";
            this.buttonThisRowReference.Size = new System.Drawing.Size(28, 23);
            this.buttonThisRowReference.TabIndex = 4;
            this.buttonThisRowReference.Text = "...";
            this.buttonThisRowReference.UseVisualStyleBackColor = true;
            this.buttonThisRowReference.Click += new System.EventHandler(this.buttonThisRowReference_Click);
            // 
            // radioButtonChildPart
            // 
            this.radioButtonChildPart.AutoSize = true;
            this.radioButtonChildPart.Location = new System.Drawing.Point(15, 249);
            this.radioButtonChildPart.Name = "radioButtonChildPart";
            this.radioButtonChildPart.Size = new System.Drawing.Size(109, 17);
            this.radioButtonChildPart.TabIndex = 3;
            this.radioButtonChildPart.TabStop = true;
            this.radioButtonChildPart.Text = "Дочерняя Часть";
            this.radioButtonChildPart.UseVisualStyleBackColor = true;
            // 
            // buttonChildPart
            // 
            this.buttonChildPart.Location = new System.Drawing.Point(246, 246);
            this.buttonChildPart.Name = "buttonChildPart";
            this.buttonChildPart.Size = new System.Drawing.Size(28, 23);
            this.buttonChildPart.TabIndex = 4;
            this.buttonChildPart.Text = "...";
            this.buttonChildPart.UseVisualStyleBackColor = true;
            this.buttonChildPart.Click += new System.EventHandler(this.buttonChildPart_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(483, 386);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // radioButtonID
            // 
            this.radioButtonID.AutoSize = true;
            this.radioButtonID.Location = new System.Drawing.Point(280, 134);
            this.radioButtonID.Name = "radioButtonID";
            this.radioButtonID.Size = new System.Drawing.Size(143, 17);
            this.radioButtonID.TabIndex = 3;
            this.radioButtonID.TabStop = true;
            this.radioButtonID.Text = "Идентификатор строки";
            this.radioButtonID.UseVisualStyleBackColor = true;
            // 
            // radioButtonDocumentID
            // 
            this.radioButtonDocumentID.AutoSize = true;
            this.radioButtonDocumentID.Location = new System.Drawing.Point(280, 157);
            this.radioButtonDocumentID.Name = "radioButtonDocumentID";
            this.radioButtonDocumentID.Size = new System.Drawing.Size(162, 17);
            this.radioButtonDocumentID.TabIndex = 3;
            this.radioButtonDocumentID.TabStop = true;
            this.radioButtonDocumentID.Text = "Идентификатор документа";
            this.radioButtonDocumentID.UseVisualStyleBackColor = true;
            // 
            // radioButtonParentRowID
            // 
            this.radioButtonParentRowID.AutoSize = true;
            this.radioButtonParentRowID.Location = new System.Drawing.Point(280, 180);
            this.radioButtonParentRowID.Name = "radioButtonParentRowID";
            this.radioButtonParentRowID.Size = new System.Drawing.Size(217, 17);
            this.radioButtonParentRowID.TabIndex = 3;
            this.radioButtonParentRowID.TabStop = true;
            this.radioButtonParentRowID.Text = "Идентификатор родительской строки";
            this.radioButtonParentRowID.UseVisualStyleBackColor = true;
            // 
            // radioButtonParentTreeRowID
            // 
            this.radioButtonParentTreeRowID.AutoSize = true;
            this.radioButtonParentTreeRowID.Location = new System.Drawing.Point(280, 203);
            this.radioButtonParentTreeRowID.Name = "radioButtonParentTreeRowID";
            this.radioButtonParentTreeRowID.Size = new System.Drawing.Size(265, 17);
            this.radioButtonParentTreeRowID.TabIndex = 3;
            this.radioButtonParentTreeRowID.TabStop = true;
            this.radioButtonParentTreeRowID.Text = "Идентификатор родительской строки в дереве";
            this.radioButtonParentTreeRowID.UseVisualStyleBackColor = true;
            // 
            // radioButtonRefFieldValue_DocumentID
            // 
            this.radioButtonRefFieldValue_DocumentID.AutoSize = true;
            this.radioButtonRefFieldValue_DocumentID.Location = new System.Drawing.Point(280, 226);
            this.radioButtonRefFieldValue_DocumentID.Name = "radioButtonRefFieldValue_DocumentID";
            this.radioButtonRefFieldValue_DocumentID.Size = new System.Drawing.Size(224, 17);
            this.radioButtonRefFieldValue_DocumentID.TabIndex = 3;
            this.radioButtonRefFieldValue_DocumentID.TabStop = true;
            this.radioButtonRefFieldValue_DocumentID.Text = "Идентификатор документа (из ссылки)";
            this.radioButtonRefFieldValue_DocumentID.UseVisualStyleBackColor = true;
            // 
            // radioButtonRefFieldValue_RowID
            // 
            this.radioButtonRefFieldValue_RowID.AutoSize = true;
            this.radioButtonRefFieldValue_RowID.Location = new System.Drawing.Point(280, 249);
            this.radioButtonRefFieldValue_RowID.Name = "radioButtonRefFieldValue_RowID";
            this.radioButtonRefFieldValue_RowID.Size = new System.Drawing.Size(205, 17);
            this.radioButtonRefFieldValue_RowID.TabIndex = 3;
            this.radioButtonRefFieldValue_RowID.TabStop = true;
            this.radioButtonRefFieldValue_RowID.Text = "Идентификатор строки (из ссылки)";
            this.radioButtonRefFieldValue_RowID.UseVisualStyleBackColor = true;
            // 
            // PBuilderWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 411);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.buttonChildPart);
            this.Controls.Add(this.buttonThisRowReference);
            this.Controls.Add(this.radioButtonChildPart);
            this.Controls.Add(this.radioButtonRefFromThisRow);
            this.Controls.Add(this.radioButtonRefFromField);
            this.Controls.Add(this.radioButtonDocument);
            this.Controls.Add(this.radioButtonParentTreeRow);
            this.Controls.Add(this.radioButtonParentTreeRowID);
            this.Controls.Add(this.radioButtonRefFieldValue_RowID);
            this.Controls.Add(this.radioButtonRefFieldValue_DocumentID);
            this.Controls.Add(this.radioButtonParentRowID);
            this.Controls.Add(this.radioButtonDocumentID);
            this.Controls.Add(this.radioButtonID);
            this.Controls.Add(this.radioButtonParentRow);
            this.Controls.Add(this.textBoxField);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxPart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxOT);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PBuilderWizard";
            this.Text = "PBuilderWizard";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxOT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxPart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxField;
        private System.Windows.Forms.RadioButton radioButtonParentRow;
        private System.Windows.Forms.RadioButton radioButtonParentTreeRow;
        private System.Windows.Forms.RadioButton radioButtonDocument;
        private System.Windows.Forms.RadioButton radioButtonRefFromField;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.RadioButton radioButtonRefFromThisRow;
        private System.Windows.Forms.Button buttonThisRowReference;
        private System.Windows.Forms.RadioButton radioButtonChildPart;
        private System.Windows.Forms.Button buttonChildPart;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.RadioButton radioButtonID;
        private System.Windows.Forms.RadioButton radioButtonDocumentID;
        private System.Windows.Forms.RadioButton radioButtonParentRowID;
        private System.Windows.Forms.RadioButton radioButtonParentTreeRowID;
        private System.Windows.Forms.RadioButton radioButtonRefFieldValue_DocumentID;
        private System.Windows.Forms.RadioButton radioButtonRefFieldValue_RowID;
    }
}
