using System;
using BELLERIA.BLL;

namespace BELLERIA.GUI.Win.Journal.ExtenderBase
{
	public class BLLFilterGroupExtender : IFilterGroupExtender
	{
        //данные для инициализации
        //джурнала (для проверки необходимости инициализации и опознанивания своего фильтра)
        protected IDocumentManager manager_ = null;
        protected object initiator_ = null; 

        //исходя из инициализационных данных получим нужный фильтр
        //и группу фиильтров с настройками джурнала
        protected IFDFilter filter_ = null;
        protected IFDFilterGroup workFilterGroup_ = null;

        //группа фильтров инициализирована по умолчанию фальшивыми данными
        //коими она и останется если не будет переинициализирована
        //путем вызова Init...
        protected string groupID_ = Guid.NewGuid().ToString();
        protected string xmlConfig_ = String.Empty;

        /// <summary>
        /// Derived classes override this to return the filter the journal should use; the base
        /// returns the stored filter unchanged, so by default a refresh leaves the journal's filter
        /// as it was.
        /// </summary>
        public virtual IFDFilter CheckFilter()
        {
            return filter_;
        }

        public IFDFilter Filter
        {
            get { return filter_; }
        }

        public IFDFilterGroup FilterGroup
        {
            get { return this.workFilterGroup_; }
        }

        public string GroupID
        {
            get { return this.groupID_; }
            set { this.groupID_ = value; }
        }

        public IDocumentManager Manager
        {
            get { return this.manager_; }            
        }

        /// <summary>
        /// The handler is attached only when the initiator is an IJournal; with any other initiator
        /// the filter is never reapplied. Calling this twice on the same journal subscribes the
        /// handler twice.
        /// </summary>
        public virtual void Init(IDocumentManager manager, IFDFilter parentFilter, object initiator, string Config, string groupID)
        {
            this.manager_ = manager;
            this.filter_ = parentFilter;

            this.initiator_ = initiator;
            this.xmlConfig_ = Config;
            this.groupID_ = groupID;

            //подписка обработчика для установки фильтра
            if (initiator is IJournal)
                (initiator as IJournal).OnBeforeRefreshJournal += new EventHandler(BFL_OnBeforeRefreshJournal);
        }

        /// <summary>
        /// Runs on every journal refresh. The journal's current mandatory filter is read back
        /// first, so CheckFilter always builds on what the journal holds now and not on a filter
        /// kept from an earlier refresh.
        /// </summary>
        virtual protected void BFL_OnBeforeRefreshJournal(object sender, EventArgs e)
        {     
            //сначала вернем основной фильтр
            filter_ = (initiator_ as IJournal).MandatoryFilter;
            //и теперь его можно улучшить своим новым товарищем
		    (initiator_ as IJournal).MandatoryFilter = CheckFilter();
	    }
	}
}
