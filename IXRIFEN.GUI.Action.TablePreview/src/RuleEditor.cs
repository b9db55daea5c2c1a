using System;
using System.Data;
using System.Windows.Forms;

using BELLERIA.JSON;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.BLL.Objects.BRARELOR;
using BELLERIA.BLL.Objects.PRIVONEX;
using BELLERIA.GUI.Win;

using IXRIFEN.BLL.GridHelpers;
using IXRIFEN.Excel;

namespace IXRIFEN.GUI.Action.TablePreview
{
    public partial class RuleEditor : UserControl
    {

        /// <summary>
        /// Определение структуры табличной формы (файл оперативного отчета)
        /// </summary>
        public JsonableElement TableStruct = null;

        /// <summary>
        /// Определение структуры строки (файл оперативного отчета)
        /// </summary>
        public JsonableElement Row_struct = null;

        /// <summary>
        /// Определение структуры графы
        /// </summary>
        public JsonableElement Header_struct = null;

        /// <summary>
        /// Корневой элемент правил - содержит подправила  {IXRIFEN.JSON.Rules.ROOT_TAG, IXRIFEN.JSON.Rules.AND_TAG, IXRIFEN.JSON.Rules.OR_TAG, IXRIFEN.JSON.Rules.STANDARD_TAG, IXRIFEN.JSON.Rules.CURRENT_TAG}
        /// </summary>
        public JsonableElement Rules_root = null;

        /// <summary>
        /// Открываемое правило
        /// </summary>
        public JsonableElement Rule = null;


        /// <summary>
        /// Запись LORRANIA_REPORT_TABLE из PRIVONEX.
        /// </summary>
        private LORRANIA_REPORT_TABLE Table = null;



        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public RuleEditor()
        {
            // Only builds the controls. The table, structure and rule fields stay null until set
            // from outside.
            InitializeComponent();
        }

        /// <summary>
        /// Обработчик события нажатия на кнопку открытия меню операций правила
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOperation_Click(object sender, EventArgs e)
        {
            // The offset 0,0 is relative to the button, so the operations menu opens over the
            // button's top-left corner.
            contextMenuStripAction.Show(buttonOperation, 0, 0);
        }

    }


}
