/*
 * Binds one rule's evaluation to a DataGridView cell: the subclass of OneRuleProcessor subscribes
 * to its value, norm-colour and lock events and copies each change onto the cell's value,
 * background colour or read-only flag.
 */
using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.RulesProcessor;
using System.Windows.Forms;

namespace IXRIFEN.ReportPartExtender
{
    public class OneRuleProcessorGui : OneRuleProcessor
    {

        public DataGridViewCell EffectiveCell = null;

        /// <summary>
        /// The cell is stored and the handlers attached before init runs, so any event raised
        /// during init already finds a cell; a null cell would make each handler throw.
        /// </summary>
        public OneRuleProcessorGui(DataReaderTableHelper dataReaderTableHelper,  BELLERIA.JSON.JsonableElement jSONRoot, BELLERIA.JSON.JsonableProperty jSONDestinationProperty, BELLERIA.JSON.JsonableElement rule, DataGridViewCell effectiveCell)
        {
            EffectiveCell = effectiveCell;
            OnLockCellChanged += NewOneRuleProcessor_OnLockCellChanged;
            OnNormColorChanged += NewOneRuleProcessor_OnNormColorChanged;
            OnValueChanged += NewOneRuleProcessor_OnValueChanged;
            this.DataReaderTableHelper = dataReaderTableHelper;
            init(dataReaderTableHelper, jSONRoot, jSONDestinationProperty, rule);
        }

        void NewOneRuleProcessor_OnValueChanged(object sender, System.EventArgs e)
        {
            EffectiveCell.Value = this.JSONDestinationProperty.Value;
        }

        void NewOneRuleProcessor_OnNormColorChanged(object sender, System.EventArgs e)
        {
            // Values outside the norm paint the cell red, a value within it green, a formula cell grey.
            switch (NormColor)
            {
                // A NormColor not listed here leaves the back colour unchanged.
                case ORColor.extra_high_value:
                case ORColor.low_value:
                case ORColor.high_value:
                case ORColor.extra_low_value:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.Red;
                    break;
                case ORColor.norm:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case ORColor.formula_collor:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.LightGray;
                    // A formula cell is made read-only here, independent of LockCell.
                    EffectiveCell.ReadOnly = true;
                    break;
            }

        }

        void NewOneRuleProcessor_OnLockCellChanged(object sender, System.EventArgs e)
        {
            // This can undo the read-only flag set for a formula colour, so whichever of the two
            // events fires last decides the flag.
            EffectiveCell.ReadOnly = LockCell;
        }

    }
}
