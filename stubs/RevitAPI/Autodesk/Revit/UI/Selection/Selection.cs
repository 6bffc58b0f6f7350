// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Selection.Selection.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    // Выбор возвращает то, что в него положили; указание (Pick*) берёт ответ из очереди PickAnswers,
    // а без ответа отменяется, как по Esc пользователя
    public class Selection
    {
        readonly Document document;
        List<ElementId> ids = new List<ElementId>();
        public Selection(Document document) { this.document = document; }
        public Queue<object> PickAnswers { get; } = new Queue<object>();

        public ICollection<ElementId> GetElementIds() => ids.Where(id => document.GetElement(id) != null).ToList();
        public void SetElementIds(ICollection<ElementId> elementIds) => ids = elementIds.ToList();

        object Next()
        {
            if (PickAnswers.Count == 0) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return PickAnswers.Dequeue();
        }
        Reference ToReference(object answer) => answer as Reference ?? new Reference((Element)answer);
        // Выбор элемента спрашивает фильтр только об элементе, выбор части элемента (грани, ребра, точки, элемента связи) - и о ссылке
        bool Allowed(ISelectionFilter filter, Reference r, ObjectType objectType) =>
            filter == null || (document.GetElement(r.ElementId) is Element e && filter.AllowElement(e) && (objectType == ObjectType.Element || filter.AllowReference(r, r.GlobalPoint)));

        public Reference PickObject(ObjectType objectType) => PickObject(objectType, null, "");
        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter) => PickObject(objectType, selectionFilter, "");
        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            Reference r = ToReference(Next());
            if (!Allowed(selectionFilter, r, objectType)) throw new Autodesk.Revit.Exceptions.OperationCanceledException("The user aborted the pick operation.");
            return r;
        }

        public IList<Reference> PickObjects(ObjectType objectType) => PickObjects(objectType, null, "");
        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt);
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter) => PickObjects(objectType, selectionFilter, "");
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) =>
            ((IEnumerable)Next()).Cast<object>().Select(ToReference).Where(r => Allowed(selectionFilter, r, objectType)).ToList();
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt, IList<Reference> pPreSelected) =>
            PickObjects(objectType, selectionFilter, statusPrompt);

        public IList<Element> PickElementsByRectangle() => PickElementsByRectangle(null, "");
        public IList<Element> PickElementsByRectangle(string statusPrompt) => PickElementsByRectangle(null, statusPrompt);
        public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter) => PickElementsByRectangle(selectionFilter, "");
        public IList<Element> PickElementsByRectangle(ISelectionFilter selectionFilter, string statusPrompt) =>
            ((IEnumerable)Next()).Cast<Element>().Where(e => selectionFilter == null || selectionFilter.AllowElement(e)).ToList();

        public XYZ PickPoint() => (XYZ)Next();
        public XYZ PickPoint(string statusPrompt) => (XYZ)Next();
        public XYZ PickPoint(ObjectSnapTypes snapSettings) => (XYZ)Next();
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) => (XYZ)Next();
    }
}
