/*
 * Keeps per-session values in three places at once: the ASP.NET Cache, Application state and this
 * class's own dictionary, all under the key "<SessionID>~<key>". Writes go to all three stores.
 * Reads try the Cache first, then fall back to Application state and copy the value back into the
 * Cache and the dictionary. ClearSession removes the current session's entries from all three.
 * Every member needs HttpContext.Current and its Session to be present.
 */
using System;
using System.Collections;
using System.Web;

namespace VELRILOR
{
    public class BetterSession : DictionaryBase
    {
        public object this[string key]
        {
            get
            {
                // The Cache can drop entries on its own, so Application state acts as the copy
                // that a miss here falls back to.
                if (HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] != null)
                    return HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key];
                else if (HttpContext.Current.Application[HttpContext.Current.Session.SessionID + "~" + key] != null)
                {
                    // Restores the Cache entry from Application state, so the next read for this
                    // key is served from the Cache again.
                    HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = HttpContext.Current.Application[HttpContext.Current.Session.SessionID + "~" + key];
                    Add(HttpContext.Current.Session.SessionID + "~" + key, HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key]);
                    return HttpContext.Current.Application[HttpContext.Current.Session.SessionID + "~" + key];
                }
                else
                    return null;
            }
            set
            {
                HttpContext.Current.Cache[HttpContext.Current.Session.SessionID + "~" + key] = value;
                HttpContext.Current.Application[HttpContext.Current.Session.SessionID + "~" + key] = value;
                Add(HttpContext.Current.Session.SessionID + "~" + key, value);
            }
        }
        public void ClearSession()
        {
            string sbSessionID = HttpContext.Current.Session.SessionID;
            // Keys are copied first because removing entries from the dictionary while enumerating
            // its live Keys collection would throw.
            var t = new ArrayList(Keys);
            for (int i = 0; i < t.Count; i++)
            {
                // IndexOf == 0 is a prefix test: with session ID "abc", the key "abc~sepet"
                // matches and is removed.
                if (t[i].ToString().IndexOf(sbSessionID + "~") == 0)
                {
                    HttpContext.Current.Cache.Remove(t[i].ToString());
                    HttpContext.Current.Application.Remove(t[i].ToString());
                    Dictionary.Remove(t[i]);
                }
            }
        }

        /// <summary>
        /// Uses the indexer rather than Dictionary.Add, so writing an existing key overwrites it
        /// instead of throwing.
        /// </summary>
        protected void Add(String key, Object oValue)
        {
            Dictionary[key] = oValue;
        }

        protected Boolean Contains(String key)
        {
            return Dictionary.Contains(key);
        }

        protected ICollection Keys
        {
            get { return Dictionary.Keys; }
        }

    }
}
