using System;
using System.Windows.Forms;

using BELLERIA.BLL;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.BLL.Document;

namespace IXRIFEN.GUI.Helper
{
    /// <summary>
    /// Dialog form from report edit.
    /// Allows set different data for report cell: default data for : 
    /// MCU, therapy type of cell, preset cell data.
    /// </summary>
    public partial class FormGetDefaultCellValue : Form
    {
        /// <summary>
        /// Manager from Cell reference table.
        /// </summary>
        public IDocumentManager Manager = null;

        /// <summary>
        /// Current cell reference in report.
        /// </summary>
        private JCellTagEx ActiveCell = null;

        //
        // Common flags, used to correct closing of the form.
        //
        
        /// <summary>
        /// Flag - ExtraCell was created and set to close form.
        /// </summary>
        private bool ExtraCellCreated = false;

        /// <summary>
        /// Print default value in label in Format form.
        /// </summary>
        public string SetTextData = string.Empty;

        /// <summary>
        /// Flag - lock current cell for edit. Because default data setted.
        /// </summary>
        public bool LockCell = false;

        //
        // Constructor
        //

        /// <summary>
        /// Конструктор формы.
        /// </summary>
        public FormGetDefaultCellValue()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                this.Icon = IXRIFEN.Resources.IXRIFEN.ICONS.Resource.MRSTTPExtraCell;
                this.Text = IXRIFEN.Resources.IXRIFEN.Strings.Resource.FormGetDefaultCellValue_CAPTION;
            }
        }//GetDefaultCellValue

        //
        // Public methods
        //

        /// <summary>
        /// Set tag with: Row (cell), Header (column), Manager.
        /// </summary>
        /// <param name="tag"></param>
        public void Init(JCellTagEx tag)
        {
            //Set active cell
            ActiveCell = tag;

            //Get cell reference table manager.
            Manager = ((Row)tag.CellReferences.Header).Manager;

            //
            // Init combobox: medical org data.
            //
            System.Data.DataTable DT = Manager.EnumeratorToDataTable("IXRIFEN_PRESET_DRAROLIO_DATA", true).Copy();
            // The table is a copy, so sorting and binding here do not touch the table the manager
            // returned. Items are ordered by their enum value, not by name.
            System.Data.DataView DV = new System.Data.DataView(DT);
            DV.Sort = "Value";
            comboBoxDRAROLIOData.DataSource = DV;
            // Only Name is shown. The selection code reads the Value column and unboxes it to int,
            // so that column must hold Int32 values.
            comboBoxDRAROLIOData.DisplayMember = "Name";

            //
            // Init combobox: therapy data
            //
            System.Data.DataTable TDT = Manager.EnumeratorToDataTable("IXRIFEN_THDATA_TYPE", true).Copy();
            System.Data.DataView TDV = new System.Data.DataView(TDT);
            TDV.Sort = "Value";
            comboBoxTherapyData.DataSource = TDV;
            comboBoxTherapyData.DisplayMember = "Name";

            //
            // Init form field: cell edit data
            //
            InitValues();

            //
            // DialogResult for change result
            //
            this.DialogResult = DialogResult.Cancel;

        }//Init


        /// <summary>
        /// Инициализация значений.
        /// </summary>
        private void InitValues()
        {
            //
            // Flag - select preset specified.
            // REST: 
            // Liked default selected radioButton.
            //
            bool PresetDataDefinded = false;

            //
            // Если существует образец переменной, то выбираем его.
            //
            if (ActiveCell.CellReferences.ExtraCell != null && ActiveCell.CellReferences.ExtraCell.PresetDRAROLIOData != enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED)
            {
                // A stored medical-org preset wins the radio choice over a column therapy value
                // and over fixed text.
                SelectComboboxValue(comboBoxDRAROLIOData, (int)ActiveCell.CellReferences.ExtraCell.PresetDRAROLIOData);
                radioButtonDRAROLIO.Checked = true;
                PresetDataDefinded = true;
            }

            //
            // Если тип ячейки терапевтический, то разрешаем выбирать переменные из списка доступных вариантов.
            //
            if (ActiveCell.CellReferences.Row.RowType != 0)
            {
                //
                // Если терапевтическая переменная определена в заголовке, то выбираем ее.
                //
                if (ActiveCell.CellReferences.Header.THData != enumIXRIFEN_THDATA_TYPE.THDATA_TYPE_UNDEFINED)
                {
                    SelectComboboxValue(comboBoxTherapyData, (int)ActiveCell.CellReferences.Header.THData);

                    // If a medical-org preset already took the choice, it keeps its radio button;
                    // the therapy value is still shown in its combobox.
                    if (!PresetDataDefinded)
                    {
                        radioButtonTherapy.Checked = true;
                        PresetDataDefinded = true;
                    }
                }
            }
            else
            {
                // With RowType 0 no therapy value can be chosen, so the Set button can only store
                // a medical-org value or fixed text.
                radioButtonTherapy.Enabled = false;
                comboBoxTherapyData.Enabled = false;
            }

            //
            // Если преустановленное значение определено, то выбираем его.
            //
            if (ActiveCell.CellReferences.ExtraCell != null && !string.IsNullOrWhiteSpace(ActiveCell.CellReferences.ExtraCell.PresetValue))
            {
                textBoxPreDefData.Text = ActiveCell.CellReferences.ExtraCell.PresetValue;
                
                if (!PresetDataDefinded)
                {
                    // Fixed text is loaded even when another option is selected. With no stored
                    // preset at all, the designer default keeps the medical-org option checked.
                    radioButtonStringPreset.Checked = true;
                }
            }
        }//InitValues

        /// <summary>
        /// Выбрать значение в комбобоксе.
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="presetData"></param>
        private void SelectComboboxValue(ComboBox comboBox, int presetData)
        {
            // Init must have bound a DataView first. Unboxing with (int) throws unless the Value
            // column holds Int32.
            foreach (System.Data.DataRowView r in (System.Data.DataView)comboBox.DataSource)
            {
                if ((int)r["Value"] == presetData)
                {
                    comboBox.SelectedItem = r;
                    // The first matching row wins. With no match the current selection stays as it
                    // was.
                    break;
                }
            }
        }//SelectComboboxValue

        //
        // Event handlers
        //

        /// <summary>
        /// Продолжить и установить новые значения в текущую ячейку и на весь столбец/
        /// Установленый значения указывает на то, что для этой ячейки всегда будет одинаковый тип данных.
        /// Флаг LockCell  жестко запрещает изменрять значение.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetNewValues_Click(object sender, EventArgs e)
        {
            // Medical-org and fixed-text choices are stored in the extra cell; a therapy choice
            // goes to the column header. After either kind is stored the other is cleared, so at
            // most one source is kept. Any other state, such as blank text or nothing picked,
            // leaves the form open with DialogResult unchanged.
            if ((radioButtonStringPreset.Checked && !string.IsNullOrWhiteSpace(textBoxPreDefData.Text)) || (radioButtonDRAROLIO.Checked && !string.IsNullOrWhiteSpace(comboBoxDRAROLIOData.Text)))
            {
                //
                // Флаг - был создан специализированная ячейка.
                //
                this.ExtraCellCreated = true;

                //
                // Создать специализированную ячейку в случае, если данные ей не существует.
                //
                if (ActiveCell.CellReferences.ExtraCell == null)
                    ActiveCell.CellReferences.ExtraCell = ActiveCell.CellReferences.Table.IXRIFEN_RPORT_EXTRA_CELLSCollection.NewRow();

                // Links are reassigned every time, so a reused extra cell is tied to this row and
                // column.
                ActiveCell.CellReferences.ExtraCell.RowRef = ActiveCell.CellReferences.Row;
                ActiveCell.CellReferences.ExtraCell.HeaderRef = ActiveCell.CellReferences.Header;

                //
                // Записать установленное значение.
                //
                if (radioButtonStringPreset.Checked)
                {
                    // Fixed text and a medical-org value are exclusive: storing one resets the
                    // other.
                    SetTextData = textBoxPreDefData.Text;
                    ActiveCell.CellReferences.ExtraCell.PresetValue = textBoxPreDefData.Text;
                    ActiveCell.CellReferences.ExtraCell.PresetDRAROLIOData = enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED;
                }
                else
                {
                    ActiveCell.CellReferences.ExtraCell.PresetValue = string.Empty;
                    ActiveCell.CellReferences.ExtraCell.PresetDRAROLIOData = (enumIXRIFEN_PRESET_DRAROLIO_DATA)GetComboboxEnumValue(comboBoxDRAROLIOData);
                    SetTextData = comboBoxDRAROLIOData.Text;
                }

                //
                // Сохраняем терапевтическое значение
                //
                ActiveCell.CellReferences.ExtraCell.Save();

                //
                // Очищаем тип данных терапевтического участка.
                //
                ClearTHData(ActiveCell.CellReferences.Header);

                this.LockCell = false;

                //
                // Устанавливаем флаг - изменения были успешно произведены.
                //
                this.DialogResult = DialogResult.OK;

                this.Close();
            }
            else if (radioButtonTherapy.Checked && (GetComboboxEnumValue(comboBoxTherapyData) != (int)enumIXRIFEN_THDATA_TYPE.THDATA_TYPE_UNDEFINED))
            {
                // Stored on the header, so the therapy value applies to the whole column rather
                // than to this cell.
                ActiveCell.CellReferences.Header.THData = (enumIXRIFEN_THDATA_TYPE)GetComboboxEnumValue(comboBoxTherapyData);

                //
                // Сохраняем терапевтическое значение
                //
                ActiveCell.CellReferences.Header.Save();

                //
                // Очищаем тип данных предустановленного значения.
                //
                ClearExtraCell(ActiveCell.CellReferences.ExtraCell);

                SetTextData = comboBoxTherapyData.Text;
                this.LockCell = false;

                //
                // Устанавливаем флаг - изменения были успешно произведены.
                //
                this.DialogResult = DialogResult.OK;

                this.Close();
            }

            // 
            // In another cases closing of form is prohibited.
            //

        }//buttonSetNewValues_Click

        /// <summary>
        /// Очистить тип данных столбца.
        /// </summary>
        /// <param name="header"></param>
        private void ClearTHData(LORRANIA_REPORT_TABLE_HEADER header)
        {
            //
            // Флаг совершения действия. В конце операции экземпляр ассоциируются с документом, если одно из полей было очищенно.
            //
            bool ClearAnyData = false;

            //
            // Очищаем тип данных ячейки.
            //
            if (header.THData != enumIXRIFEN_THDATA_TYPE.THDATA_TYPE_UNDEFINED)
                ClearAnyData = true;

            //
            // Если какие-нибудь данные былы очищены, то включаем экземпляр в документ
            //
            if (ClearAnyData)
            {
                // Saving only when a value was set avoids writing an unchanged header.
                header.FIELD_THData.Value = (int)enumIXRIFEN_THDATA_TYPE.THDATA_TYPE_UNDEFINED;
                header.Save();
            }
        }//ClearTHData

        /// <summary>
        /// Очистить предустановленные значения.
        /// </summary>
        /// <param name="extraCell"></param>
        private void ClearExtraCell(IXRIFEN_RPORT_EXTRA_CELLS extraCell)
        {
            //
            // Если ячейка не создана, то данные для него не устанавливались, очищать нечего.
            //
            if (extraCell == null)
                return;

            //
            // Флаг совершения действия. В конце операции экземпляр ассоциируются с документом, если одно из полей было очищенно.
            //
            bool ClearAnyData = false;

            //
            // Очищаем тип данных МЕО.
            //
            if (extraCell.PresetDRAROLIOData != enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED)
                ClearAnyData = true;

            //
            // Очищаем текст.
            //
            if (!string.IsNullOrWhiteSpace(extraCell.PresetValue))
                ClearAnyData = true;

            //
            // Если какие-нибудь данные былы очищены, то включаем экземпляр в документ
            //
            if (ClearAnyData)
            {
                // Both preset fields are cleared together and saved once. An extra cell that held
                // nothing is not saved.
                extraCell.PresetDRAROLIOData = enumIXRIFEN_PRESET_DRAROLIO_DATA.PRESET_DRAROLIO_DATA_UNDEFINED;
                extraCell.PresetValue = string.Empty;
                extraCell.Save();
            }
        }//ClearExtraCell

        /// <summary>
        /// Получить значени перечисления в комбобоксе.
        /// </summary>
        /// <returns></returns>
        private int GetComboboxEnumValue(ComboBox comboBox)
        {
            // SelectedItem is null when the list is empty or nothing is picked.
            if (comboBox.SelectedItem != null)
                return (int)((System.Data.DataRowView)comboBox.SelectedItem)["Value"];

            // Falls back to the therapy-type undefined value. The therapy branch compares against
            // it to reject an empty choice.
            return (int)enumIXRIFEN_THDATA_TYPE.THDATA_TYPE_UNDEFINED;
        }//GetComboboxEnumValue

        /// <summary>
        /// Очистить данные ячейки.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            //
            // Очищаем тип данных терапевтического участка.
            //
            ClearTHData(ActiveCell.CellReferences.Header);

            // 
            // Очищаем предустановленные значения.
            //
            ClearExtraCell(ActiveCell.CellReferences.ExtraCell);

            this.LockCell = false;

            // For TEXT columns the text becomes "0". For other types SetTextData keeps its current
            // value.
            if (ActiveCell.CellReferences.Header.DataType == enumIXRIFEN_RDATATYPE.String)
                SetTextData = "0";

            //
            // Устанавливаем флаг - изменения были успешно произведены.
            //
            this.DialogResult = DialogResult.OK;

            // Clear always closes with OK, even when nothing was stored and no save happened.
            this.Close();
        }//buttonClear_Click 
    }//class FormGetDefaultCellValue


}//ns
