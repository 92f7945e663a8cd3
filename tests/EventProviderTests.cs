/*
 * Drives the event providers through an OutlookObject. Each test builds an object that sources one
 * event interface and gets its X_Event view through ComEvents.Of. It then attaches handlers, fires
 * events by DISPID and checks what the handlers received. The tests cover four cases: each event
 * reaching only its own handler with its own arguments, a by-ref cancel flowing back to the firer,
 * removing one of several handlers, and sinks being unadvised by Dispose and by finalization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Outlook;
using OutlookStandIn;
using Xunit;

public class EventProviderTests
{
    /// <summary>
    /// Eighteen event interfaces, each one run as a case of
    /// EachEventFiredByOutlookRunsItsOwnHandlerWithItsArguments.
    /// </summary>
    public static TheoryData<Type> Sources => new TheoryData<Type>
    {
        typeof(ApplicationEvents_Event), typeof(ApplicationEvents_11_Event), typeof(ExplorerEvents_10_Event),
        typeof(NavigationGroupsEvents_12_Event), typeof(NavigationPaneEvents_12_Event), typeof(AccountsEvents_Event),
        typeof(AccountSelectorEvents_Event), typeof(OutlookBarShortcutsEvents_Event), typeof(OutlookBarPaneEvents_Event),
        typeof(OlkPageControlEvents_Event), typeof(OlkTimeZoneControlEvents_Event), typeof(OlkComboBoxEvents_Event),
        typeof(OlkOptionButtonEvents_Event), typeof(OlkTextBoxEvents_Event), typeof(ItemEvents_10_Event),
        typeof(InspectorEvents_10_Event), typeof(OlkCommandButtonEvents_Event), typeof(OlkInfoBarEvents_Event),
    };

    /// <summary>
    /// xUnit makes a new instance for each test case, so this list starts empty in every case. The
    /// handlers compiled by Recorder close over it.
    /// </summary>
    readonly List<(string Event, object[] Args)> seen = new List<(string, object[])>();

    [Theory, MemberData(nameof(Sources))]
    public void EachEventFiredByOutlookRunsItsOwnHandlerWithItsArguments(Type eventInterface)
    {
        var (outlook, events) = Subscribe(eventInterface);
        int n = 0;
        foreach (MethodInfo method in SourceOf(eventInterface).GetMethods())
        {
            // n counts across every parameter of every event, so no two arguments in a case share
            // a value. For example, the third parameter overall gets 3 as an int or 3.5 as a
            // float, while bools only alternate. A handler wired to the wrong event, or given
            // shuffled arguments, then fails Assert.Equal.
            object[] args = method.GetParameters().Select(p => DistinctValue(p.ParameterType, ++n)).ToArray();
            seen.Clear();
            // Fire gets a copy, so its write-back of by-ref arguments cannot change args, which
            // stays the expected list.
            outlook.Fire(method.GetCustomAttribute<DispIdAttribute>().Value, (object[])args.Clone());
            // Expects exactly one recorded call; a DISPID that also reached another event's
            // handler fails here.
            var (name, got) = Assert.Single(seen);
            Assert.Equal(method.Name, name);
            Assert.Equal(args, got);
        }
        ((IDisposable)events).Dispose();
    }

    [Fact]
    public void CancelSetByAHandlerReachesOutlook()
    {
        var outlook = new OutlookObject(typeof(ApplicationEvents_11));
        var events = ComEvents.Of<ApplicationEvents_11_Event>(outlook);
        events.ItemSend += (object item, ref bool cancel) => cancel = true;

        // args[1] starts as false. It reads true only if the handler's write to its ref parameter
        // went back through the sink and into the array that Fire returns.
        object[] args = outlook.Fire(61442, new object(), false);

        Assert.Equal(true, args[1]);
    }

    [Theory]
    [InlineData(typeof(ApplicationEvents_11_Event), "NewMailEx", 64181)]
    [InlineData(typeof(ItemEvents_10_Event), "PropertyChange", 61449)]
    public void RemovingAHandlerLeavesTheOthersRunning(Type eventInterface, string eventName, int dispId)
    {
        var outlook = new OutlookObject(SourceOf(eventInterface));
        object events = EventsOf(eventInterface, outlook);
        EventInfo e = eventInterface.GetEvent(eventName);
        var ran = new List<string>();
        Delegate Handler(string name)
        {
            Action<string> handler = value => ran.Add(name + " " + value);
            // Binds the closure to the event's own handler type. Each call gives a new delegate,
            // so only the exact instance passed to AddEventHandler can remove it.
            return Delegate.CreateDelegate(e.EventHandlerType, handler.Target, handler.Method);
        }
        Delegate first = Handler("first");
        e.AddEventHandler(events, first);
        e.AddEventHandler(events, Handler("second"));

        // Removing a delegate that was never added must neither throw nor disturb the two that
        // were added.
        e.RemoveEventHandler(events, Handler("never added"));
        outlook.Fire(dispId, "a");
        e.RemoveEventHandler(events, first);
        outlook.Fire(dispId, "b");

        Assert.Equal(new[] { "first a", "second a", "second b" }, ran);
    }

    [Theory]
    [InlineData(typeof(ExplorerEvents_10_Event))]
    [InlineData(typeof(OlkTextBoxEvents_Event))]
    [InlineData(typeof(NavigationGroupsEvents_12_Event))]
    [InlineData(typeof(ItemEvents_10_Event))]
    [InlineData(typeof(ApplicationEvents_11_Event))]
    [InlineData(typeof(OlkTimeZoneControlEvents_Event))]
    public void DisposeUnadvisesEverySink(Type eventInterface)
    {
        var (outlook, events) = Subscribe(eventInterface);

        ((IDisposable)events).Dispose();
        // Each DISPID comes from the source interface, so Fire finds its method and does not
        // throw. Any sink still advised would add to seen.
        FireEveryEvent(outlook, eventInterface);

        Assert.Empty(seen);
    }

    [Fact]
    public void AProviderCollectedWithoutDisposeUnadvisesEverySink()
    {
        OutlookObject outlook = SubscribeAndDropTheProvider(typeof(OlkOptionButtonEvents_Event));

        // Collecting and then waiting for finalizers runs the dropped provider's finalizer, whose
        // teardown must unadvise the sinks just as Dispose does.
        GC.Collect();
        GC.WaitForPendingFinalizers();
        FireEveryEvent(outlook, typeof(OlkOptionButtonEvents_Event));

        Assert.Empty(seen);
    }

    /// <summary>
    /// NoInlining keeps the provider reference in this method's own frame. Once the method returns,
    /// no local of the calling test keeps the provider alive for the GC.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    OutlookObject SubscribeAndDropTheProvider(Type eventInterface) => Subscribe(eventInterface).Item1;

    static void FireEveryEvent(OutlookObject outlook, Type eventInterface)
    {
        foreach (MethodInfo method in SourceOf(eventInterface).GetMethods())
            outlook.Fire(method.GetCustomAttribute<DispIdAttribute>().Value,
                method.GetParameters().Select(p => DistinctValue(p.ParameterType, 1)).ToArray());
    }

    static Type SourceOf(Type eventInterface) =>
        eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().SourceInterface;

    static object EventsOf(Type eventInterface, OutlookObject outlook) =>
        typeof(ComEvents).GetMethod(nameof(ComEvents.Of)).MakeGenericMethod(eventInterface).Invoke(null, new object[] { outlook });

    // An Outlook stand-in sourcing the interface, and X_Event got from it the runtime's way, with a recording handler on every event.
    (OutlookObject, object) Subscribe(Type eventInterface)
    {
        var outlook = new OutlookObject(SourceOf(eventInterface));
        object events = EventsOf(eventInterface, outlook);
        foreach (EventInfo e in eventInterface.GetEvents())
            e.AddEventHandler(events, Recorder(e));
        return (outlook, events);
    }

    Delegate Recorder(EventInfo e)
    {
        // A by-ref parameter such as ref bool gives a ParameterExpression of type bool with
        // IsByRef set. The Convert below therefore boxes its value while the lambda still matches
        // the delegate's ref signature.
        var parameters = e.EventHandlerType.GetMethod("Invoke").GetParameters()
            .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
        Action<string, object[]> record = (name, args) => seen.Add((name, args));
        var body = Expression.Invoke(Expression.Constant(record), Expression.Constant(e.Name),
            Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
        return Expression.Lambda(e.EventHandlerType, body, parameters).Compile();
    }

    static object DistinctValue(Type type, int n)
    {
        if (type.IsByRef) type = type.GetElementType();
        if (type == typeof(bool)) return n % 2 == 0;
        if (type == typeof(int)) return n;
        if (type == typeof(float)) return n + 0.5f;
        if (type == typeof(string)) return "value " + n;
        if (type.IsEnum) return Enum.ToObject(type, n);
        if (type == typeof(object)) return new object();
        // Interface-typed parameters, such as Outlook objects, get a fresh proxy.
        // DispatchProxy.Create accepts only interface types, so any other type reaching this line
        // would throw.
        return DispatchProxy.Create(type, typeof(OutlookThing));
    }

    // Any Outlook object handed to a handler: none of its members is called.
    public class OutlookThing : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args) => throw new NotSupportedException();
    }
}
