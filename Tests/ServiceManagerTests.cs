/*
 * Checks the XML text ParameterMappingBuilder produces for a runbook and its parameter items. Also
 * checks how the CallPrivateMethod extension picks, calls and fails on private methods of another
 * object.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.ZENLEREX.ServiceManager.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ServiceManagerTests
{
    /// <summary>
    /// Private targets for CallPrivateMethod: a two-int sum, a parameterless method with a result,
    /// and one that throws so the test can see how the exception comes back.
    /// </summary>
    private class Sample
    {
        private int Add(int a, int b) { return a + b; }
        private string Name() { return "sample"; }
        private void Fail() { throw new ArgumentException("inner"); }
    }

    [Fact]
    public void ParameterMappingListsItemsInOrderBeforeTheRunbookId()
    {
        var runbook = Guid.NewGuid();
        var first = new Guid("aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee");
        var builder = new ParameterMappingBuilder(runbook);
        builder.AddInRunbookParameterItem("Title", "System.WorkItem.Incident", "Title", first);
        builder.AddInRunbookParameterItem("Owner", "System.User", "Name", Guid.NewGuid());

        var text = builder.ToString();
        Assert.StartsWith("<?xml version=\"1.0\" encoding=\"utf-16\"?>" + Environment.NewLine, text);
        var root = XDocument.Parse(text).Root;
        // The children come as ParameterList then RunbookId, although the runbook id is the one
        // given first, to the constructor.
        Assert.Equal(new[] { "ParameterList", "RunbookId" }, root.Elements().Select(e => e.Name.LocalName));
        Assert.Equal(runbook, Guid.Parse(root.Element("RunbookId").Value));
        var items = root.Element("ParameterList").Elements("RunbookParameterItem").ToList();
        Assert.Equal(new[] { "Title", "Owner" }, items.Select(i => i.Element("Name").Value));
        // The fixed Guid makes the Id checkable: it must be written as its 32 hex digits, with no
        // hyphens or braces.
        Assert.Equal("aaaaaaaabbbbccccddddeeeeeeeeeeee", items[0].Element("Id").Value);
        Assert.Equal("$Context/Property[Type='System.WorkItem.Incident']/Title$", items[0].Element("Value").Value);
        // The second item, added the same way, must carry String, In and Root for its type,
        // direction and context.
        Assert.Equal(new[] { "String", "In", "Root" }, new[] { "Type", "Direction", "ContextInfo" }.Select(n => items[1].Element(n).Value));
    }

    [Fact]
    public void CallPrivateMethodFindsTheOverloadByArgumentTypes()
    {
        // The boxed ints 2 and 3 match Add(int, int), giving 5; a null argument array is accepted
        // for a method that takes no parameters.
        Assert.Equal(5, new object().CallPrivateMethod(new Sample(), "Add", new object[] { 2, 3 }));
        Assert.Equal("sample", new object().CallPrivateMethod(new Sample(), "Name", null));
    }

    [Fact]
    public void CallPrivateMethodErrors()
    {
        var missing = Assert.Throws<InvalidOperationException>(() => new object().CallPrivateMethod(new Sample(), "Missing", null));
        Assert.Equal("Method 'Missing' not found", missing.Message);
        // Argument types must match: a long does not find Add(int, int).
        Assert.Throws<InvalidOperationException>(() => new object().CallPrivateMethod(new Sample(), "Add", new object[] { 2L, 3L }));
        Assert.Throws<NullReferenceException>(() => new object().CallPrivateMethod(new Sample(), "Add", new object[] { 2, null }));
        // An exception raised inside the called method is expected back wrapped, with the original
        // ArgumentException as the inner exception.
        var wrapped = Assert.Throws<TargetInvocationException>(() => new object().CallPrivateMethod(new Sample(), "Fail", new object[0]));
        Assert.IsType<ArgumentException>(wrapped.InnerException);
    }
}
