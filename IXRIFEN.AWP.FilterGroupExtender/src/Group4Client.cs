/*
 * Adds an AND group to a journal's mandatory filter that keeps only records whose QUAVEVIA_Ref_ID
 * is linked through QUAVEVIA_Accounts to the current account, and drops records whose
 * IsCalculated_ID is -1. Init stores the manager, parent filter, initiator and group ID, and
 * subscribes to the refresh event when the initiator is an IJournal. Before each refresh, the
 * handler reads the journal's MandatoryFilter, runs it through CheckFilter and writes the result
 * back.
 */
using System;
using BELLERIA;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;
using BELLERIA.GUI.Win;



namespace IXRIFEN.AWP.FilterGroupExtender
{
    public class Group4Client : IFilterGroupExtender
    {
        protected IFDFilter filter_ = null;
        protected IFDFilterGroup workFilterGroup_ = null;
        /// <summary>
        /// The random GUID is only a default, because Init replaces it with the caller's groupID.
        /// </summary>
        protected string groupID_ = Guid.NewGuid().ToString();
        protected IDocumentManager manager_ = null;
        protected Object initiator_ = null; // IJournal
        protected string xmlConfig_ = string.Empty;

        public IFDFilter CheckFilter()
        {
            //нет менеджера невалидное состояние фильтра
            if (manager_ == null)
            {
                // Without a manager the current account ID is unknown, so the filter is returned
                // unchanged, possibly null.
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
                // If a group with groupID_ already exists, it is kept as is, so repeated refreshes
                // never stack duplicate conditions.
                return filter_;
            }

            // получить группу
            workFilterGroup_ = filter_.GetGroup(groupID_, FDFilterGroup_operand.AND, true);

            // A record passes only if its QUAVEVIA_Ref_ID links to a QUAVEVIA_Accounts row
            // whose AccountRef is the current account.
            workFilterGroup_.AddFilter("QUAVEVIA_Ref_ID", FDFilter_operand.in_block, null)
                .AddFilterValuesList("QUAVEVIA_Accounts", "DocumentID", "AccountRef", FDFilter_operand.equal, manager_.CurrentAccountRowInfo.ID);         
            workFilterGroup_.AddFilter("IsCalculated_ID", FDFilter_operand.not_equal, -1);

            return filter_;
        }

        public IFDFilter Filter
        {
            get
            {
                return filter_;
            }
        }

        public IFDFilterGroup FilterGroup
        {
            get
            {
                return workFilterGroup_;
            }
        }

        public string GroupID { get => groupID_; set => groupID_ = value; }

        public IDocumentManager Manager
        {
            get
            {
                return manager_;
            }
        }

        public void Init(IDocumentManager manager, IFDFilter parentFilter, Object initiator, string Config, string groupID)
        {
            manager_ = manager;
            filter_ = parentFilter;

            initiator_ = initiator;
            xmlConfig_ = Config;
            groupID_ = groupID;

            // Обработка событий
            if (initiator is IJournal)
            {
                ((IJournal)initiator).OnBeforeRefreshJournal += new EventHandler(Group4Client_OnBeforeRefreshJournal);
            }
        }

        /// <summary>
        /// The handler reads MandatoryFilter first so that CheckFilter looks for its group in the
        /// journal's current filter rather than in the one captured at Init.
        /// </summary>
        void Group4Client_OnBeforeRefreshJournal(object sender, EventArgs e)
        {
            // получить начальное состояние фильтра
            filter_ = ((IJournal)initiator_).MandatoryFilter;
            // переключить состояние группы в фильтре
            ((IJournal)initiator_).MandatoryFilter = CheckFilter();
        }
    }
}
