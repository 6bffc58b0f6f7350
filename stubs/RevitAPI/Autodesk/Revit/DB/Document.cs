// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Document.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public class Document : IDisposable
    {
        // Хранилище элементов документа по Id (в порядке создания)
        readonly SortedDictionary<long, Element> elements = new SortedDictionary<long, Element>();
        readonly Dictionary<string, ElementId> parameterIds = new Dictionary<string, ElementId>();
        long nextId = 100000;
        internal Transaction openTransaction;
        string title;

        public Document(Autodesk.Revit.ApplicationServices.Application application = null, string pathName = "", bool isFamilyDocument = false)
        {
            Application = application ?? new Autodesk.Revit.ApplicationServices.Application();
            Application.Documents.Insert(this);
            PathName = pathName ?? "";
            IsFamilyDocument = isFamilyDocument;
            Settings = new Settings(this);
            ParameterBindings = new BindingMap(this);
            Create = new Autodesk.Revit.Creation.Document(this);
            FamilyCreate = new Autodesk.Revit.Creation.FamilyItemFactory(this);
            if (isFamilyDocument) FamilyManager = new FamilyManager(this);
            else
            {
                ProjectInformation = new ProjectInfo(this) { Category = Category.GetCategory(this, BuiltInCategory.OST_ProjectInformation) };
                ActiveProjectLocation = new ProjectLocation(this) { Name = "Внутренняя" };
            }
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public string PathName { get; internal set; }
        public string Title { get => title ?? (PathName.Length > 0 ? Path.GetFileNameWithoutExtension(PathName.Replace('\\', '/')) : "Проект1"); set => title = value; }
        public bool IsFamilyDocument { get; }
        public bool IsLinked { get; set; }
        public bool IsWorkshared { get; set; }
        public bool IsReadOnly { get; set; }
        public bool IsModifiable => openTransaction != null;
        public bool IsValidObject { get; private set; } = true;
        public View ActiveView { get; set; }
        public Settings Settings { get; }
        public BindingMap ParameterBindings { get; }
        public ProjectInfo ProjectInformation { get; }
        public FamilyManager FamilyManager { get; }
        public Family OwnerFamily { get; internal set; }
        public PrintManager PrintManager => printManager ?? (printManager = new PrintManager(this));
        PrintManager printManager;
        public Autodesk.Revit.Creation.Document Create { get; }
        public Autodesk.Revit.Creation.FamilyItemFactory FamilyCreate { get; }

        internal void AddElement(Element element)
        {
            long id = nextId++;
            element.Id = new ElementId(id);
            element.UniqueId = Guid.NewGuid() + "-" + id.ToString("x8");
            elements[id] = element;
        }
        internal IEnumerable<Element> Elements => elements.Values;
        internal ElementId NewId() => new ElementId(nextId++);

        // Id параметра проекта или общего параметра - Id его элемента ParameterElement, один на имя (guid) в документе
        internal ElementId ParameterId(Parameter p)
        {
            string key = p.IsShared ? p.GUID.ToString() : p.Definition.Name;
            if (!parameterIds.TryGetValue(key, out ElementId id) || GetElement(id) == null)
                parameterIds[key] = id = (p.IsShared ? new SharedParameterElement(this, p.Definition, p.GUID) : new ParameterElement(this, p.Definition)).Id;
            return id;
        }

        public Element GetElement(ElementId id)
        {
            if (id == null) throw new Autodesk.Revit.Exceptions.ArgumentNullException("id");
            return elements.TryGetValue(id.Value, out Element e) ? e : null;
        }
        // UniqueId сравнивается без учёта регистра (код хранит их в верхнем регистре)
        public Element GetElement(string uniqueId) => elements.Values.FirstOrDefault(e => string.Equals(e.UniqueId, uniqueId, StringComparison.OrdinalIgnoreCase));
        public Element GetElement(Reference reference) => GetElement(reference.ElementId);

        // Элементы, которые удаляются вместе с данным (тип, вид-владелец, основа, уровень...)
        internal List<ElementId> Dependents(ElementId id)
        {
            List<ElementId> result = new List<ElementId> { id };
            for (int i = 0; i < result.Count; i++)
                foreach (Element e in elements.Values)
                    if (!result.Contains(e.Id) && e.DependsOn(result[i])) result.Add(e.Id);
            return result;
        }

        public ICollection<ElementId> Delete(ElementId elementId)
        {
            if (GetElement(elementId) == null) throw new Autodesk.Revit.Exceptions.ArgumentException("The element does not exist in the document.");
            List<ElementId> deleted = Dependents(elementId);
            // удалённый параметр (ParameterElement) пропадает из привязок и из элементов
            foreach (ParameterElement pe in deleted.Select(GetElement).OfType<ParameterElement>().ToList())
            {
                ParameterBindings.Remove(pe.definition);
                foreach (Element e in elements.Values) e.parameters.RemoveAll(p => p.Id == pe.Id);
            }
            foreach (ElementId id in deleted) elements.Remove(id.Value);
            return deleted;
        }
        // Неиспользуемые элементы (очистка модели): типы, от которых не зависит ни один элемент; пустой набор категорий - все
        public ISet<ElementId> GetUnusedElements(ISet<ElementId> categories) =>
            new HashSet<ElementId>(elements.Values.OfType<ElementType>()
                .Where(t => (categories.Count == 0 || t.Category != null && categories.Contains(t.Category.Id)) && !elements.Values.Any(e => e != t && e.DependsOn(t.Id)))
                .Select(t => t.Id));
        public ICollection<ElementId> Delete(ICollection<ElementId> elementIds)
        {
            List<ElementId> deleted = new List<ElementId>();
            foreach (ElementId id in elementIds.ToList())
                if (GetElement(id) != null) deleted.AddRange(Delete(id));
            return deleted;
        }

        // Снимок состояния для отката транзакции: состав элементов, их имена, параметры и значения, данные хранилища,
        // положение и габарит, разъёмы (точки и соединения)
        internal Action Snapshot()
        {
            List<Element> els = elements.Values.ToList();
            var state = els.Select(e => new { e, e.name, ps = e.parameters.ToList(), ent = e.entities.ToDictionary(x => x.Key, x => x.Value), vals = e.parameters.Select(p => p.value).ToList(),
                loc = e.Location, point = (e.Location as LocationPoint)?.Point, rotation = (e.Location as LocationPoint)?.Rotation ?? 0, curve = (e.Location as LocationCurve)?.Curve, box = e.BoundingBox,
                cons = Connectors(e)?.Cast<Connector>().Select(c => new { c, c.Origin, refs = c.AllRefs.Cast<Connector>().ToList() }).ToList() }).ToList();
            return () =>
            {
                elements.Clear();
                foreach (var s in state)
                {
                    elements[s.e.Id.Value] = s.e;
                    s.e.name = s.name;
                    s.e.parameters = s.ps.ToList();
                    s.e.entities = s.ent.ToDictionary(x => x.Key, x => x.Value);
                    for (int i = 0; i < s.ps.Count; i++) s.ps[i].value = s.vals[i];
                    s.e.Location = s.loc;
                    if (s.loc is LocationPoint lp) { lp.Point = s.point; lp.Rotation = s.rotation; }
                    if (s.loc is LocationCurve lc) lc.Curve = s.curve;
                    s.e.BoundingBox = s.box;
                    if (s.cons == null) continue;
                    ConnectorSet set = Connectors(s.e);
                    foreach (Connector c in set.Cast<Connector>().ToList()) set.Erase(c);
                    foreach (var c in s.cons)
                    {
                        set.Insert(c.c);
                        c.c.Origin = c.Origin;
                        foreach (Connector r in c.c.AllRefs.Cast<Connector>().ToList()) c.c.AllRefs.Erase(r);
                        foreach (Connector r in c.refs) c.c.AllRefs.Insert(r);
                    }
                }
            };
        }
        static ConnectorSet Connectors(Element e) => e is MEPCurve m ? m.ConnectorManager.Connectors : (e as FamilyInstance)?.MEPModel?.ConnectorManager?.Connectors;

        public void Regenerate() { }
        public void Save()
        {
            if (PathName.Length == 0) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document has never been saved.");
            File.WriteAllText(PathName, Title);
        }
        public void Save(SaveOptions options) => Save();
        public void SaveAs(string filepath) { PathName = filepath; title = null; Save(); }
        public void SaveAs(string filepath, SaveAsOptions options) => SaveAs(filepath);
        public bool Close() => Close(false);
        public bool Close(bool saveModified)
        {
            if (openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document has an open transaction.");
            if (saveModified && PathName.Length > 0) Save();
            Application.Documents.Erase(this);
            Application.OnDocumentClosed(this);
            IsValidObject = false;
            return true;
        }

        public Units GetUnits() => units;
        public void SetUnits(Units units) => this.units = units;
        Units units = new Units(UnitSystem.Metric);

        // Семейство из файла: элемент Family и один тип с именем файла
        public bool LoadFamily(string filename) => LoadFamily(filename, out Family _);
        public bool LoadFamily(string filename, out Family family) => LoadFamily(filename, null, out family);
        public bool LoadFamily(string filename, IFamilyLoadOptions familyLoadOptions, out Family family)
        {
            string name = Path.GetFileNameWithoutExtension(filename.Replace('\\', '/'));
            family = null;
            if (!File.Exists(filename.Replace('\\', '/')) && !File.Exists(filename)) return false;
            if (elements.Values.OfType<Family>().Any(f => f.Name == name)) return false;
            family = new Family(this) { Name = name };
            new FamilySymbol(this, family) { Name = name };
            return true;
        }
        public Family LoadFamily(Document targetDocument) => LoadFamily(targetDocument, null);
        public Family LoadFamily(Document targetDocument, IFamilyLoadOptions familyLoadOptions)
        {
            // Revit не загружает семейство, пока в документе семейства или в целевом документе открыта транзакция
            if (openTransaction != null || targetDocument.openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is modifiable: close the transaction before LoadFamily.");
            Family family = targetDocument.elements.Values.OfType<Family>().FirstOrDefault(f => f.Name == Title);
            if (family == null)
            {
                family = new Family(targetDocument) { Name = Title };
                foreach (FamilyType t in FamilyManager.Types) new FamilySymbol(targetDocument, family) { Name = t.Name };
            }
            family.document = this;
            // перезагруженное семейство дает размещённым экземплярам свои новые параметры экземпляра
            foreach (FamilyInstance fi in targetDocument.elements.Values.OfType<FamilyInstance>().Where(x => x.Symbol?.Family == family).ToList()) family.GiveInstanceParameters(fi);
            return family;
        }
        public Document EditFamily(Family loadedFamily)
        {
            if (openTransaction != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is modifiable: close the transaction before EditFamily.");
            Document d = new Document(Application, "", true) { Title = loadedFamily.Name, OwnerFamily = loadedFamily };
            foreach (FamilySymbol s in loadedFamily.GetFamilySymbolIds().Select(GetElement).OfType<FamilySymbol>()) d.FamilyManager.NewType(s.Name);
            // элементы документа, из которого семейство загружено (линии, опорные плоскости...)
            foreach (Element e in loadedFamily.document?.Elements.Where(x => !(x is ParameterElement)).ToList() ?? new List<Element>()) e.CopyTo(d);
            return d;
        }

        public void EraseSchemaAndAllEntities(Schema schema)
        {
            foreach (Element e in elements.Values) e.entities.Remove(schema.GUID);
            Schema.Unregister(schema);
        }

        public PhaseArray Phases { get; } = new PhaseArray();
        // У проекта всегда есть активная площадка (по умолчанию - внутренняя, без смещения), одна на документ
        public ProjectLocation ActiveProjectLocation { get; set; }
        public ProjectLocationSet ProjectLocations => new ProjectLocationSet(elements.Values.OfType<ProjectLocation>());
        public bool IsModified { get; set; }
        public ICollection<ElementId> GetPrintSettingIds() => elements.Values.OfType<PrintSetting>().Select(e => e.Id).ToList();
        public ModelPath GetWorksharingCentralModelPath() => ModelPathUtils.ConvertUserVisiblePathToModelPath(IsWorkshared ? PathName : "");
        public void SynchronizeWithCentral(TransactWithCentralOptions transactOptions, SynchronizeWithCentralOptions syncOptions)
        {
            if (!IsWorkshared) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The document is not workshared.");
            Save();
        }
        public void SaveAs(ModelPath path, SaveAsOptions options) => SaveAs(ModelPathUtils.ConvertModelPathToUserVisiblePath(path), options);

        // Тип хранения встроенного параметра - по параметрам элементов документа
        public StorageType get_TypeOfStorage(BuiltInParameter parameterId) =>
            elements.Values.SelectMany(e => e.parameters).FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId)?.StorageType ?? StorageType.None;

        // Помещение (пространство) в точке: по контуру помещения в плане, иначе по габариту; фаза - фаза создания
        T SpatialAt<T>(XYZ point, Phase phase) where T : SpatialElement =>
            elements.Values.OfType<T>().FirstOrDefault(s => (phase == null || s.CreatedPhaseId == ElementId.InvalidElementId || s.CreatedPhaseId == phase.Id) && s.Contains(point));
        public Autodesk.Revit.DB.Architecture.Room GetRoomAtPoint(XYZ point) => SpatialAt<Autodesk.Revit.DB.Architecture.Room>(point, null);
        public Autodesk.Revit.DB.Architecture.Room GetRoomAtPoint(XYZ point, Phase phase) => SpatialAt<Autodesk.Revit.DB.Architecture.Room>(point, phase);
        public Autodesk.Revit.DB.Mechanical.Space GetSpaceAtPoint(XYZ point) => SpatialAt<Autodesk.Revit.DB.Mechanical.Space>(point, null);
        public Autodesk.Revit.DB.Mechanical.Space GetSpaceAtPoint(XYZ point, Phase phase) => SpatialAt<Autodesk.Revit.DB.Mechanical.Space>(point, phase);

        // Экспорт пишет пустой файл на каждый вид (вида в формате DWG/DXF заглушка не строит)
        public bool Export(string folder, string name, ICollection<ElementId> views, DWGExportOptions options) => ExportFiles(folder, name, views, ".dwg");
        public bool Export(string folder, string name, ICollection<ElementId> views, DXFExportOptions options) => ExportFiles(folder, name, views, ".dxf");
        bool ExportFiles(string folder, string name, ICollection<ElementId> views, string ext)
        {
            string stem = name.Length > 0 ? Path.GetFileNameWithoutExtension(name) : Title;
            foreach (ElementId id in views)
                File.WriteAllText(Path.Combine(folder, views.Count == 1 ? stem + ext : stem + "-" + GetElement(id).Name + ext), "");
            return true;
        }
        public void Export(string folder, string name, NavisworksExportOptions options)
        {
            if (!OptionalFunctionalityUtils.IsNavisworksExporterAvailable()) throw new Autodesk.Revit.Exceptions.OptionalFunctionalityNotAvailableException("The Navisworks exporter is not installed.");
            // модель в формате NWC заглушка не строит: пустой файл
            File.WriteAllText(Path.Combine(folder, name + ".nwc"), "");
        }

        // Импорт DWG: экземпляр импорта с именем файла на виде
        public bool Import(string file, DWGImportOptions options, View pDBView, out ElementId elementId)
        {
            elementId = ElementId.InvalidElementId;
            if (!File.Exists(file)) return false;
            ImportInstance i = new ImportInstance(this) { Name = Path.GetFileName(file), OwnerViewId = options.ThisViewOnly || pDBView is ViewDrafting ? pDBView.Id : ElementId.InvalidElementId };
            elementId = i.Id;
            return true;
        }

        // Изображение вида: файл на каждый вид набора (имя: путь - тип вида - имя вида), вид заглушка не рисует
        public void ExportImage(ImageExportOptions options)
        {
            string ext = options.HLRandWFViewsFileType == ImageFileType.PNG ? ".png" : options.HLRandWFViewsFileType == ImageFileType.BMP ? ".bmp" : ".jpg";
            foreach (View v in (options.ExportRange == ExportRange.SetOfViews ? options.views : new List<ElementId> { ActiveView.Id }).Select(GetElement).OfType<View>())
                File.WriteAllBytes(options.FilePath + " - " + v.ViewType + " - " + v.Name + ext, new byte[0]);
        }

        public WorksetTable GetWorksetTable() => worksets ?? (worksets = new WorksetTable());
        WorksetTable worksets;

        public void Dispose() { }
    }
}
