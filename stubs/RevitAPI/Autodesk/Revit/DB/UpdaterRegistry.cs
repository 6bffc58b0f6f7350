// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UpdaterRegistry.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Регистрация и триггеры апдейтеров хранятся в памяти
    public static class UpdaterRegistry
    {
        static readonly Dictionary<UpdaterId, IUpdater> updaters = new Dictionary<UpdaterId, IUpdater>();
        static readonly Dictionary<UpdaterId, List<KeyValuePair<ElementFilter, ChangeType>>> triggers = new Dictionary<UpdaterId, List<KeyValuePair<ElementFilter, ChangeType>>>();
        static readonly HashSet<UpdaterId> disabled = new HashSet<UpdaterId>();

        public static void RegisterUpdater(IUpdater updater) => RegisterUpdater(updater, false);
        public static void RegisterUpdater(IUpdater updater, bool isOptional)
        {
            UpdaterId id = updater.GetUpdaterId();
            if (updaters.ContainsKey(id)) throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is already registered.");
            updaters[id] = updater;
            triggers[id] = new List<KeyValuePair<ElementFilter, ChangeType>>();
        }
        public static void RegisterUpdater(IUpdater updater, Document document) => RegisterUpdater(updater, false);
        public static void RegisterUpdater(IUpdater updater, Document document, bool isOptional) => RegisterUpdater(updater, isOptional);
        public static void UnregisterUpdater(UpdaterId id) { updaters.Remove(id); triggers.Remove(id); disabled.Remove(id); }
        public static void UnregisterUpdater(UpdaterId id, Document document) => UnregisterUpdater(id);
        public static bool IsUpdaterRegistered(UpdaterId id) => updaters.ContainsKey(id);
        public static bool IsUpdaterRegistered(UpdaterId id, Document document) => IsUpdaterRegistered(id);
        public static void AddTrigger(UpdaterId id, ElementFilter filter, ChangeType change)
        {
            if (!updaters.ContainsKey(id)) throw new Autodesk.Revit.Exceptions.ArgumentException("The updater is not registered.");
            triggers[id].Add(new KeyValuePair<ElementFilter, ChangeType>(filter, change));
        }
        public static void AddTrigger(UpdaterId id, Document document, ElementFilter filter, ChangeType change) => AddTrigger(id, filter, change);
    }
}
