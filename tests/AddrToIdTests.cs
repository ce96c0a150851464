/*
 * Tests ADDR_TO_ID against the stub I/O system: each test registers its own UInt32 address, points
 * ADDR at a local value and calls __Process. xUnit builds a new instance per test, so the
 * constructor's EN and 4-byte ADDR settings start fresh each time. The registry is static and
 * rejects duplicate keys, so each test uses distinct addresses.
 */
using System;
using Eclr;
using RenbeTo;
using Xunit;

public class AddrToIdTests
{
    static readonly UIntPtr type = (UIntPtr)typeof(UInt32).TypeHandle.Value;
    readonly ADDR_TO_ID fb = new ADDR_TO_ID();

    public AddrToIdTests()
    {
        fb.EN = true;
        fb.ADDR.nLength = 4;
        fb.ADDR.pRuntimeTypeHandle = type;
    }

    [Fact]
    public unsafe void ConfiguredAddressGivesItsId()
    {
        UInt32 value = 0x30001;
        UInt32 id = IoSystem.Configure(type, BitConverter.GetBytes(value));
        fb.ADDR.pValue = &value;
        fb.__Process();
        Assert.True(fb.ENO);
        Assert.Equal(0u, fb.STATUS);
        Assert.Equal(id, fb.ID);
    }

    [Fact]
    public unsafe void UnconfiguredAddressIsInvalidAndEnFalseLeavesId()
    {
        UInt32 configured = 0x40001, value = 0x40002;
        IoSystem.Configure(type, BitConverter.GetBytes(configured));
        fb.ADDR.pValue = &value;
        fb.__Process();
        Assert.False(fb.ENO);
        Assert.Equal(0x40000112u, fb.STATUS);
        Assert.Equal(0u, fb.ID);

        // Even with value now equal to a configured address, EN false must leave ID at 0.
        fb.EN = false;
        value = configured;
        fb.__Process();
        Assert.False(fb.ENO);
        Assert.Equal(0u, fb.ID);
    }
}
