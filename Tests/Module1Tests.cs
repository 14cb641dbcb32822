/*
 * Checks that Module1's typed wrappers pass a target and a source store object to the header
 * assignment and return the target's own address. Afterwards the target carries the source's
 * handle and version.
 */
using System;
using Xunit;

public class Module1Tests
{
    [Fact]
    public unsafe void WrappersHandBothObjectsToTheStoreAndReturnTheFirst()
    {
        // Local struct variables have fixed addresses, so & can be taken here without a fixed
        // block.
        var target = new SConfigStore.SIppbxServer.CMPublicAccessPrefixEntry();
        var source = new SConfigStore.SIppbxServer.CMPublicAccessPrefixEntry();
        source.Object.Handle = new IntPtr(17);
        source.Object.Version = 3;

        var returned = Module1.vrj(&target, &source);

        Assert.True(returned == &target);
        Assert.Equal(new IntPtr(17), target.Object.Handle);
        Assert.Equal(3, target.Object.Version);
    }

    [Fact]
    public unsafe void EachAreaKeepsItsOwnWrapper()
    {
        var portTarget = new SConfigStore.SPhoneClient.CMUserNumberMappingViewEntrySortableCollection();
        var portSource = new SConfigStore.SPhoneClient.CMUserNumberMappingViewEntrySortableCollection();
        portSource.Object.Version = 9;
        Assert.True(Module1.wci(&portTarget, &portSource) == &portTarget);
        Assert.Equal(9, portTarget.Object.Version);
        Assert.Equal(0, portSource.Object.Handle.ToInt32());
    }
}
