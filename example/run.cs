/*
 * Registers three UInt32 addresses with the I/O system, then runs ADDR_TO_ID once per command-line
 * argument, pointing ADDR at the parsed value and printing ENO, STATUS and ID.
 */
#:project ../src/RenbeTo.csproj
#:property AllowUnsafeBlocks=true
using Eclr;
using RenbeTo;

UIntPtr type = (UIntPtr)typeof(UInt32).TypeHandle.Value;
foreach (UInt32 configured in new UInt32[] { 0x10001, 0x10002, 0x20001 })
    IoSystem.Configure(type, BitConverter.GetBytes(configured));

ADDR_TO_ID fb = new ADDR_TO_ID();
fb.Prolog(null);
fb.__Init();
foreach (String arg in args)
{
    // Parsed as hexadecimal; an argument that isn't hex throws, so the loop and Epilog are not
    // reached.
    UInt32 value = Convert.ToUInt32(arg, 16);
    unsafe
    {
        fb.EN = true;
        fb.ADDR.nLength = 4;
        fb.ADDR.pRuntimeTypeHandle = type;
        fb.ADDR.pValue = &value;
        fb.__Process();
    }
    Console.WriteLine($"{arg}: ENO={fb.ENO} STATUS=16#{fb.STATUS:X8} ID={fb.ID}");
}
fb.Epilog(null);
