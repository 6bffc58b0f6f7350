// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyManager.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Параметры и типоразмеры документа семейства; значения хранятся у каждого типа
    public class FamilyManager
    {
        readonly Document document;
        readonly List<FamilyParameter> parameters = new List<FamilyParameter>();
        readonly List<FamilyType> types = new List<FamilyType>();
        internal FamilyManager(Document document) { this.document = document; }

        // Параметры, элементы которых есть в документе: удаление элемента параметра удаляет и параметр
        List<FamilyParameter> Live => parameters.Where(p => document.GetElement(p.Id) != null).ToList();
        public FamilyParameterSet Parameters => new FamilyParameterSet(Live);
        public IList<FamilyParameter> GetParameters() => Live;
        public FamilyTypeSet Types => new FamilyTypeSet(types);
        public FamilyType CurrentType { get; set; }
        public FamilyParameter get_Parameter(string name) => Live.FirstOrDefault(p => p.Definition.Name == name);
        public FamilyParameter get_Parameter(Guid guid) => Live.FirstOrDefault(p => p.GUID == guid);
        public FamilyParameter get_Parameter(Definition definition) => get_Parameter(definition.Name);

        public FamilyType NewType(string typeName)
        {
            if (types.Any(t => t.Name == typeName)) throw new Autodesk.Revit.Exceptions.ArgumentException("Type name is already in use.");
            FamilyType t = new FamilyType(typeName) { values = CurrentType == null ? new Dictionary<ElementId, object>() : new Dictionary<ElementId, object>(CurrentType.values) };
            types.Add(t);
            return CurrentType = t;
        }
        public void RenameCurrentType(string typeName) => CurrentType.Name = typeName;
        public void DeleteCurrentType() { types.Remove(CurrentType); CurrentType = types.FirstOrDefault(); }

        FamilyParameter Add(Definition definition, bool isInstance, Guid guid)
        {
            if (get_Parameter(definition.Name) != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A parameter with this name already exists: " + definition.Name);
            FamilyParameter p = new FamilyParameter(document, definition, isInstance, guid);
            parameters.Add(p);
            return p;
        }
        // Общий параметр в семействе: внутреннее определение (имя, тип, группа) и GUID из файла
        public FamilyParameter AddParameter(ExternalDefinition familyDefinition, ForgeTypeId groupTypeId, bool isInstance) =>
            Add(new InternalDefinition(familyDefinition.Name, familyDefinition.GetDataType()) { GroupTypeId = groupTypeId }, isInstance, familyDefinition.GUID);
        public FamilyParameter AddParameter(ExternalDefinition familyDefinition, BuiltInParameterGroup parameterGroup, bool isInstance) =>
            AddParameter(familyDefinition, ParameterUtils.GetParameterGroupTypeId(parameterGroup), isInstance);
        public FamilyParameter AddParameter(string parameterName, ForgeTypeId groupTypeId, ForgeTypeId specTypeId, bool isInstance) =>
            Add(new InternalDefinition(parameterName, specTypeId) { GroupTypeId = groupTypeId }, isInstance, Guid.Empty);
        // Замена - новый параметр на месте прежнего, с его значениями и формулой; элемент прежнего общего параметра
        // остаётся в документе, элемент прежнего параметра семейства удаляется
        FamilyParameter Replace(FamilyParameter current, Definition definition, bool isInstance, Guid guid)
        {
            FamilyParameter p = new FamilyParameter(document, definition, isInstance, guid) { Formula = current.Formula };
            parameters[parameters.IndexOf(current)] = p;
            foreach (FamilyType t in types)
                if (t.values.TryGetValue(current.Id, out object v)) { t.values.Remove(current.Id); t.values[p.Id] = v; }
            if (!current.IsShared && document.GetElement(current.Id) != null) document.Delete(current.Id);
            return p;
        }
        public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, ExternalDefinition familyDefinition, ForgeTypeId groupTypeId, bool isInstance) =>
            Replace(currentParameter, new InternalDefinition(familyDefinition.Name, familyDefinition.GetDataType()) { GroupTypeId = groupTypeId }, isInstance, familyDefinition.GUID);
        public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, string parameterName, ForgeTypeId groupTypeId, bool isInstance) =>
            Replace(currentParameter, new InternalDefinition(parameterName, currentParameter.Definition.GetDataType()) { GroupTypeId = groupTypeId }, isInstance, Guid.Empty);
        public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, ExternalDefinition familyDefinition, BuiltInParameterGroup parameterGroup, bool isInstance) =>
            ReplaceParameter(currentParameter, familyDefinition, ParameterUtils.GetParameterGroupTypeId(parameterGroup), isInstance);
        public FamilyParameter ReplaceParameter(FamilyParameter currentParameter, string parameterName, BuiltInParameterGroup parameterGroup, bool isInstance) =>
            ReplaceParameter(currentParameter, parameterName, ParameterUtils.GetParameterGroupTypeId(parameterGroup), isInstance);
        public void RenameParameter(FamilyParameter familyParameter, string name) =>
            familyParameter.Definition = new InternalDefinition(name, familyParameter.Definition.GetDataType()) { GroupTypeId = familyParameter.Definition.GroupTypeId };
        public void RemoveParameter(FamilyParameter familyParameter)
        {
            parameters.Remove(familyParameter);
            foreach (FamilyType t in types) t.values.Remove(familyParameter.Id);
            if (!familyParameter.IsShared) document.Delete(familyParameter.Id);
        }
        public void MakeType(FamilyParameter familyParameter) => familyParameter.IsInstance = false;
        public void MakeInstance(FamilyParameter familyParameter) => familyParameter.IsInstance = true;
        public void SetFormula(FamilyParameter familyParameter, string formula) => familyParameter.Formula = formula;

        void Store(FamilyParameter p, object value)
        {
            if (CurrentType == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The family has no current type.");
            CurrentType.values[p.Id] = value;
        }
        public void Set(FamilyParameter familyParameter, string value) => Store(familyParameter, value);
        public void Set(FamilyParameter familyParameter, int value) => Store(familyParameter, value);
        public void Set(FamilyParameter familyParameter, double value) => Store(familyParameter, value);
        public void Set(FamilyParameter familyParameter, ElementId value) => Store(familyParameter, value);
        public void SetValueString(FamilyParameter familyParameter, string value)
        {
            if (familyParameter.StorageType == StorageType.Double) Store(familyParameter, double.Parse(value, CultureInfo.CurrentCulture));
            else if (familyParameter.StorageType == StorageType.Integer) Store(familyParameter, int.Parse(value));
            else Store(familyParameter, value);
        }
    }
}
