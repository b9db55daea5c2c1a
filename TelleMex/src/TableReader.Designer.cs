using System;
using System.Drawing;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace TelleMex
{
    public partial class TableReader : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the form's controls; BeginInit/EndInit and Suspend/ResumeLayout must bracket
        /// them.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            textBoxHCount = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            textBoxLastY = new System.Windows.Forms.TextBox();
            buttonExcelGraphs = new System.Windows.Forms.Button();
            buttonStartExcel = new System.Windows.Forms.Button();
            textBoxLog = new System.Windows.Forms.TextBox();
            checkBoxDeleteHeaders = new System.Windows.Forms.CheckBox();
            label3 = new System.Windows.Forms.Label();
            textBoxExtraRow = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            textBoxLastRow = new System.Windows.Forms.TextBox();
            buttonDoRows = new System.Windows.Forms.Button();
            checkBoxDeleteRows = new System.Windows.Forms.CheckBox();
            numericUpDownFirstColumn = new System.Windows.Forms.NumericUpDown();
            label5 = new System.Windows.Forms.Label();
            buttonReadTable = new System.Windows.Forms.Button();
            textBoxRowStart = new System.Windows.Forms.TextBox();
            textBoxCollumnStart = new System.Windows.Forms.TextBox();
            textBoxRowEnd = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            textBoxColumnEnd = new System.Windows.Forms.TextBox();
            label7 = new System.Windows.Forms.Label();
            buttonGetHeaderFromExcel = new System.Windows.Forms.Button();
            buttonGetRowFromExcel = new System.Windows.Forms.Button();
            label8 = new System.Windows.Forms.Label();
            textBoxFirstHWithData = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            textBoxFirtsRow = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            textBoxAddRows4Mask = new System.Windows.Forms.TextBox();
            checkBoxBuildTrees = new System.Windows.Forms.CheckBox();
            checkBoxLoadRows = new System.Windows.Forms.CheckBox();
            checkBoxAutoAddOneRow = new System.Windows.Forms.CheckBox();
            toolTip1 = new System.Windows.Forms.ToolTip(components);
            ((System.ComponentModel.ISupportInitialize)numericUpDownFirstColumn).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 11);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(101, 13);
            label1.TabIndex = 0;
            label1.Text = "Высота заголовка";
            // 
            // textBoxHCount
            // 
            textBoxHCount.Location = new System.Drawing.Point(214, 11);
            textBoxHCount.Margin = new System.Windows.Forms.Padding(2);
            textBoxHCount.Name = "textBoxHCount";
            textBoxHCount.Size = new System.Drawing.Size(379, 20);
            textBoxHCount.TabIndex = 1;
            textBoxHCount.Text = "0";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(10, 33);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(101, 13);
            label2.TabIndex = 0;
            label2.Text = "Последняя ячейка";
            // 
            // textBoxLastY
            // 
            textBoxLastY.Location = new System.Drawing.Point(214, 33);
            textBoxLastY.Margin = new System.Windows.Forms.Padding(2);
            textBoxLastY.Name = "textBoxLastY";
            textBoxLastY.Size = new System.Drawing.Size(379, 20);
            textBoxLastY.TabIndex = 1;
            textBoxLastY.Text = "D";
            // 
            // buttonExcelGraphs
            // 
            buttonExcelGraphs.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            buttonExcelGraphs.Enabled = false;
            buttonExcelGraphs.Location = new System.Drawing.Point(603, 79);
            buttonExcelGraphs.Margin = new System.Windows.Forms.Padding(2);
            buttonExcelGraphs.Name = "buttonExcelGraphs";
            buttonExcelGraphs.Size = new System.Drawing.Size(137, 19);
            buttonExcelGraphs.TabIndex = 2;
            buttonExcelGraphs.Text = "Читать/писать графы";
            buttonExcelGraphs.UseVisualStyleBackColor = true;
            buttonExcelGraphs.Visible = false;
            buttonExcelGraphs.Click += new System.EventHandler(buttonExcelGraphs_Click);
            // 
            // buttonStartExcel
            // 
            buttonStartExcel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            buttonStartExcel.Location = new System.Drawing.Point(214, 80);
            buttonStartExcel.Margin = new System.Windows.Forms.Padding(2);
            buttonStartExcel.Name = "buttonStartExcel";
            buttonStartExcel.Size = new System.Drawing.Size(149, 19);
            buttonStartExcel.TabIndex = 2;
            buttonStartExcel.Text = "Запустить Excell";
            buttonStartExcel.UseVisualStyleBackColor = true;
            buttonStartExcel.Click += new System.EventHandler(button1_Click);
            // 
            // textBoxLog
            // 
            textBoxLog.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBoxLog.Location = new System.Drawing.Point(214, 214);
            textBoxLog.Margin = new System.Windows.Forms.Padding(2);
            textBoxLog.Multiline = true;
            textBoxLog.Name = "textBoxLog";
            textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textBoxLog.Size = new System.Drawing.Size(837, 285);
            textBoxLog.TabIndex = 3;
            // 
            // checkBoxDeleteHeaders
            // 
            checkBoxDeleteHeaders.AutoSize = true;
            checkBoxDeleteHeaders.Checked = true;
            checkBoxDeleteHeaders.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxDeleteHeaders.Enabled = false;
            checkBoxDeleteHeaders.Location = new System.Drawing.Point(214, 56);
            checkBoxDeleteHeaders.Margin = new System.Windows.Forms.Padding(2);
            checkBoxDeleteHeaders.Name = "checkBoxDeleteHeaders";
            checkBoxDeleteHeaders.Size = new System.Drawing.Size(185, 17);
            checkBoxDeleteHeaders.TabIndex = 4;
            checkBoxDeleteHeaders.Text = "Удалить существующие графы";
            checkBoxDeleteHeaders.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Enabled = false;
            label3.Location = new System.Drawing.Point(10, 102);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(171, 13);
            label3.TabIndex = 0;
            label3.Text = "Количество колонок (агрегатов)";
            // 
            // textBoxExtraRow
            // 
            textBoxExtraRow.Location = new System.Drawing.Point(214, 102);
            textBoxExtraRow.Margin = new System.Windows.Forms.Padding(2);
            textBoxExtraRow.Name = "textBoxExtraRow";
            textBoxExtraRow.Size = new System.Drawing.Size(379, 20);
            textBoxExtraRow.TabIndex = 1;
            textBoxExtraRow.Text = "0";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(10, 124);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(101, 13);
            label4.TabIndex = 0;
            label4.Text = "Последняя ячейка";
            // 
            // textBoxLastRow
            // 
            textBoxLastRow.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBoxLastRow.Location = new System.Drawing.Point(214, 124);
            textBoxLastRow.Margin = new System.Windows.Forms.Padding(2);
            textBoxLastRow.Name = "textBoxLastRow";
            textBoxLastRow.Size = new System.Drawing.Size(837, 20);
            textBoxLastRow.TabIndex = 1;
            textBoxLastRow.Text = "0";
            // 
            // buttonDoRows
            // 
            buttonDoRows.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            buttonDoRows.Enabled = false;
            buttonDoRows.Location = new System.Drawing.Point(603, 148);
            buttonDoRows.Margin = new System.Windows.Forms.Padding(2);
            buttonDoRows.Name = "buttonDoRows";
            buttonDoRows.Size = new System.Drawing.Size(137, 19);
            buttonDoRows.TabIndex = 2;
            buttonDoRows.Text = "Читать/писать строки";
            buttonDoRows.UseVisualStyleBackColor = true;
            buttonDoRows.Visible = false;
            buttonDoRows.Click += new System.EventHandler(buttonDoRows_Click);
            // 
            // checkBoxDeleteRows
            // 
            checkBoxDeleteRows.AutoSize = true;
            checkBoxDeleteRows.Checked = true;
            checkBoxDeleteRows.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxDeleteRows.Enabled = false;
            checkBoxDeleteRows.Location = new System.Drawing.Point(214, 147);
            checkBoxDeleteRows.Margin = new System.Windows.Forms.Padding(2);
            checkBoxDeleteRows.Name = "checkBoxDeleteRows";
            checkBoxDeleteRows.Size = new System.Drawing.Size(187, 17);
            checkBoxDeleteRows.TabIndex = 4;
            checkBoxDeleteRows.Text = "Удалить существующие строки";
            checkBoxDeleteRows.UseVisualStyleBackColor = true;
            // 
            // numericUpDownFirstColumn
            // 
            numericUpDownFirstColumn.Location = new System.Drawing.Point(214, 169);
            numericUpDownFirstColumn.Margin = new System.Windows.Forms.Padding(2);
            numericUpDownFirstColumn.Maximum = new decimal(new int[] { 65000, 0, 0, 0 });
            numericUpDownFirstColumn.Name = "numericUpDownFirstColumn";
            numericUpDownFirstColumn.Size = new System.Drawing.Size(90, 20);
            numericUpDownFirstColumn.TabIndex = 5;
            numericUpDownFirstColumn.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 171);
            label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(156, 13);
            label5.TabIndex = 0;
            label5.Text = "Первая колонка в документе";
            // 
            // buttonReadTable
            // 
            buttonReadTable.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            buttonReadTable.Location = new System.Drawing.Point(869, 503);
            buttonReadTable.Margin = new System.Windows.Forms.Padding(2);
            buttonReadTable.Name = "buttonReadTable";
            buttonReadTable.Size = new System.Drawing.Size(182, 28);
            buttonReadTable.TabIndex = 2;
            buttonReadTable.Text = "Загрузить таблицу целиком";
            buttonReadTable.UseVisualStyleBackColor = true;
            buttonReadTable.Click += new System.EventHandler(buttonReadTable_Click);
            // 
            // textBoxRowStart
            // 
            textBoxRowStart.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            textBoxRowStart.Enabled = false;
            textBoxRowStart.Location = new System.Drawing.Point(326, 508);
            textBoxRowStart.Name = "textBoxRowStart";
            textBoxRowStart.Size = new System.Drawing.Size(100, 20);
            textBoxRowStart.TabIndex = 6;
            textBoxRowStart.TabStop = false;
            // 
            // textBoxCollumnStart
            // 
            textBoxCollumnStart.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            textBoxCollumnStart.Enabled = false;
            textBoxCollumnStart.Location = new System.Drawing.Point(630, 508);
            textBoxCollumnStart.Name = "textBoxCollumnStart";
            textBoxCollumnStart.Size = new System.Drawing.Size(100, 20);
            textBoxCollumnStart.TabIndex = 6;
            textBoxCollumnStart.TabStop = false;
            // 
            // textBoxRowEnd
            // 
            textBoxRowEnd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            textBoxRowEnd.Enabled = false;
            textBoxRowEnd.Location = new System.Drawing.Point(432, 508);
            textBoxRowEnd.Name = "textBoxRowEnd";
            textBoxRowEnd.Size = new System.Drawing.Size(100, 20);
            textBoxRowEnd.TabIndex = 6;
            textBoxRowEnd.TabStop = false;
            // 
            // label6
            // 
            label6.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(242, 511);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(82, 13);
            label6.TabIndex = 7;
            label6.Text = "строки данных";
            // 
            // textBoxColumnEnd
            // 
            textBoxColumnEnd.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            textBoxColumnEnd.Enabled = false;
            textBoxColumnEnd.Location = new System.Drawing.Point(736, 508);
            textBoxColumnEnd.Name = "textBoxColumnEnd";
            textBoxColumnEnd.Size = new System.Drawing.Size(100, 20);
            textBoxColumnEnd.TabIndex = 6;
            textBoxColumnEnd.TabStop = false;
            // 
            // label7
            // 
            label7.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(538, 511);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(89, 13);
            label7.TabIndex = 7;
            label7.Text = "колонки данных";
            // 
            // buttonGetHeaderFromExcel
            // 
            buttonGetHeaderFromExcel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            buttonGetHeaderFromExcel.Location = new System.Drawing.Point(917, 56);
            buttonGetHeaderFromExcel.Name = "buttonGetHeaderFromExcel";
            buttonGetHeaderFromExcel.Size = new System.Drawing.Size(134, 19);
            buttonGetHeaderFromExcel.TabIndex = 8;
            buttonGetHeaderFromExcel.Text = "читать из Excel";
            buttonGetHeaderFromExcel.UseVisualStyleBackColor = true;
            buttonGetHeaderFromExcel.Click += new System.EventHandler(buttonGetHeaderFromExcel_Click);
            // 
            // buttonGetRowFromExcel
            // 
            buttonGetRowFromExcel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            buttonGetRowFromExcel.Enabled = false;
            buttonGetRowFromExcel.Location = new System.Drawing.Point(916, 148);
            buttonGetRowFromExcel.Name = "buttonGetRowFromExcel";
            buttonGetRowFromExcel.Size = new System.Drawing.Size(135, 19);
            buttonGetRowFromExcel.TabIndex = 8;
            buttonGetRowFromExcel.Text = "читать из Excel";
            buttonGetRowFromExcel.UseVisualStyleBackColor = true;
            buttonGetRowFromExcel.Click += new System.EventHandler(buttonGetRowFromExcel_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(600, 14);
            label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(148, 13);
            label8.TabIndex = 0;
            label8.Text = "Первая колонка с данными";
            // 
            // textBoxFirstHWithData
            // 
            textBoxFirstHWithData.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBoxFirstHWithData.Location = new System.Drawing.Point(775, 11);
            textBoxFirstHWithData.Margin = new System.Windows.Forms.Padding(2);
            textBoxFirstHWithData.Name = "textBoxFirstHWithData";
            textBoxFirstHWithData.Size = new System.Drawing.Size(276, 20);
            textBoxFirstHWithData.TabIndex = 1;
            textBoxFirstHWithData.Text = "1";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(600, 105);
            label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(83, 13);
            label9.TabIndex = 0;
            label9.Text = "Первая строка";
            // 
            // textBoxFirtsRow
            // 
            textBoxFirtsRow.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBoxFirtsRow.Location = new System.Drawing.Point(752, 102);
            textBoxFirtsRow.Margin = new System.Windows.Forms.Padding(2);
            textBoxFirtsRow.Name = "textBoxFirtsRow";
            textBoxFirtsRow.Size = new System.Drawing.Size(299, 20);
            textBoxFirtsRow.TabIndex = 1;
            textBoxFirtsRow.Text = "0";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(600, 36);
            label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(171, 13);
            label10.TabIndex = 0;
            label10.Text = "+ строк для чтения маски ввода";
            // 
            // textBoxAddRows4Mask
            // 
            textBoxAddRows4Mask.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            textBoxAddRows4Mask.Location = new System.Drawing.Point(775, 33);
            textBoxAddRows4Mask.Margin = new System.Windows.Forms.Padding(2);
            textBoxAddRows4Mask.Name = "textBoxAddRows4Mask";
            textBoxAddRows4Mask.Size = new System.Drawing.Size(276, 20);
            textBoxAddRows4Mask.TabIndex = 1;
            textBoxAddRows4Mask.Text = "1";
            toolTip1.SetToolTip(textBoxAddRows4Mask, "Данное поле ввода показывает с какой\r\nстроки в Excel начинать читать формат\r\nввода из каждой ячейки (графы) для\r\nопред" +
        "еления типа данных, наличия знаков\r\nпосле запятой и маску ввода.");
            // 
            // checkBoxBuildTrees
            // 
            checkBoxBuildTrees.AutoSize = true;
            checkBoxBuildTrees.Checked = true;
            checkBoxBuildTrees.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxBuildTrees.Enabled = false;
            checkBoxBuildTrees.Location = new System.Drawing.Point(214, 193);
            checkBoxBuildTrees.Margin = new System.Windows.Forms.Padding(2);
            checkBoxBuildTrees.Name = "checkBoxBuildTrees";
            checkBoxBuildTrees.Size = new System.Drawing.Size(188, 17);
            checkBoxBuildTrees.TabIndex = 4;
            checkBoxBuildTrees.Text = "Построить дерево граф и строк";
            checkBoxBuildTrees.UseVisualStyleBackColor = true;
            // 
            // checkBoxLoadRows
            // 
            checkBoxLoadRows.AutoSize = true;
            checkBoxLoadRows.Checked = true;
            checkBoxLoadRows.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxLoadRows.Location = new System.Drawing.Point(13, 82);
            checkBoxLoadRows.Name = "checkBoxLoadRows";
            checkBoxLoadRows.Size = new System.Drawing.Size(104, 17);
            checkBoxLoadRows.TabIndex = 9;
            checkBoxLoadRows.Text = "Грузить строки";
            checkBoxLoadRows.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoAddOneRow
            // 
            checkBoxAutoAddOneRow.AutoSize = true;
            checkBoxAutoAddOneRow.Checked = true;
            checkBoxAutoAddOneRow.CheckState = System.Windows.Forms.CheckState.Checked;
            checkBoxAutoAddOneRow.Location = new System.Drawing.Point(12, 214);
            checkBoxAutoAddOneRow.Name = "checkBoxAutoAddOneRow";
            checkBoxAutoAddOneRow.Size = new System.Drawing.Size(148, 17);
            checkBoxAutoAddOneRow.TabIndex = 9;
            checkBoxAutoAddOneRow.Text = "Автодобавление строки";
            toolTip1.SetToolTip(checkBoxAutoAddOneRow, "Добавляет одну строку для тех таблиц\r\nгде нет заголовков строк.");
            checkBoxAutoAddOneRow.UseVisualStyleBackColor = true;
            checkBoxAutoAddOneRow.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
            // 
            // TableReader
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1059, 541);
            Controls.Add(checkBoxAutoAddOneRow);
            Controls.Add(checkBoxLoadRows);
            Controls.Add(buttonGetRowFromExcel);
            Controls.Add(buttonGetHeaderFromExcel);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(textBoxColumnEnd);
            Controls.Add(textBoxCollumnStart);
            Controls.Add(textBoxRowEnd);
            Controls.Add(textBoxRowStart);
            Controls.Add(numericUpDownFirstColumn);
            Controls.Add(checkBoxBuildTrees);
            Controls.Add(checkBoxDeleteRows);
            Controls.Add(checkBoxDeleteHeaders);
            Controls.Add(textBoxLog);
            Controls.Add(buttonStartExcel);
            Controls.Add(buttonReadTable);
            Controls.Add(buttonDoRows);
            Controls.Add(buttonExcelGraphs);
            Controls.Add(textBoxLastRow);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(textBoxLastY);
            Controls.Add(textBoxExtraRow);
            Controls.Add(label2);
            Controls.Add(label3);
            Controls.Add(textBoxFirtsRow);
            Controls.Add(textBoxAddRows4Mask);
            Controls.Add(textBoxFirstHWithData);
            Controls.Add(label9);
            Controls.Add(label10);
            Controls.Add(textBoxHCount);
            Controls.Add(label8);
            Controls.Add(label1);
            Margin = new System.Windows.Forms.Padding(2);
            MinimumSize = new System.Drawing.Size(835, 376);
            Name = "TableReader";
            Text = "TableReader";
            ((System.ComponentModel.ISupportInitialize)numericUpDownFirstColumn).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
