/*
 * Defines a document type with a single part of entry-point rows, stored under
 * ActionsAWPBEntryPointKey. The constructor first registers a template collection and a template
 * row with the base class. It then creates the live collection and stores it as a piece under the
 * same key. PieceByKey and CreateRowContainer resolve that piece by a case-insensitive key, and
 * loadCollectionBack re-reads the typed field from the base pieces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BELLERIA.BLL.Document;

namespace BELLERIA.BLL.Objects.ActionsAWPBuilder
{
    /// <summary>
    /// A menu description of workplaces (the document a workplace's AWPActionsRef names): its entry
    /// points, each with its sub-items. The workplace builder (FDWorkplaceBuilder) copies them into the workplace.
    /// </summary>
    public class Document : BELLERIA.BLL.Document.Document, BELLERIA.BLL.Document.IDocument
    {
        public const string ActionsAWPBEntryPointKey = "ActionsAWPBEntryPoint";
        /// <summary>
        /// Lowercase form of the key: PieceByKey and CreateRowContainer lower their input and
        /// compare it with this, so both constants must stay the same word.
        /// </summary>
        public const string ActionsAWPBEntryPointKey_Universal = "actionsawpbentrypoint";

        public IRowCollection ActionsAWPBEntryPointCollectionTemplate = null;
        public IRow ActionsAWPBEntryPointTemplate = null;

        public ActionsAWPBEntryPointCollection ActionsAWPBEntryPointCollection
        {
            get { return ActionsAWPBEntryPointCollection_; }
        }
        /// <summary>
        /// Reassigned by loadCollectionBack, so a reference taken earlier may no longer be the
        /// collection the base holds.
        /// </summary>
        public ActionsAWPBEntryPointCollection ActionsAWPBEntryPointCollection_ = null;

        public override int Version { get { return 1; } }

        public Document(IDocumentManager manager, string sessionKey, string typeName, bool readOnly, bool isNew)
            : base(manager, sessionKey, typeName, readOnly, isNew)
        {
            ActionsAWPBEntryPointCollectionTemplate = new ActionsAWPBEntryPointCollection(ActionsAWPBEntryPointKey, this, null, true);
            base.addRowCollectionTemplate(ActionsAWPBEntryPointCollectionTemplate);
            ActionsAWPBEntryPointTemplate = new ActionsAWPBEntryPoint(manager_, this, null, null, null, true, ActionsAWPBEntryPointKey);
            base.addRowTemplate(ActionsAWPBEntryPointTemplate);

            ActionsAWPBEntryPointCollection_ = new ActionsAWPBEntryPointCollection(ActionsAWPBEntryPointKey, this, null);
            PieceCollectionAdd(ActionsAWPBEntryPointKey, ActionsAWPBEntryPointCollection_);
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager)
        {
            // Both overloads return a new empty dictionary, so this type lists no statuses.
            return new Dictionary<Guid, string>();
        }

        public override Dictionary<Guid, string> GetStatusesList(IDocumentManager manager, string Culture)
        {
            return new Dictionary<Guid, string>();
        }

        public override IRowCollection PieceByKey(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            // For example "ACTIONSAWPBEntryPoint" lowers to the universal constant and matches,
            // while blank or other keys give null.
            switch (Key.ToLower())
            {
                case ActionsAWPBEntryPointKey_Universal: return ActionsAWPBEntryPointCollection_;
                default: return null;
            }
        }

        public override DataTable CreateRowContainer(string Key)
        {
            if (string.IsNullOrWhiteSpace(Key)) return null;
            switch (Key.ToLower())
            {
                // A throwaway row bound to the live collection supplies the empty table through
                // CreateContainer.
                case ActionsAWPBEntryPointKey_Universal: return new ActionsAWPBEntryPoint(ActionsAWPBEntryPointCollection_, null).CreateContainer;
                default: return null;
            }
        }

        public override string TypeName { get { return "ActionsAWPBuilder"; } }
        public override BELLERIA.BLL.Document.IDocument IDocument { get { return this; } }

        public override BELLERIA.BLL.Document.IDocument Template
        {
            // Each read builds a new writable document flagged as new.
            get { return new Document(manager_, sessionKey_, TypeName, false, true); }
        }

        public override bool IsLoggable { get { return false; } }

        protected override void loadCollectionBack()
        {
            // The direct cast throws if the piece under this key is of another type.
            ActionsAWPBEntryPointCollection_ = (ActionsAWPBEntryPointCollection)PieceCollection_[ActionsAWPBEntryPointKey];
            base.loadCollectionBack();
        }
    }
}
