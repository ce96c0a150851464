// Stand-in for the PLC runtime's libraries (Eclr, System.Iec61131Lib): only what ADDR_TO_ID uses.
using System;

namespace Eclr
{
    public class Native : Attribute
    {
    }

    public abstract class DcgNonGeneric
    {
        public abstract Boolean Prolog(Object o);
        public abstract void Change(Object o);
        public abstract void Epilog(Object o);
    }
}

namespace System.Iec61131Lib
{
    public class FUNCTION_BLOCK : Attribute
    {
    }

    public class VAR_INPUT : Attribute
    {
        public VAR_INPUT(String type)
        {
        }
    }

    public class VAR_OUTPUT : Attribute
    {
        public VAR_OUTPUT(String type)
        {
        }
    }

    public class VAR_IN_OUT : Attribute
    {
        public VAR_IN_OUT(String type)
        {
        }
    }

    public unsafe struct Any
    {
        public UInt32 nLength;
        public UIntPtr pRuntimeTypeHandle;
        public void* pValue;
    }
}
