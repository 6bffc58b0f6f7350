// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ExternalEvent.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class ExternalEvent
    {
        static readonly List<ExternalEvent> pending = new List<ExternalEvent>();
        readonly IExternalEventHandler handler;

        ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler);

        public bool IsPending => pending.Contains(this);

        // Как в Revit: обработчик выполнится в ближайший простой
        public ExternalEventRequest Raise()
        {
            if (IsPending) return ExternalEventRequest.Pending;
            pending.Add(this);
            return ExternalEventRequest.Accepted;
        }

        public void Dispose() => pending.Remove(this);

        internal static void ExecutePending(UIApplication app)
        {
            ExternalEvent[] ready = pending.ToArray();
            pending.Clear();
            foreach (ExternalEvent e in ready) e.handler.Execute(app);
        }
    }
}
