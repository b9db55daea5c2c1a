/*
 * Immutable record of a document's GUID, type name and mode, set once in a constructor and exposed
 * only through getters.
 */
using System;

namespace ZalveVel
{
	public class Document_info
	{
		private Guid documentGuid;
		private string documentTypeName;
		private string documentMode;

		public Guid DocumentGuid
		{
			get
			{
				return documentGuid;
			}
		}

		public string DocumentTypeName
		{
			get
			{
				return documentTypeName;
			}
		}

		public string DocumentMode
		{
			get
			{
				return documentMode;
			}
		}

		/// <summary>
		/// Builds an entry from a type name alone, using Guid.Empty as the GUID and an empty string
		/// as the mode.
		/// </summary>
		public Document_info(string documentTypeName):this(Guid.Empty, documentTypeName, string.Empty)
		{
			
		}

		public Document_info(Guid documentGuid, string documentTypeName, string documentMode)
		{
			this.documentGuid = documentGuid;
			this.documentTypeName = documentTypeName;
			this.documentMode = documentMode;
		}
	}
}
