/*
 * Walks the document's parameter bindings and splits them into shared and local project
 * parameters, each with the id of the element that carries its definition. Before the walk, shared
 * carriers are indexed by GUID and non-shared ParameterElements by definition name. For each
 * element binding, a parameter read from some element in a bound category supplies the GUID that
 * decides whether the entry is shared. The carrier is then looked up by GUID or by name. The
 * helpers swallow exceptions and return null, so a failed lookup leaves the id invalid instead of
 * aborting the walk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace LannoVo
{
    public static class ProjectParamsReader
    {
        /// <summary>
        /// Возвращает списки общих и локальных параметров проекта с корректным Revit Id элемента-носителя.
        /// ВНИМАНИЕ: имена глобальных параметров/переменных не включаются в результат.
        /// </summary>
        public static (IList<ProjectParamInfo> shared, IList<ProjectParamInfo> local) GetProjectParametersWithIds(Document doc)
        {
            var shared = new List<ProjectParamInfo>();
            var local = new List<ProjectParamInfo>();

            // Собираем все SharedParameterElement проекта (носители общих параметров)
            var sharedPEs = new FilteredElementCollector(doc)
                .OfClass(typeof(SharedParameterElement))
                .Cast<SharedParameterElement>()
                .ToList();

            // Карта: GUID -> SharedParameterElement
            var sharedByGuid = new Dictionary<Guid, SharedParameterElement>();
            foreach (var spe in sharedPEs)
            {
                // The first carrier seen for a GUID wins, and later duplicates are ignored.
                if (!sharedByGuid.ContainsKey(spe.GuidValue))
                    sharedByGuid.Add(spe.GuidValue, spe);
            }
            // Карта: Name -> ParameterElement (для локальных). Только для НЕ-Shared ParameterElement.
            var localPEsByName = new Dictionary<string, List<ParameterElement>>(StringComparer.Ordinal);
            foreach (var pe in new FilteredElementCollector(doc).OfClass(typeof(ParameterElement)).Cast<ParameterElement>())
            {
                if (pe is SharedParameterElement) continue; // общие считаем отдельно
                // Each name keeps a list of all elements with that name, but the local fallback
                // below takes only the first one.
                string actualName = pe.GetDefinition()?.Name ?? "";
                if (!localPEsByName.TryGetValue(actualName, out var list))
                    localPEsByName[actualName] = list = new List<ParameterElement>();
                list.Add(pe);
            }

            // Пройдём по всем привязанным параметрам проекта
            BindingMap map = doc.ParameterBindings;
            var it = map.ForwardIterator();
            // Reset places the iterator before the first entry, so MoveNext must succeed before
            // Key can be read.
            it.Reset();

            while (it.MoveNext())
            {
                Definition def = it.Key;
                // Only element bindings (instance or type) are kept; any other binding appears in
                // neither result list.
                if (((DefinitionBindingMap)map)[def] is not ElementBinding b)
                    continue;

                bool isInstance = b is InstanceBinding;

                // Null categories become an empty list. No sample parameter is then found, the
                // GUID stays null, and the entry is classified as local.
                var cats = b.Categories?.Cast<Category>().ToList() ?? new List<Category>();
                var sampleParam = TryGetSampleParameter(doc, def, cats, isInstance);

                // Sharedness depends on finding an element that actually has the parameter. If
                // none exists in the bound categories, the entry goes to the local list.
                var guid = TryGetSharedGuid(sampleParam);
                bool isShared = guid.HasValue;

                SharedParameterElement
                    spe = null;
                ElementId speId = ElementId.InvalidElementId;

                if (isShared)
                {
                    // The fallback order is the GUID map, then a Lookup in the document, then the
                    // first carrier whose definition name matches. A carrier that throws while
                    // being read counts as a mismatch.
                    if (guid.HasValue && !sharedByGuid.TryGetValue(guid.Value, out spe))
                    {
                        spe = SharedParameterElement.Lookup(doc, guid.Value);
                        if (spe == null)
                        {
                            spe = sharedPEs.FirstOrDefault(x => { try { return x.GetDefinition()?.Name == def.Name; } catch { return false; } });
                        }
                    }
                    if (spe != null)
                        speId = spe.Id;
                }
                else
                {
                    // A reference match on the definition is preferred. Only if none is found is
                    // the first local element with the same name used.
                    var pe = FindParameterElementByDefinition(doc, def) ??
                             (localPEsByName.TryGetValue(def.Name, out var byName) ? byName.FirstOrDefault() : null);
                    if (pe != null)
                        speId = pe.Id;
                }

                var info = new ProjectParamInfo
                {
                    Name = def.Name,
                    IsShared = isShared,
                    Guid = guid,
                    IsInstance = isInstance,
                    Categories = cats,
                    Spe = spe,                // вернём найденный SharedParameterElement (удобно для внутренних проверок)
                    ParameterElementId = speId // 🔑 Реальный Revit Id элемента-носителя
                };

                if (isShared) shared.Add(info);
                else local.Add(info);
            }

            return (shared, local);
        }

        // ===== helpers =====

        private static Guid? TryGetSharedGuid(Parameter p)
        {
            if (p == null) return null;
            if (p.IsShared)
            {
                // Reading GUID can throw, so the ExternalDefinition check below is the second
                // source.
                try { return p.GUID; } catch { }
            }
            if (p.Definition is ExternalDefinition ext) return ext.GUID;
            return null;
        }

        private static Parameter TryGetSampleParameter(Document doc, Definition def, IList<Category> cats, bool isInstance)
        {
            foreach (var cat in cats)
            {
                try
                {
                    // The category id value is cast to BuiltInCategory. A failure in this
                    // category's query is caught, and the loop moves on to the next category.
                    var longValue = cat.Id.Value;
                    var bic = (BuiltInCategory)longValue;

                    var colBase = new FilteredElementCollector(doc).OfCategory(bic);
                    // Instance bindings are sampled from placed elements, and type bindings from
                    // element types.
                    colBase = isInstance ? colBase.WhereElementIsNotElementType() : colBase.WhereElementIsElementType();

                    // Elements are scanned until one returns the parameter for this definition.
                    var element = colBase.FirstOrDefault(x => x?.get_Parameter(def) != null);
                    if (element != null)
                        return element.get_Parameter(def);
                }
                catch { }
            }
            return null;
        }

        private static ParameterElement FindParameterElementByDefinition(Document doc, Definition def)
        {
            // Ищем локальный параметр проекта, у которого его внутреннее определение == def
            // (сравнение по ссылке).
            foreach (var pe in new FilteredElementCollector(doc).OfClass(typeof(ParameterElement)).Cast<ParameterElement>())
            {
                if (pe is SharedParameterElement) continue;
                try
                {
                    // The object cast forces a reference comparison, so no overloaded equality on
                    // Definition is used.
                    if ((object)pe.GetDefinition() == def)
                        return pe;
                }
                catch { }
            }
            return null;
        }
    }
}
