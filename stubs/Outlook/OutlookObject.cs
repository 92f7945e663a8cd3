// Stand-in for the Outlook host: an Outlook object (Application, Explorer, an item, a control…) as a
// connectable COM object. It holds one connection point per event interface it sources; Fire does what
// Outlook does when an event happens: it calls the event's method, found by DISPID, on every advised sink.
namespace OutlookStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public sealed class OutlookObject : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);
        const int DISP_E_MEMBERNOTFOUND = unchecked((int)0x80020003);

        readonly List<ConnectionPoint> points = new List<ConnectionPoint>();

        public OutlookObject(params Type[] sourceInterfaces)
        {
            foreach (Type sourceInterface in sourceInterfaces)
                points.Add(new ConnectionPoint(this, sourceInterface));
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            Guid iid = riid;
            ppCP = points.FirstOrDefault(p => p.SourceInterface.GUID == iid)
                ?? throw new COMException("No connection point for " + iid, CONNECT_E_NOCONNECTION);
        }

        /// <summary>
        /// Throws NotImplementedException, which reaches a COM caller as E_NOTIMPL. A real
        /// connectable object must return an enumerator of its connection points here, because COM
        /// disallows E_NOTIMPL for this method.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotImplementedException();

        /// <summary>Fires the event with this DISPID on every advised sink; returns args, with by-ref results set.</summary>
        public object[] Fire(int dispId, params object[] args)
        {
            var targets = points.Select(p => (point: p, method: p.SourceInterface.GetMethods()
                    .FirstOrDefault(m => m.GetCustomAttribute<DispIdAttribute>()?.Value == dispId)))
                .Where(t => t.method != null).ToList();
            if (targets.Count == 0)
                throw new COMException("No event with DISPID " + dispId, DISP_E_MEMBERNOTFOUND);
            foreach (var (point, method) in targets)
                foreach (object sink in point.Sinks.Values.ToList())
                    method.Invoke(sink, args);
            return args;
        }

        sealed class ConnectionPoint : IConnectionPoint
        {
            readonly OutlookObject container;
            int lastCookie;
            public readonly Type SourceInterface;
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();

            public ConnectionPoint(OutlookObject container, Type sourceInterface)
            {
                this.container = container;
                SourceInterface = sourceInterface;
            }

            public void GetConnectionInterface(out Guid pIID) => pIID = SourceInterface.GUID;

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = container;

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!SourceInterface.IsInstanceOfType(pUnkSink))
                    throw new COMException("The sink does not implement " + SourceInterface.Name, CONNECT_E_CANNOTCONNECT);
                pdwCookie = ++lastCookie;
                Sinks.Add(pdwCookie, pUnkSink);
            }

            public void Unadvise(int dwCookie)
            {
                if (!Sinks.Remove(dwCookie))
                    throw new COMException("No connection with cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }

            public void EnumConnections(out IEnumConnections ppEnum) => throw new NotImplementedException();
        }
    }
}
