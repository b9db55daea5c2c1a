/*
 * Stores status names by Guid per culture name for one object type, in a two-level concurrent
 * dictionary. Each AddStatus overload resolves a culture name from the current thread, a
 * CultureInfo or a string, and ends in the string overload. GetStatuses resolves the culture the
 * same way. Culture entries are created on demand and never removed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace BELLERIA.BLL
{
    public class StatusesCache
    {
        public string ObjectType { get; set; }
        /// <summary>
        /// The outer key is a culture name such as "en-US"; the inner dictionary maps a status Guid
        /// to its name.
        /// </summary>
        private System.Collections.Concurrent.ConcurrentDictionary<
            string, System.Collections.Concurrent.ConcurrentDictionary<System.Guid, string>> langStatuses = new System.Collections.Concurrent.ConcurrentDictionary<
                                                                                                                string, System.Collections.Concurrent.ConcurrentDictionary<System.Guid, string>>();

        public StatusesCache(string objecttype)
        {
            this.ObjectType = objecttype;
        }

        public void AddStatus(string StatusName, System.Guid ID)
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;
            AddStatus(StatusName, ID, culture);
        }

        public void AddStatus(string StatusName, System.Guid ID, System.Globalization.CultureInfo culture)
        {
            string _culture = culture.Name;
            AddStatus(StatusName, ID, _culture);
        }

        public void AddStatus(string StatusName, System.Guid ID, string CultureName)
        {
            //add new dictionary for the culture name
            ConcurrentDictionary<Guid, string> dicG;
            // Because cultures are never removed, a key found here is still present when the
            // indexer reads it.
            if (this.langStatuses.ContainsKey(CultureName))
            {
                dicG = langStatuses[CultureName];
            }
            else
            {
                dicG = new ConcurrentDictionary<Guid, string>();
                // If another thread added this culture first, GetOrAdd returns that thread's
                // dictionary and the new one is discarded.
                dicG = this.langStatuses.GetOrAdd(CultureName, dicG);
            }

            if (dicG == null)
                return;
            // The first name for an ID wins: adding the same Guid again with a new name keeps the
            // old name.
            dicG.GetOrAdd(ID, StatusName);
        }

        public Dictionary<Guid, string> GetStatuses()
        {
            return GetStatuses(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
        }

        public Dictionary<Guid, string> GetStatuses(string culturename)
        {
            System.Collections.Generic.Dictionary<System.Guid,string> dic = 
                new Dictionary<Guid, string>();
            // An unknown culture yields an empty dictionary, not null. The result is a copy, so
            // callers can change it without touching the cache.
            if (this.langStatuses.ContainsKey(culturename))
            {
                foreach(System.Collections.Generic.KeyValuePair<Guid, string> item in this.langStatuses[culturename])
                {
                    dic.Add(item.Key,item.Value);
                }
            }
            return dic;
        }
    }
}
