/*
 * Holds a journal's GUIDs, alias, document type and caption, all fixed at construction. It can
 * also hold a BLL journal manager, which is used to cache a record count. RecordCount changes only
 * when RefreshCount runs, so callers refresh it before reading.
 */
using System;

using BELLERIA.BLL;

namespace ZalveVel
{
	public class Journal_info
	{
		private Guid menuGuid;
		private Guid journalGuid;
		private string journalAlias;
		private String documentTypeName;
		private string journalCaption;

		IBLLJournalManager journalBLLManager = null;

		/// <summary>
		/// Result of the last successful RefreshCount; stays zero until a manager is set and a
		/// refresh runs.
		/// </summary>
		long lastCount = 0;

		public IBLLJournalManager JournalBLLManager

		{ 
			get
			{
				return journalBLLManager;
			}
			set
			{
				journalBLLManager = value;
			}
		}

		public long RecordCount
		{
			get
			{
				return lastCount;
			}
		}

		public void RefreshCount()
		{
			// With no manager set, the previous count is kept as it is, not reset.
			if (journalBLLManager != null)
			{
				lastCount = journalBLLManager.GetJournalStatusInfo().Count;
			}
		}

		public Guid MenuGuid {
			get
			{
				return menuGuid;
			}
		}
		public Guid JournalGuid
		{
			get
			{
				return journalGuid;
			}
		}
		public string JournalAlias
		{
			get
			{
				return journalAlias;
			}
		}
		public String DocumentTypeName
		{
			get
			{
				return documentTypeName;
			}
		}
		public string JournalCaption {
			get
			{
				return journalCaption;
			}
		}
		public Journal_info(Guid menuGuid, Guid journalGuid, string journalAlias, String documentTypeName,string journalCaption)
		{
			this.menuGuid = menuGuid;
			this.journalGuid = journalGuid;
			this.journalAlias = journalAlias;
			this.documentTypeName = documentTypeName;
			this.journalCaption = journalCaption;
		}

	}
}
