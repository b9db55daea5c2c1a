/*
 * Adds GUI-side state to the BLL journal parameters container by inheritance: an assignable filter
 * form, a GUI manager that is fixed at construction, and a free-form force-mode string. Everything
 * else comes from the base class.
 */
using System;

using BELLERIA.GUI.Win;
using BELLERIA.BLL;
using BELLERIA.BLL.Common;

namespace BELLERIA.GUI.Common.Types
{
	public class FDJournalParametersContainer : FDBLLJournalParametersContainer, IFDJournalParametersContainer
	{
		private IGUIFilter2 filterForm_ = null;
		public IGUIFilter2 FilterForm
		{
			get { return filterForm_; }
			set { filterForm_ = value; }
		}

		private IGUIManager GUIManager_ = null;
        public IGUIManager GUIManager
		{
			get { return GUIManager_; }
		}

		/// <summary>
		/// Starts as String.Empty, not null, so readers can compare it without a null check until
		/// something assigns null through ForceMode.
		/// </summary>
		protected string forceMode_ = String.Empty;

		public FDJournalParametersContainer(IDocumentManager documentManager, IGUIManager guiManager, string documentTypeName) :
			base(documentManager, documentTypeName) 
		{
			GUIManager_ = guiManager;
		}

		public string ForceMode
		{
			get { return forceMode_; }
			set { forceMode_ = value;}
		}

    }
}
