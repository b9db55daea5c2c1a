/*
 * Holds one opened document along with its lock state and the site, type and language it belongs
 * to. Every member is a plain get/set pair, so callers set each value.
 */
using BELLERIA.BLL.Document;
using System;

namespace BELLERIA.BLL
{
    public class DocumentCache
    {
        /// <summary>
        /// The lock flag, kind and result are stored separately, so nothing here keeps them
        /// consistent with one another.
        /// </summary>
        private bool locked = false;
        private LockType lockType_ = LockType.NoLock;
        private LockResult lockResult_ = LockResult.NoLock;


        private Guid id = System.Guid.Empty;
        private string siteKey = string.Empty;
        private string site = string.Empty;
        private IDocument doc = null;
        private string typeName = string.Empty;
        public bool Locked { get { return locked; } set { locked = value; } }
        public LockType LockType { get { return lockType_; } set { lockType_ = value; } }
        public LockResult LockResult { get { return lockResult_; } set { lockResult_ = value; } }
        public Guid ID { get { return id; } set { id = value; } }
        public string SiteKey { get { return siteKey; } set { siteKey = value; } }
        public string Site { get { return site; } set { site = value; } }
        public IDocument Doc { get { return doc; } set { doc = value; } }
        public string TypeName { get { return typeName; } set { typeName = value; } }
        /// <summary>
        /// Unlike the string fields above, which start empty, Language starts as null until set.
        /// </summary>
        public string Language { get; set; }
    }

}
