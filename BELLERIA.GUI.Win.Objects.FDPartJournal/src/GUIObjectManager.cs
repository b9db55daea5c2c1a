using System;
using System.Linq;
using System.Collections.Specialized;
using System.Windows.Forms.Layout;
using BELLERIA.BLL.Objects.FDPartJournal;
using BELLERIA.GUI.Win.Fields;

namespace BELLERIA.GUI.Win.Objects.FDPartJournal
{
    /// <summary>
    /// This object manager implementation represents FDPartJournal object
    /// </summary>
    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// Controls showing modes list for object
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                // A new collection on each call, so callers cannot add modes through it.
                StringCollection SC = new StringCollection();
                return SC;
            }
        }

        /// <summary>
        /// Getting document control for showing mode
        /// </summary>
        /// <param name="Mode">Mode</param>
        /// <returns>Document control</returns>
        public IDocumentControl GetDocumentControl(string Mode)
        {
            // ModeList is always empty here, so every mode, including null, falls through to the
            // tabbed control.
            if (ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                }
            }
            else
                return new FDPartJournalObjectControlTab(this);
            // Reached only if a listed mode has no case in the switch.
            return null;
        }

        /// <summary>
        /// Get document control (default method)
        /// </summary>
        /// <returns>Document control</returns>
        public IDocumentControl GetDefaultDocumentControl()
        {
            return new FDPartJournalObjectControlTab(this);
        }

        /// <summary>
        /// Get field control
        /// </summary>
        /// <param name="PieceName">Piece name</param>
        /// <param name="DocumentStructName">Document structure name</param>
        /// <param name="DocumentTypeMode">Document type mode</param>
        /// <param name="FieldName">Field name</param>
        /// <returns>Field control</returns>
        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl FC = null;
            // Row control type name is struct + piece + "RowControl", e.g. struct "Doc", piece
            // "Lines", mode "Edit" gives "DocLinesRowControl_Edit".
            string RCName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
            {
                RCName = RCName + "_" + DocumentTypeMode;
            }

            System.Reflection.Assembly Asm = this.GetType().Assembly;
            if (Asm != null)
            {
                Type[] ASMTypes = Asm.GetTypes();
                string TypeFullName = string.Empty;
                foreach (Type T in ASMTypes)
                {
                    // Matches the short type name only, so the first type in this assembly with
                    // that name wins regardless of namespace.
                    if (T.Name == RCName)
                    {
                        TypeFullName = T.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(TypeFullName))
                {
                    // Creating the instance needs a public parameterless constructor; the cast
                    // throws if the found type does not implement IRowControl.
                    IRowControl RC = (IRowControl)Asm.CreateInstance(TypeFullName);
                    if (RC != null)
                    {
                        FC = RC.GetFieldControl(FieldName);
                    }
                }
            }
            // Null when no row control type matches the built name or the instance could not be
            // created.
            return FC;
        }
    }
}
