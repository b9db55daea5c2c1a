namespace TelleMex
{
    partial class TableReaderWizard
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelParams = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxHCount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxLastY = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxExtraRow = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxLastRow = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDownFirstColumn = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxFirstHWithData = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFirtsRow = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxAddRows4Mask = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxRowStart = new System.Windows.Forms.TextBox();
            this.textBoxRowEnd = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxCollumnStart = new System.Windows.Forms.TextBox();
            this.textBoxColumnEnd = new System.Windows.Forms.TextBox();
            this.panelFirst = new System.Windows.Forms.Panel();
            this.labelFirst1 = new System.Windows.Forms.Label();
            this.labelFirst = new System.Windows.Forms.TextBox();
            this.pictureBoxFirst = new System.Windows.Forms.PictureBox();
            this.checkBoxDeleteHeaders = new System.Windows.Forms.CheckBox();
            this.checkBoxDeleteRows = new System.Windows.Forms.CheckBox();
            this.checkBoxBuildTrees = new System.Windows.Forms.CheckBox();
            this.checkBoxRenumber = new System.Windows.Forms.CheckBox();
            this.buttonFirstNext = new System.Windows.Forms.Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.textBoxHeaders = new System.Windows.Forms.TextBox();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.buttonNextHeader = new System.Windows.Forms.Button();
            this.panelRows = new System.Windows.Forms.Panel();
            this.textBoxRows = new System.Windows.Forms.TextBox();
            this.pictureBoxRows = new System.Windows.Forms.PictureBox();
            this.checkBoxLoadRows = new System.Windows.Forms.CheckBox();
            this.checkBoxAutoAddOneRow = new System.Windows.Forms.CheckBox();
            this.checkBoxTerapeft = new System.Windows.Forms.CheckBox();
            this.buttonGetNextRows = new System.Windows.Forms.Button();
            this.panelProcess = new System.Windows.Forms.Panel();
            this.labelCurrentAction = new System.Windows.Forms.Label();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.buttonExtraCell = new System.Windows.Forms.Button();
            this.buttonCloseThis = new System.Windows.Forms.Button();
            this.panelParams.SuspendLayout();
            this.panelFirst.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelRows.SuspendLayout();
            this.panelProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRows)).BeginInit();
            this.SuspendLayout();
            // 
            // panelParams
            // 
            this.panelParams.Controls.Add(this.textBoxColumnEnd);
            this.panelParams.Controls.Add(this.textBoxCollumnStart);
            this.panelParams.Controls.Add(this.label7);
            this.panelParams.Controls.Add(this.textBoxRowEnd);
            this.panelParams.Controls.Add(this.textBoxRowStart);
            this.panelParams.Controls.Add(this.label6);
            this.panelParams.Controls.Add(this.textBoxAddRows4Mask);
            this.panelParams.Controls.Add(this.label10);
            this.panelParams.Controls.Add(this.textBoxFirtsRow);
            this.panelParams.Controls.Add(this.label9);
            this.panelParams.Controls.Add(this.textBoxFirstHWithData);
            this.panelParams.Controls.Add(this.label8);
            this.panelParams.Controls.Add(this.numericUpDownFirstColumn);
            this.panelParams.Controls.Add(this.label5);
            this.panelParams.Controls.Add(this.textBoxLastRow);
            this.panelParams.Controls.Add(this.label4);
            this.panelParams.Controls.Add(this.textBoxExtraRow);
            this.panelParams.Controls.Add(this.label3);
            this.panelParams.Controls.Add(this.textBoxLastY);
            this.panelParams.Controls.Add(this.label2);
            this.panelParams.Controls.Add(this.textBoxHCount);
            this.panelParams.Controls.Add(this.label1);
            this.panelParams.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelParams.Size = new System.Drawing.Size(300, 460);
            this.panelParams.Name = "panelParams";
            this.panelParams.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Text = "Высота заголовка";
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            // 
            // textBoxHCount
            // 
            this.textBoxHCount.Location = new System.Drawing.Point(190, 10);
            this.textBoxHCount.Size = new System.Drawing.Size(100, 20);
            this.textBoxHCount.Text = "0";
            this.textBoxHCount.Name = "textBoxHCount";
            this.textBoxHCount.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 41);
            this.label2.Text = "Последняя колонка";
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            // 
            // textBoxLastY
            // 
            this.textBoxLastY.Location = new System.Drawing.Point(190, 38);
            this.textBoxLastY.Size = new System.Drawing.Size(100, 20);
            this.textBoxLastY.Text = "D";
            this.textBoxLastY.Name = "textBoxLastY";
            this.textBoxLastY.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 69);
            this.label3.Text = "Количество колонок (агрегатов)";
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            // 
            // textBoxExtraRow
            // 
            this.textBoxExtraRow.Location = new System.Drawing.Point(190, 66);
            this.textBoxExtraRow.Size = new System.Drawing.Size(100, 20);
            this.textBoxExtraRow.Text = "0";
            this.textBoxExtraRow.Name = "textBoxExtraRow";
            this.textBoxExtraRow.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 97);
            this.label4.Text = "Последняя строка";
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            // 
            // textBoxLastRow
            // 
            this.textBoxLastRow.Location = new System.Drawing.Point(190, 94);
            this.textBoxLastRow.Size = new System.Drawing.Size(100, 20);
            this.textBoxLastRow.Text = "0";
            this.textBoxLastRow.Name = "textBoxLastRow";
            this.textBoxLastRow.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 125);
            this.label5.Text = "Первая колонка в документе";
            this.label5.Name = "label5";
            this.label5.TabIndex = 8;
            // 
            // numericUpDownFirstColumn
            // 
            this.numericUpDownFirstColumn.Location = new System.Drawing.Point(190, 122);
            this.numericUpDownFirstColumn.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownFirstColumn.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            this.numericUpDownFirstColumn.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownFirstColumn.Name = "numericUpDownFirstColumn";
            this.numericUpDownFirstColumn.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 153);
            this.label8.Text = "Первая колонка с данными";
            this.label8.Name = "label8";
            this.label8.TabIndex = 10;
            // 
            // textBoxFirstHWithData
            // 
            this.textBoxFirstHWithData.Location = new System.Drawing.Point(190, 150);
            this.textBoxFirstHWithData.Size = new System.Drawing.Size(100, 20);
            this.textBoxFirstHWithData.Text = "1";
            this.textBoxFirstHWithData.Name = "textBoxFirstHWithData";
            this.textBoxFirstHWithData.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 181);
            this.label9.Text = "Первая строка";
            this.label9.Name = "label9";
            this.label9.TabIndex = 12;
            // 
            // textBoxFirtsRow
            // 
            this.textBoxFirtsRow.Location = new System.Drawing.Point(190, 178);
            this.textBoxFirtsRow.Size = new System.Drawing.Size(100, 20);
            this.textBoxFirtsRow.Text = "0";
            this.textBoxFirtsRow.Name = "textBoxFirtsRow";
            this.textBoxFirtsRow.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 209);
            this.label10.Text = "+ строк для чтения маски ввода";
            this.label10.Name = "label10";
            this.label10.TabIndex = 14;
            // 
            // textBoxAddRows4Mask
            // 
            this.textBoxAddRows4Mask.Location = new System.Drawing.Point(190, 206);
            this.textBoxAddRows4Mask.Size = new System.Drawing.Size(100, 20);
            this.textBoxAddRows4Mask.Text = "1";
            this.textBoxAddRows4Mask.Name = "textBoxAddRows4Mask";
            this.textBoxAddRows4Mask.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 237);
            this.label6.Text = "строки данных";
            this.label6.Name = "label6";
            this.label6.TabIndex = 16;
            // 
            // textBoxRowStart
            // 
            this.textBoxRowStart.Enabled = false;
            this.textBoxRowStart.Location = new System.Drawing.Point(190, 234);
            this.textBoxRowStart.Size = new System.Drawing.Size(48, 20);
            this.textBoxRowStart.Name = "textBoxRowStart";
            this.textBoxRowStart.TabIndex = 17;
            // 
            // textBoxRowEnd
            // 
            this.textBoxRowEnd.Enabled = false;
            this.textBoxRowEnd.Location = new System.Drawing.Point(242, 234);
            this.textBoxRowEnd.Size = new System.Drawing.Size(48, 20);
            this.textBoxRowEnd.Name = "textBoxRowEnd";
            this.textBoxRowEnd.TabIndex = 18;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 265);
            this.label7.Text = "колонки данных";
            this.label7.Name = "label7";
            this.label7.TabIndex = 19;
            // 
            // textBoxCollumnStart
            // 
            this.textBoxCollumnStart.Enabled = false;
            this.textBoxCollumnStart.Location = new System.Drawing.Point(190, 262);
            this.textBoxCollumnStart.Size = new System.Drawing.Size(48, 20);
            this.textBoxCollumnStart.Name = "textBoxCollumnStart";
            this.textBoxCollumnStart.TabIndex = 20;
            // 
            // textBoxColumnEnd
            // 
            this.textBoxColumnEnd.Enabled = false;
            this.textBoxColumnEnd.Location = new System.Drawing.Point(242, 262);
            this.textBoxColumnEnd.Size = new System.Drawing.Size(48, 20);
            this.textBoxColumnEnd.Name = "textBoxColumnEnd";
            this.textBoxColumnEnd.TabIndex = 21;
            // 
            // panelFirst
            // 
            this.panelFirst.Controls.Add(this.buttonFirstNext);
            this.panelFirst.Controls.Add(this.checkBoxRenumber);
            this.panelFirst.Controls.Add(this.checkBoxBuildTrees);
            this.panelFirst.Controls.Add(this.checkBoxDeleteRows);
            this.panelFirst.Controls.Add(this.checkBoxDeleteHeaders);
            this.panelFirst.Controls.Add(this.pictureBoxFirst);
            this.panelFirst.Controls.Add(this.labelFirst);
            this.panelFirst.Controls.Add(this.labelFirst1);
            this.panelFirst.Size = new System.Drawing.Size(460, 460);
            this.panelFirst.Name = "panelFirst";
            this.panelFirst.TabIndex = 1;
            // 
            // labelFirst1
            // 
            this.labelFirst1.AutoSize = true;
            this.labelFirst1.Location = new System.Drawing.Point(8, 352);
            this.labelFirst1.Text = "Параметры чтения";
            this.labelFirst1.Name = "labelFirst1";
            this.labelFirst1.TabIndex = 0;
            // 
            // labelFirst
            // 
            this.labelFirst.Multiline = true;
            this.labelFirst.ReadOnly = true;
            this.labelFirst.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.labelFirst.Location = new System.Drawing.Point(8, 8);
            this.labelFirst.Size = new System.Drawing.Size(440, 130);
            this.labelFirst.Name = "labelFirst";
            this.labelFirst.TabIndex = 1;
            // 
            // pictureBoxFirst
            // 
            this.pictureBoxFirst.Location = new System.Drawing.Point(8, 146);
            this.pictureBoxFirst.Size = new System.Drawing.Size(440, 200);
            this.pictureBoxFirst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxFirst.Name = "pictureBoxFirst";
            this.pictureBoxFirst.TabIndex = 2;
            // 
            // checkBoxDeleteHeaders
            // 
            this.checkBoxDeleteHeaders.AutoSize = true;
            this.checkBoxDeleteHeaders.Checked = true;
            this.checkBoxDeleteHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteHeaders.Location = new System.Drawing.Point(8, 372);
            this.checkBoxDeleteHeaders.Text = "Удалить существующие графы";
            this.checkBoxDeleteHeaders.UseVisualStyleBackColor = true;
            this.checkBoxDeleteHeaders.Name = "checkBoxDeleteHeaders";
            this.checkBoxDeleteHeaders.TabIndex = 3;
            // 
            // checkBoxDeleteRows
            // 
            this.checkBoxDeleteRows.AutoSize = true;
            this.checkBoxDeleteRows.Checked = true;
            this.checkBoxDeleteRows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDeleteRows.Location = new System.Drawing.Point(8, 394);
            this.checkBoxDeleteRows.Text = "Удалить существующие строки";
            this.checkBoxDeleteRows.UseVisualStyleBackColor = true;
            this.checkBoxDeleteRows.Name = "checkBoxDeleteRows";
            this.checkBoxDeleteRows.TabIndex = 4;
            // 
            // checkBoxBuildTrees
            // 
            this.checkBoxBuildTrees.AutoSize = true;
            this.checkBoxBuildTrees.Checked = true;
            this.checkBoxBuildTrees.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBuildTrees.Enabled = false;
            this.checkBoxBuildTrees.Location = new System.Drawing.Point(230, 372);
            this.checkBoxBuildTrees.Text = "Построить дерево граф и строк";
            this.checkBoxBuildTrees.UseVisualStyleBackColor = true;
            this.checkBoxBuildTrees.Name = "checkBoxBuildTrees";
            this.checkBoxBuildTrees.TabIndex = 5;
            // 
            // checkBoxRenumber
            // 
            this.checkBoxRenumber.AutoSize = true;
            this.checkBoxRenumber.Location = new System.Drawing.Point(230, 394);
            this.checkBoxRenumber.Text = "Перенумеровать строки";
            this.checkBoxRenumber.UseVisualStyleBackColor = true;
            this.checkBoxRenumber.Name = "checkBoxRenumber";
            this.checkBoxRenumber.TabIndex = 6;
            // 
            // buttonFirstNext
            // 
            this.buttonFirstNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonFirstNext.Location = new System.Drawing.Point(348, 420);
            this.buttonFirstNext.Size = new System.Drawing.Size(100, 28);
            this.buttonFirstNext.Text = "Далее >";
            this.buttonFirstNext.UseVisualStyleBackColor = true;
            this.buttonFirstNext.Name = "buttonFirstNext";
            this.buttonFirstNext.TabIndex = 7;
            this.buttonFirstNext.Click += new System.EventHandler(this.buttonFirstNext_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.buttonNextHeader);
            this.panelHeader.Controls.Add(this.pictureBoxHeader);
            this.panelHeader.Controls.Add(this.textBoxHeaders);
            this.panelHeader.Size = new System.Drawing.Size(460, 460);
            this.panelHeader.Visible = false;
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.TabIndex = 2;
            // 
            // textBoxHeaders
            // 
            this.textBoxHeaders.Multiline = true;
            this.textBoxHeaders.ReadOnly = true;
            this.textBoxHeaders.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxHeaders.Location = new System.Drawing.Point(8, 8);
            this.textBoxHeaders.Size = new System.Drawing.Size(440, 130);
            this.textBoxHeaders.Name = "textBoxHeaders";
            this.textBoxHeaders.TabIndex = 0;
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.Location = new System.Drawing.Point(8, 146);
            this.pictureBoxHeader.Size = new System.Drawing.Size(440, 200);
            this.pictureBoxHeader.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.TabIndex = 1;
            // 
            // buttonNextHeader
            // 
            this.buttonNextHeader.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonNextHeader.Location = new System.Drawing.Point(348, 420);
            this.buttonNextHeader.Size = new System.Drawing.Size(100, 28);
            this.buttonNextHeader.Text = "Далее >";
            this.buttonNextHeader.UseVisualStyleBackColor = true;
            this.buttonNextHeader.Name = "buttonNextHeader";
            this.buttonNextHeader.TabIndex = 2;
            this.buttonNextHeader.Click += new System.EventHandler(this.buttonNextHeader_Click);
            // 
            // panelRows
            // 
            this.panelRows.Controls.Add(this.buttonGetNextRows);
            this.panelRows.Controls.Add(this.checkBoxTerapeft);
            this.panelRows.Controls.Add(this.checkBoxAutoAddOneRow);
            this.panelRows.Controls.Add(this.checkBoxLoadRows);
            this.panelRows.Controls.Add(this.pictureBoxRows);
            this.panelRows.Controls.Add(this.textBoxRows);
            this.panelRows.Size = new System.Drawing.Size(460, 460);
            this.panelRows.Visible = false;
            this.panelRows.Name = "panelRows";
            this.panelRows.TabIndex = 3;
            // 
            // textBoxRows
            // 
            this.textBoxRows.Multiline = true;
            this.textBoxRows.ReadOnly = true;
            this.textBoxRows.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxRows.Location = new System.Drawing.Point(8, 8);
            this.textBoxRows.Size = new System.Drawing.Size(440, 130);
            this.textBoxRows.Name = "textBoxRows";
            this.textBoxRows.TabIndex = 0;
            // 
            // pictureBoxRows
            // 
            this.pictureBoxRows.Location = new System.Drawing.Point(8, 146);
            this.pictureBoxRows.Size = new System.Drawing.Size(440, 200);
            this.pictureBoxRows.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRows.Name = "pictureBoxRows";
            this.pictureBoxRows.TabIndex = 1;
            // 
            // checkBoxLoadRows
            // 
            this.checkBoxLoadRows.AutoSize = true;
            this.checkBoxLoadRows.Checked = true;
            this.checkBoxLoadRows.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLoadRows.Location = new System.Drawing.Point(8, 352);
            this.checkBoxLoadRows.Text = "Грузить строки";
            this.checkBoxLoadRows.UseVisualStyleBackColor = true;
            this.checkBoxLoadRows.Name = "checkBoxLoadRows";
            this.checkBoxLoadRows.TabIndex = 2;
            // 
            // checkBoxAutoAddOneRow
            // 
            this.checkBoxAutoAddOneRow.AutoSize = true;
            this.checkBoxAutoAddOneRow.Checked = true;
            this.checkBoxAutoAddOneRow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoAddOneRow.Location = new System.Drawing.Point(8, 374);
            this.checkBoxAutoAddOneRow.Text = "Автодобавление строки";
            this.checkBoxAutoAddOneRow.UseVisualStyleBackColor = true;
            this.checkBoxAutoAddOneRow.Name = "checkBoxAutoAddOneRow";
            this.checkBoxAutoAddOneRow.TabIndex = 3;
            // 
            // checkBoxTerapeft
            // 
            this.checkBoxTerapeft.AutoSize = true;
            this.checkBoxTerapeft.Location = new System.Drawing.Point(8, 396);
            this.checkBoxTerapeft.Text = "Терапевтические участки";
            this.checkBoxTerapeft.UseVisualStyleBackColor = true;
            this.checkBoxTerapeft.Name = "checkBoxTerapeft";
            this.checkBoxTerapeft.TabIndex = 4;
            // 
            // buttonGetNextRows
            // 
            this.buttonGetNextRows.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonGetNextRows.Location = new System.Drawing.Point(348, 420);
            this.buttonGetNextRows.Size = new System.Drawing.Size(100, 28);
            this.buttonGetNextRows.Text = "Далее >";
            this.buttonGetNextRows.UseVisualStyleBackColor = true;
            this.buttonGetNextRows.Name = "buttonGetNextRows";
            this.buttonGetNextRows.TabIndex = 5;
            this.buttonGetNextRows.Click += new System.EventHandler(this.buttonGetNextRows_Click);
            // 
            // panelProcess
            // 
            this.panelProcess.Controls.Add(this.buttonCloseThis);
            this.panelProcess.Controls.Add(this.buttonExtraCell);
            this.panelProcess.Controls.Add(this.textBoxLog);
            this.panelProcess.Controls.Add(this.labelCurrentAction);
            this.panelProcess.Size = new System.Drawing.Size(460, 460);
            this.panelProcess.Visible = false;
            this.panelProcess.Name = "panelProcess";
            this.panelProcess.TabIndex = 4;
            // 
            // labelCurrentAction
            // 
            this.labelCurrentAction.AutoSize = true;
            this.labelCurrentAction.Location = new System.Drawing.Point(8, 8);
            this.labelCurrentAction.Text = "Журнал чтения таблицы";
            this.labelCurrentAction.Name = "labelCurrentAction";
            this.labelCurrentAction.TabIndex = 0;
            // 
            // textBoxLog
            // 
            this.textBoxLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textBoxLog.Multiline = true;
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Location = new System.Drawing.Point(8, 28);
            this.textBoxLog.Size = new System.Drawing.Size(440, 384);
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.TabIndex = 1;
            // 
            // buttonExtraCell
            // 
            this.buttonExtraCell.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.buttonExtraCell.Location = new System.Drawing.Point(8, 420);
            this.buttonExtraCell.Size = new System.Drawing.Size(220, 28);
            this.buttonExtraCell.Text = "Подготовить предустановленные значения";
            this.buttonExtraCell.UseVisualStyleBackColor = true;
            this.buttonExtraCell.Name = "buttonExtraCell";
            this.buttonExtraCell.TabIndex = 2;
            this.buttonExtraCell.Click += new System.EventHandler(this.buttonExtraCell_Click);
            // 
            // buttonCloseThis
            // 
            this.buttonCloseThis.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.buttonCloseThis.Location = new System.Drawing.Point(348, 420);
            this.buttonCloseThis.Size = new System.Drawing.Size(100, 28);
            this.buttonCloseThis.Text = "Закрыть";
            this.buttonCloseThis.UseVisualStyleBackColor = true;
            this.buttonCloseThis.Name = "buttonCloseThis";
            this.buttonCloseThis.TabIndex = 3;
            this.buttonCloseThis.Click += new System.EventHandler(this.buttonCloseThis_Click);
            // 
            // TableReaderWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.panelFirst);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelRows);
            this.Controls.Add(this.panelProcess);
            this.Controls.Add(this.panelParams);
            this.MinimumSize = new System.Drawing.Size(776, 499);
            this.Name = "TableReaderWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Чтение таблицы из Excel";
            this.Load += new System.EventHandler(this.TableReaderWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFirstColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRows)).EndInit();
            this.panelParams.ResumeLayout(false);
            this.panelParams.PerformLayout();
            this.panelFirst.ResumeLayout(false);
            this.panelFirst.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelRows.ResumeLayout(false);
            this.panelRows.PerformLayout();
            this.panelProcess.ResumeLayout(false);
            this.panelProcess.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
