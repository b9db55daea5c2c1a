/*
 * Base journal extender that stores the GUI manager, document manager and journal given to Init,
 * then runs two virtual hooks in fixed order: registerMenuItem first, then LoadData. Subclasses
 * override the hooks. The base LoadData only marks the extender as inited, and Unregister does
 * nothing.
 */
using System;
using System.Windows.Forms;
using BELLERIA.BLL;
using System.Resources;

namespace BELLERIA.GUI.Win.Journal.ExtenderBase
{
	public class JournalExtenderBase : IJournalExtender
	{
		protected IGUIManager guiManager_ = null;
		protected IJournal journal_ = null;        
        protected IDocumentManager manager_ = null;
		protected bool NeedToolTipItem = false;
		protected ToolStripControlHost toolstrip_Item = null;
        protected bool onLoad_ = false;

        protected bool was_first_refresh_journal = false;

        /// <summary>
        /// each instance gets its own fresh GUID string, so two extenders never share a group ID
        /// unless one is assigned.
        /// </summary>
        protected string filter_group_ID = Guid.NewGuid().ToString();

		//текущие значения, установленные на ремонтнике
		protected object default_value = null;

		protected bool inited_ = false;
        protected string XMLConfig_ = string.Empty;

        public virtual IGUIManager GUIManager
        {
            get { return guiManager_; }
        }

        public virtual IJournal Journal
        {
            get { return journal_; }
        }        

        /// <summary>
        ///  документ менеджер
        /// </summary>
        public virtual IDocumentManager Manager
        {
            get { return manager_; }
        }

        public virtual string XMLConfig
        {
            get { return XMLConfig_; }
            set { XMLConfig_ = value; }
        }

        public virtual void Init(IGUIManager guiManager, IDocumentManager manager, IJournal journal)
        {
            guiManager_ = guiManager; 

            manager_ = manager;
            journal_ = journal;            
            
            // the fields are set before the hooks run, so overrides can already use Journal,
            // Manager and GUIManager.
            registerMenuItem();
            LoadData();
        }       
    

        virtual protected void LoadData()
        {
            // inited_ stays false until Init reaches this hook, or until an override calls base.
            inited_ = true;
        }

        virtual protected void registerMenuItem()
		{
            // onLoad_ is true only between these two lines and is false again on return.
            onLoad_ = true;           
            onLoad_ = false;
        }


        virtual public void Unregister()
        {
        }       
	}
}
