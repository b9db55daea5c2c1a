/*
 * Tracks one session's open documents, keyed by Guid in a concurrent dictionary, together with the
 * session's paths, key and document manager. CloseAll unlocks every cached document through the
 * manager, drops the document references and empties the dictionary. The manager must be set
 * before closing any entry that holds a document.
 */
using System;
using System.Collections.Concurrent;

namespace BELLERIA.BLL
{
    public class SessionCache
    {
        /// <summary>
        /// The OpenInstances setter can replace this whole dictionary.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<System.Guid, BELLERIA.BLL.DocumentCache> openInstances = new ConcurrentDictionary<Guid, DocumentCache>();
        private System.Guid sessionid = System.Guid.Empty;
        private string description = string.Empty;
        private string pathImage = string.Empty;
        private string pathLayouts = string.Empty;
        private string pathTemp = string.Empty;
        private string sessionKey = string.Empty;
        private ISession session = null;
        private IDocumentManager manager = null;

        public bool CloseAll()
        {
            // Delegates with force false; both overloads return true.
            return CloseAll(false);
        }
        public bool CloseAll(bool force)
        {
            // Values on a ConcurrentDictionary is a snapshot, so an entry added during the loop is
            // not unlocked but is still removed by Clear below.
            foreach(DocumentCache item in this.openInstances.Values)
            {
                if (item.Doc != null)
                    manager.DocumentUnlock(item.Doc);
                // Nulling Doc also detaches the document from any caller still holding this
                // DocumentCache.
                item.Doc = null;
            }
            openInstances.Clear();
            return true;
        }

        public ISession Session { get { return session; } set { session = value; } }
        public IDocumentManager Manager { get { return manager; } set { manager = value; } }
        public ConcurrentDictionary<Guid, DocumentCache> OpenInstances { get { return openInstances; } set { openInstances = value; } }
        public string Description { get { return description; } set { description = value; } }
        public System.Guid SessionID { get { return sessionid; } set { sessionid = value; } }
        public string PathImage { get { return pathImage; } set { pathImage = value; } }
        public string PathLayouts { get { return pathLayouts; } set { pathLayouts = value; } }
        public string PathTemp { get { return pathTemp; } set { pathTemp = value; } }
        public string SessionKey { get { return sessionKey; } set { sessionKey = value; } }
    }
}
