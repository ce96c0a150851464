using System;
using System.Iec61131Lib;
using Eclr;
using System.Runtime.CompilerServices;

namespace RenbeTo
{
    [FUNCTION_BLOCK]
    //attributes which are set by the programmer should use C#-syntax
    public class ADDR_TO_ID : DcgNonGeneric
    {
        //you should always initialize your variables to circumvent compiler warnings

        //fix interface
        [VAR_INPUT("BOOL")]
        public Boolean EN;
        [VAR_OUTPUT("BOOL")]
        public Boolean ENO;
        [VAR_OUTPUT("DWORD")]
        public UInt32 STATUS;
        [VAR_OUTPUT("DWORD")]
        public UInt32 ID;
        [VAR_IN_OUT("ANY")]
        public Any ADDR;

        
        //the native fb
        C_AddrToId CAddrToId;
        public ADDR_TO_ID() : base() 
        {
            // Until the first Process, STATUS and ID read 0 and ENO reads false.
            CAddrToId = new C_AddrToId();
            CAddrToId.Status = 0;
            CAddrToId.Id = 0;
            CAddrToId.Eno = false;
        }

        public void __Init()
        {
        }
        //the implementation can use the sharp-syntax. Don't use the standard syntax.
        public unsafe void __Process()
        {
            // EN is only passed on; this method never checks it and always calls Process.
            CAddrToId.En = EN;

            // Length, type handle and value pointer are re-read from the in-out on every call and
            // must be set before Process, since Process works on them.
            CAddrToId.AddrTypLen = ADDR.nLength;
            CAddrToId.AddrTypPtr = ADDR.pRuntimeTypeHandle;
            CAddrToId.pAddr = ADDR.pValue;

            CAddrToId.Process();
            // Outputs are copied only after Process, so they hold this call's results.
            ENO = CAddrToId.Eno;
            STATUS = CAddrToId.Status;
            ID = CAddrToId.Id;
        }
        public override Boolean Prolog(Object o)
        {
            return CAddrToId.Prolog(o);
        }

        public override void Change(Object o)
        {
            CAddrToId.Change(o);
        }

        public override void Epilog(Object o)
        {
            CAddrToId.Epilog(o);

        }
    }

    [Native]
    public unsafe class C_AddrToId
    {
        //you can directly use pointers in your methods. 
        //the C#-class stores the C-handle

        public void* pAddr;
        public UIntPtr AddrTypPtr;
        public UInt32 AddrTypLen;
        public UInt32 Status;
        public UInt32 Id;

        public Boolean En;
        public Boolean Eno;

        public C_AddrToId()
        {
        }

		public void Process() {
		    if (!En) {
		        Eno = false;
		        return;
		    }
		    Byte[] addr = new ReadOnlySpan<Byte>(pAddr, (Int32)AddrTypLen).ToArray();
		    Eno = IoSystem.TryGetId(AddrTypPtr, addr, out Id);
		    Status = Eno ? 0 : 0x40000112u;
		}
		
		public Boolean Prolog(object o) {
		    return true;            
		}
		
		public void Change(object o) {
		}
		
		public void Epilog(object o) {
		}
        ~C_AddrToId()
        {
        }

    }
}
