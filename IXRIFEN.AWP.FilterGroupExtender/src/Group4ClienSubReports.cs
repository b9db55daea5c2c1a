using BELLERIA;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win.Journal.ExtenderBase;
using BELLERIA.BLL;


namespace IXRIFEN.AWP.FilterGroupExtender
{
    /// <summary>
    /// Narrows the journal to delegated records whose approver is linked to the current account,
    /// reusing the base class's group bookkeeping.
    /// </summary>
    public class Group4ClienSubReports : BLLFilterGroupExtender
    {
        public override IFDFilter CheckFilter()
        {
            //нет менеджера невалидное состояние фильтра
            if (manager_ == null)
            {
                return filter_;
            }

            if (filter_ == null)
            {
                filter_ = new FDFilter(FDFilterGroup_operand.AND);
            }

            // проверка наличия группы в исходном фильтре
            workFilterGroup_ = filter_.GetGroup(groupID_, FDFilterGroup_operand.AND, false);

            // условия включения группы не выполнены
            if (workFilterGroup_ != null)
            {
                return filter_;
            }

            // получить группу
            workFilterGroup_ = filter_.GetGroup(groupID_, FDFilterGroup_operand.AND, true);

            // The approver must appear in QUAVEVIA_Accounts with AccountRef equal to the current
            // account ID.
            workFilterGroup_.AddFilter("DelegateApproverDRAROLIO_ID", FDFilter_operand.in_block, null)
                .AddFilterValuesList("QUAVEVIA_Accounts", "DocumentID", "AccountRef", FDFilter_operand.equal, manager_.CurrentAccountRowInfo.ID);
            // Keeps only records flagged as delegated and, next line, drops calculated ones; all
            // conditions are ANDed within the group.
            workFilterGroup_.AddFilter("IsDelegated_ID", FDFilter_operand.equal, -1);            
            workFilterGroup_.AddFilter("IsCalculated_ID", FDFilter_operand.not_equal, -1);

            return filter_;
        }
    }
}
