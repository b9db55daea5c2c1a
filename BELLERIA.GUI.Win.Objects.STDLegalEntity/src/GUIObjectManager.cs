/*
 * Maps a mode name to a new document control for that mode. It also finds a field control by
 * building a row-control type name, creating that type by reflection from this class's own
 * assembly, and asking it for the named field. Every document control gets this manager in its
 * constructor.
 */
namespace BELLERIA.GUI.Win.Objects.STDLegalEntity
{
    using System.Collections.Specialized;
    using System.Reflection;
    using BELLERIA.GUI.Win.Fields;

    public class GUIObjectManager : IGUIObjectManager
    {
        /// <summary>
        /// A new collection is built on each read, so a caller that changes the returned list does
        /// not change the modes that later reads see.
        /// </summary>
        public StringCollection ModeList
        {
            get
            {
                var modeNames = new StringCollection();
                modeNames.Add("DRAFT");
                modeNames.Add("WORK");
                modeNames.Add("CLOSED");
                return modeNames;
            }
        }

        public IDocumentControl GetDocumentControl(string Mode)
        {
            if (this.ModeList.Contains(Mode))
            {
                switch (Mode)
                {
                    case "DRAFT":
                        IDocumentControl STDLegalEntityObjectControlTab_DRAFT = new STDLegalEntityObjectControlTab_DRAFT(this);
                        STDLegalEntityObjectControlTab_DRAFT.Mode = "DRAFT";
                        return STDLegalEntityObjectControlTab_DRAFT;
                    case "WORK":
                        IDocumentControl STDLegalEntityObjectControlTab_WORK = new STDLegalEntityObjectControlTab_WORK(this);
                        STDLegalEntityObjectControlTab_WORK.Mode = "WORK";
                        return STDLegalEntityObjectControlTab_WORK;
                    case "CLOSED":
                        IDocumentControl STDLegalEntityObjectControlTab_CLOSED = new STDLegalEntityObjectControlTab_CLOSED(this);
                        STDLegalEntityObjectControlTab_CLOSED.Mode = "CLOSED";
                        return STDLegalEntityObjectControlTab_CLOSED;
                    default:
                        return null;
                }
            }

            // Any mode that is not in ModeList falls back to the plain tab control, and its Mode
            // is not set here.
            return new STDLegalEntityObjectControlTab(this);
        }

        /// <summary>
        /// Gives the same result as GetDocumentControl("WORK").
        /// </summary>
        public IDocumentControl GetDefaultDocumentControl()
        {
            IDocumentControl STDLegalEntityObjectControlTab_WORK = new STDLegalEntityObjectControlTab_WORK(this);
            STDLegalEntityObjectControlTab_WORK.Mode = "WORK";
            return STDLegalEntityObjectControlTab_WORK;
        }

        public IFieldControl GetFieldControl(string PieceName, string DocumentStructName, string DocumentTypeMode, string FieldName)
        {
            IFieldControl result = null;
            // Example: piece "Address", struct "Entity" and mode "DRAFT" give
            // "EntityAddressRowControl_DRAFT". If the mode is blank or whitespace, the suffix is
            // left off.
            string PiecefullName = DocumentStructName + PieceName + "RowControl";
            if (!string.IsNullOrWhiteSpace(DocumentTypeMode))
                PiecefullName = PiecefullName + "_" + DocumentTypeMode;

            Assembly assembly = this.GetType().Assembly;
            if (assembly != null)
            {
                System.Type[] allTypes = assembly.GetTypes();
                string fullName = string.Empty;
                foreach (System.Type _type in allTypes)
                {
                    // The match is on the simple type name and is case-sensitive. If types in two
                    // namespaces share the name, the first one in GetTypes order wins.
                    if (_type.Name == PiecefullName)
                    {
                        fullName = _type.FullName;
                        break;
                    }
                }

                if (!string.IsNullOrWhiteSpace(fullName))
                {
                    // CreateInstance needs a public parameterless constructor. The cast throws if
                    // the found type does not implement IRowControl.
                    IRowControl control = (IRowControl)assembly.CreateInstance(fullName);
                    if (control != null)
                    {
                        result = control.GetFieldControl(FieldName);
                    }
                }
            }

            // This is null when no type name matches or when the row control has no control for
            // FieldName.
            return result;
        }
    }
}
