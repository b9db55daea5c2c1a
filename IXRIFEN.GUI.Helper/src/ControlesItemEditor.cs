/*
 * Builds an edit form in code and moves one RALDEVIK_CONTROLS item in and out of it. InitCIE
 * copies the item into the fields. Save copies the fields back, calls the item's Save and raises
 * OnSave. Close only raises OnClose and leaves the item untouched, so the owner decides what to
 * hide or remove. The cell button asks ReportCellChooser for a cell and inserts a reference to it.
 */
using System;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.BRARELOR;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Editor of one control of a rule document: name, left formula, comparison, right formula and
    /// activity. "Ячейка" appends the report cell picked by ReportCellChooser, as {piece;table;row;header},
    /// to the formula box that had the focus last. Save writes the values into ControlItem.
    /// </summary>
    public class ControlesItemEditor : UserControl
    {
        public event EventHandler OnClose = null;
        public event EventHandler OnSave = null;
        public event EventHandler ActivateMe = null;
        public event EventHandler ActivateReport = null;

        public IMEITableInfo TableInformer = null;
        public IMEITableCellSelected TableCellSelectedInformer = null;
        public IMEITableSelectable TableSelectable = null;
        public IRaldeVikCellChooser ReportCellChooser = null;

        public RALDEVIK_CONTROLS ControlItem { get; private set; }
        private IDocumentManager manager_ = null;

        private TextBox textBoxName = new TextBox { Dock = DockStyle.Top };
        private TextBox textBoxLeft = new TextBox { Dock = DockStyle.Top };
        private ComboBox comboBoxOp = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox textBoxRight = new TextBox { Dock = DockStyle.Top };
        private CheckBox checkBoxActive = new CheckBox { Dock = DockStyle.Top, Text = "Активен" };
        private TextBox lastFormula_ = null;

        public ControlesItemEditor()
        {
            // The combo lists enum names, so InitCIE selects an entry by ToString and Save parses
            // the name back.
            comboBoxOp.Items.AddRange(Enum.GetNames(typeof(enumComparison_Operator)));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            buttons.Controls.Add(NewButton("Сохранить", buttonSave_Click));
            buttons.Controls.Add(NewButton("Закрыть", (s, e) => { if (OnClose != null) OnClose(this, EventArgs.Empty); }));
            buttons.Controls.Add(NewButton("Ячейка", buttonCell_Click));
            Control[] rows = { new Label { Text = "Наименование", Dock = DockStyle.Top }, textBoxName,
                new Label { Text = "Левая часть", Dock = DockStyle.Top }, textBoxLeft, comboBoxOp,
                new Label { Text = "Правая часть", Dock = DockStyle.Top }, textBoxRight, checkBoxActive, buttons };
            // With Dock Top, the last-added control sits topmost. Adding in reverse therefore
            // shows rows[0] at the top and the button strip at the bottom.
            for (int i = rows.Length - 1; i >= 0; i--)
                Controls.Add(rows[i]);
            // Tracked on Enter because clicking the cell button moves focus to that button. The
            // formula box entered last is the insertion target.
            textBoxLeft.Enter += (s, e) => lastFormula_ = textBoxLeft;
            textBoxRight.Enter += (s, e) => lastFormula_ = textBoxRight;
            Enter += (s, e) => { if (ActivateMe != null) ActivateMe(this, EventArgs.Empty); };
        }

        private static Button NewButton(string text, EventHandler click)
        {
            Button b = new Button { Text = text, AutoSize = true };
            b.Click += click;
            return b;
        }

        public void InitCIE(IDocumentManager manager, RALDEVIK_CONTROLS item)
        {
            manager_ = manager;
            ControlItem = item;
            textBoxName.Text = item.Name;
            textBoxLeft.Text = item.LeftRuleCode;
            comboBoxOp.SelectedItem = item.ComparsionOp.ToString();
            textBoxRight.Text = item.RuleCode;
            checkBoxActive.Checked = item.IsActive == enumBoolean.Yes;
            // Makes the left formula the target until the user enters one of the formula boxes.
            lastFormula_ = textBoxLeft;
        }

        private void buttonCell_Click(object sender, EventArgs e)
        {
            // Raised before the chooser is asked, so the owner can bring the report forward first.
            if (ActivateReport != null) ActivateReport(this, EventArgs.Empty);
            IMEISelectedCell cell = ReportCellChooser == null ? null : ReportCellChooser.GetReportCell();
            if (cell != null && lastFormula_ != null)
                lastFormula_.Text += "{" + cell.PieceCode + ";" + cell.TableCode + ";" + cell.RowCode + ";" + cell.HeaderCode + "}";
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (ControlItem == null) return;
            ControlItem.Name = textBoxName.Text;
            ControlItem.LeftRuleCode = textBoxLeft.Text;
            // With no operator selected, the item keeps its previous operator.
            if (comboBoxOp.SelectedItem != null)
                ControlItem.ComparsionOp = (enumComparison_Operator)Enum.Parse(typeof(enumComparison_Operator), (string)comboBoxOp.SelectedItem);
            ControlItem.RuleCode = textBoxRight.Text;
            ControlItem.IsActive = checkBoxActive.Checked ? enumBoolean.Yes : enumBoolean.No;
            ControlItem.Save();
            // Raised after Save, so handlers see the stored values. ControlesList refreshes its
            // grid rows here.
            if (OnSave != null) OnSave(this, EventArgs.Empty);
        }
    }
}
