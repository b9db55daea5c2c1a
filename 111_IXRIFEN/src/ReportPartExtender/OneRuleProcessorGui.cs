using IXRIFEN.Report.Helper;
using IXRIFEN.Report.Helper.RulesProcessor;
using System.Windows.Forms;

namespace IXRIFEN.ReportPartExtender
{
    /// <summary>
    /// Binds one validation rule to a single grid cell and mirrors the rule's value, colour and
    /// lock state onto that cell through the base class events.
    /// </summary>
    public class OneRuleProcessorGui : OneRuleProcessor
    {

        public DataGridViewCell EffectiveCell = null;

        public OneRuleProcessorGui(DataReaderTableHelper dataReaderTableHelper,  BELLERIA.JSON.JsonableElement jSONRoot, BELLERIA.JSON.JsonableProperty jSONDestinationProperty, BELLERIA.JSON.JsonableElement rule, DataGridViewCell effectiveCell)
        {
            EffectiveCell = effectiveCell;
            // Handlers are attached before init so that any change raised while the rule first
            // evaluates already reaches the cell.
            OnLockCellChanged += NewOneRuleProcessor_OnLockCellChanged;
            OnNormColorChanged += NewOneRuleProcessor_OnNormColorChanged;
            OnValueChanged += NewOneRuleProcessor_OnValueChanged;
            this.DataReaderTableHelper = dataReaderTableHelper;
            init(dataReaderTableHelper, jSONRoot, jSONDestinationProperty, rule);
        }

        void NewOneRuleProcessor_OnValueChanged(object sender, System.EventArgs e)
        {
            // Copies the rule's destination value into the cell, so the cell shows what the rule
            // holds rather than what was typed.
            EffectiveCell.Value = this.JSONDestinationProperty.Value;
        }

        void NewOneRuleProcessor_OnNormColorChanged(object sender, System.EventArgs e)
        {
            // Every colour except right and calculate, norm included, paints the cell red.
            switch (NormColor)
            {
                case ORColor.norm:
                case ORColor.tooless:
                case ORColor.toomuch:
                case ORColor.wrong:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.Red;
                    break;
                case ORColor.right:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.LightGreen;
                    break;
                case ORColor.calculate:
                    EffectiveCell.Style.BackColor = System.Drawing.Color.LightGray;
                    // A calculated cell is made read-only here, independent of LockCell.
                    EffectiveCell.ReadOnly = true;
                    break;
            }

        }

        void NewOneRuleProcessor_OnLockCellChanged(object sender, System.EventArgs e)
        {
            // This can also clear the read-only flag that a calculate colour set.
            EffectiveCell.ReadOnly = LockCell;
        }

    }
}
