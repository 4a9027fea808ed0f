/*
 * Holds two static string-to-int dictionaries that any code in the assembly can read or replace.
 */
using System.Collections.Generic;

namespace dalneNor
{
    class SharedLookups
    {
        internal static Dictionary<string, int> DLookup;
        internal static Dictionary<string, int> HLookup;
    }
}
