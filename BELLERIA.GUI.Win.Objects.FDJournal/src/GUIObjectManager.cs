/*
 * Hands out the controls for the FDJournal object. GetDocumentControl gives a document control for
 * any mode. GetFieldControl finds a field control by creating a row control whose class name is
 * built from the piece, structure and mode names, looked up by reflection in this class's own
 * assembly.
 */
using System;
using System.Collections.Specialized;
using BELLERIA.BLL.Document;
using BELLERIA.GUI.Win.Fields;
using BELLERIA.Resources;
using System.Reflection;

namespace BELLERIA.GUI.Win.Objects.FDJournal
{
    public class GUIObjectManager : BELLERIA.GUI.Win.IGUIObjectManager
    {
        /// <summary>
        /// A new, empty collection is built on each read, so Contains is false for every mode and
        /// GetDocumentControl always returns a new FDJournalObjectControlTab.
        /// </summary>
        public StringCollection ModeList
        {
			get
			{
				StringCollection res = new StringCollection();
				return res;
			}
        }

		public BELLERIA.GUI.Win.IDocumentControl GetDocumentControl(string Mode)
        {
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                }
            }
            else return new FDJournalObjectControlTab(this);
            return null;
        }

        public BELLERIA.GUI.Win.IDocumentControl GetDefaultDocumentControl()
        {
            return new FDJournalObjectControlTab(this);
        }

		public BELLERIA.GUI.Win.Fields.IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
		{
            BELLERIA.GUI.Win.Fields.IFieldControl tmp = null;
			// Structure "FDJournal", piece "Journal" and mode "Edit" give
			// "FDJournalJournalRowControl_Edit"; a blank or whitespace mode drops the "_" suffix.
			string rowtypename = DocumentStructName + PieceName + "RowControl";
			if (!String.IsNullOrWhiteSpace(DocumentTypeMode))
			{
				rowtypename += "_" + DocumentTypeMode;
			}
			Assembly objectAsm = GetType().Assembly;
			if (objectAsm != null)
			{
				Type[] types = objectAsm.GetTypes();
				string classType = String.Empty;
				foreach (Type t in types)
				{
					// Types are matched on their short name and the first hit wins. Each call
					// creates a new row control through its parameterless constructor and returns
					// one of its field controls, or null when no type matches.
					if (t.Name == rowtypename)
					{
						classType = t.FullName;
						break;
					}
				}
				if (!String.IsNullOrWhiteSpace(classType))
				{
					IRowControl rctrl = (IRowControl)objectAsm.CreateInstance(classType);
					if (rctrl != null)
					{
						tmp = rctrl.GetFieldControl(FieldName);
					}
				}
			}
            return tmp;
        }
    }
}
