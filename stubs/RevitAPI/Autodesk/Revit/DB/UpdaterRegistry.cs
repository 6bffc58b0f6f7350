// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UpdaterRegistry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Регистрация и триггеры апдейтеров хранятся в памяти; при фиксации транзакции, внутри неё, выполняются апдейтеры,
    // триггеры которых совпали с изменёнными или удалёнными элементами, как в Revit
    public static class UpdaterRegistry
    {
        static readonly Dictionary<UpdaterId, IUpdater> updaters = new Dictionary<UpdaterId, IUpdater>();
        // триггер: фильтр и вид изменения
        static readonly Dictionary<UpdaterId, List<Tuple<ElementFilter, ChangeType>>> triggers = new Dictionary<UpdaterId, List<Tuple<ElementFilter, ChangeType>>>();

        public static void RegisterUpdater(IUpdater updater, bool isOptional)
        {
            UpdaterId id = updater.GetUpdaterId();
            if (updaters.ContainsKey(id)) throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is already registered.");
            updaters[id] = updater;
            triggers[id] = new List<Tuple<ElementFilter, ChangeType>>();
        }
        public static void UnregisterUpdater(UpdaterId id) { updaters.Remove(id); triggers.Remove(id); }
        public static bool IsUpdaterRegistered(UpdaterId id) => updaters.ContainsKey(id);
        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change)
        {
            if (!updaters.ContainsKey(id)) throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is not registered.");
            triggers[id].Add(Tuple.Create(filter, change));
        }

        // Состояние элементов документа в начале транзакции: геометрия (положение и габарит), прочие данные (имя, тип, хранилище)
        // и значения параметров (параметр, который Revit даёт при первом обращении, изменением не считается, пока его не задали)
        internal static Dictionary<Element, Tuple<double[], object[], Dictionary<Parameter, object>>> State(Document document) =>
            document.Elements.ToDictionary(e => e, e => Tuple.Create(Geometry(e), new object[] { e.name, e.GetTypeId() }.Concat(e.entities.Values).ToArray(),
                e.parameters.ToDictionary(p => p, p => p.value)));

        static double[] Geometry(Element e)
        {
            List<XYZ> points = new List<XYZ>();
            if (e.Location is LocationPoint lp) points.AddRange(new[] { lp.Point, new XYZ(lp.Rotation, 0, 0) });
            if (e.Location is LocationCurve lc && lc.Curve != null && lc.Curve.IsBound) points.AddRange(new[] { lc.Curve.GetEndPoint(0), lc.Curve.Evaluate(0.5, true), lc.Curve.GetEndPoint(1) });
            if (e.BoundingBox != null) points.AddRange(new[] { e.BoundingBox.Min, e.BoundingBox.Max, e.BoundingBox.Transform?.Origin, e.BoundingBox.Transform?.BasisX });
            return points.Where(p => p != null).SelectMany(p => new[] { p.X, p.Y, p.Z }).ToArray();
        }

        // Апдейтеры по приоритету: каждому - его изменённые и удалённые элементы, совпавшие с его триггерами
        internal static void Execute(Document document, Dictionary<Element, Tuple<double[], object[], Dictionary<Parameter, object>>> before)
        {
            List<Element> deleted = before.Keys.Where(e => document.GetElement(e.Id) != e).ToList();
            Dictionary<Element, Tuple<double[], object[], Dictionary<Parameter, object>>> after = State(document);
            List<Element> geometry = after.Keys.Where(e => before.ContainsKey(e) && !before[e].Item1.SequenceEqual(after[e].Item1)).ToList();
            List<Element> any = after.Keys.Where(e => before.ContainsKey(e) && (geometry.Contains(e) || !before[e].Item2.SequenceEqual(after[e].Item2)
                || before[e].Item3.Any(p => !after[e].Item3.TryGetValue(p.Key, out object v) || !Equals(v, p.Value))
                || after[e].Item3.Keys.Any(p => p.isSet && !before[e].Item3.ContainsKey(p)))).ToList();
            List<KeyValuePair<UpdaterId, IUpdater>> work = updaters.OrderBy(u => u.Value.GetChangePriority()).ToList();
            foreach (KeyValuePair<UpdaterId, IUpdater> u in work)
            {
                List<Tuple<ElementFilter, ChangeType>> ts = triggers.TryGetValue(u.Key, out var list) ? list : new List<Tuple<ElementFilter, ChangeType>>();
                Func<IEnumerable<Element>, string, List<ElementId>> match = (els, kind) =>
                    els.Where(e => ts.Any(t => t.Item2.Kind == kind && t.Item1.PassesFilter(e))).Select(e => e.Id).ToList();
                List<ElementId> modified = match(geometry, "geometry").Union(match(any, "any")).ToList(), removed = match(deleted, "delete");
                if (modified.Count == 0 && removed.Count == 0) continue;
                // исключение апдейтера Revit показывает как ошибку, транзакция фиксируется
                try { u.Value.Execute(new UpdaterData(document, new List<ElementId>(), modified, removed)); }
                catch (Exception ex) { Console.Error.WriteLine("Updater " + u.Value.GetUpdaterName() + " failed: " + ex.Message); }
            }
        }
    }
}
