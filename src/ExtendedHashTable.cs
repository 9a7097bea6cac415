/*
 * Reverse lookups on the Hashtable passed in, not this instance: each method scans its keys and
 * returns the first whose value Equals the given one.
 */
using System;
using System.Collections;

namespace ValsaTor
{
    public class ExtendedHashTable : Hashtable
    {
        public int getKeyat(Hashtable tb, Object vlue)
        {
            int key = 0;
            Object tmp;
            foreach (Object keyv in tb.Keys)
            {
                tmp = tb[keyv];
                // Hashtable key order is unspecified, so with duplicate values which key is
                // returned is arbitrary.
                if (tmp.Equals(vlue))
                {
                    // Throws FormatException if the matching key's text is not an integer; with no
                    // match the result stays 0.
                    key =int.Parse((keyv.ToString()));
                    break;
                }
            }
            return key;
        }

        public string getKeyat2(Hashtable tb, Object vlue)
        {
            string key = "";
            Object tmp;
            foreach (Object keyv in tb.Keys)
            {
                tmp = tb[keyv];
                if (tmp.Equals(vlue))
                {
                    key = keyv.ToString();
                    break;
                }
            }
            return key;

        }
    }
}
