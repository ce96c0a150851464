// Stand-in for the PLC's I/O system: the configured slots and subslots, each known by
// the type handle and the bytes of its address variable, with IDs 1, 2, 3, ... in the order configured.
using System;
using System.Collections.Generic;

namespace Eclr
{
    public static class IoSystem
    {
        static readonly Dictionary<String, UInt32> ids = new Dictionary<String, UInt32>();

        public static UInt32 Configure(UIntPtr type, Byte[] addr)
        {
            UInt32 id = (UInt32)ids.Count + 1;
            ids.Add(type + ":" + Convert.ToHexString(addr), id);
            return id;
        }

        public static Boolean TryGetId(UIntPtr type, Byte[] addr, out UInt32 id)
        {
            return ids.TryGetValue(type + ":" + Convert.ToHexString(addr), out id);
        }
    }
}
