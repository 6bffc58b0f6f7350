using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    /// <summary>
    /// Static helpers that keep one leader line per weld symbol line, drawn over the length its
    /// repeated symbols leave empty and linked both ways through the "BS_StoryWelding" schema.
    /// </summary>
    public static class HelpWeldingExtraLine
    {
        /// <summary>
        /// Cached style reused between calls; it stays in use only while it is valid and its
        /// document is still the open activeDoc.
        /// </summary>
        public static GraphicsStyle gsLine;
        public static Document activeDoc;


        /// <summary>
        /// Must run inside an open transaction, because it creates and deletes elements and may add
        /// a line subcategory.
        /// </summary>
        public static void MainWorkWelding(DetailLine el, string nameType)
        {
            Document doc = el.Document;

            Schema sch = GetSchema(el, "BS_StoryWelding");
            if (sch == null) sch = CreateEntityWelding(el);
            // The old leader is removed before the style is resolved, so an empty nameType can
            // inherit the style of the line being removed.
            DeleteOldLine(el, sch, ref nameType);

            GraphicsStyle gls = GetGraphicsStyle(el, nameType);

            ElementType elemType = doc.GetElement(el.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).AsElementId()) as ElementType;
            FamilySymbol famSym = doc.GetElement(elemType.get_Parameter(BuiltInParameter.REPEATING_DETAIL_ELEMENT).AsElementId()) as FamilySymbol;
            View view = doc.GetElement(el.OwnerViewId) as View;

            double length = 0;
            // For any layout other than 1 the spacing parameter is not used, so the width of one
            // symbol is measured from a temporary instance.
            if (elemType.get_Parameter(BuiltInParameter.REPEATING_DETAIL_LAYOUT).AsInteger() != 1)
            {
                length = GetOneLength(famSym, view, doc);
            }
            else
            {
                length = elemType.get_Parameter(BuiltInParameter.REPEATING_DETAIL_SPACING).AsDouble();
            }
            int k = el.get_Parameter(BuiltInParameter.REPEATING_DETAIL_NUMBER).AsInteger();

            // Length covered by symbols, for example 0.5 per symbol times 4 symbols gives 2.0;
            // only the part of the line beyond that gets a leader.
            double elLength = length * k;
            double lenLine = el.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();

            // When the symbols fill the whole line, no leader is drawn, but any old one has
            // already been deleted above.
            if (lenLine > elLength)
            {
                Curve cu = el.GeometryCurve;
                if (cu is Line)
                {
                    Line line = (Line)cu;
                    XYZ ptPs = line.GetEndPoint(1);
                    XYZ ptNew = line.Direction.Normalize();
                    // The leader starts at the end point and runs back along the line by the
                    // leftover length, for example 3.0 minus 2.0 gives a leader 1.0 long.
                    XYZ ptNe = ptPs - ptNew * (lenLine - elLength);
                    DetailCurve newLine = doc.Create.NewDetailCurve(view, Line.CreateBound(ptPs, ptNe));
                    // The style parameter can be missing, so it is only set when present.
                    if (newLine.get_Parameter(BuiltInParameter.BUILDING_CURVE_GSTYLE) != null)
                        newLine.get_Parameter(BuiltInParameter.BUILDING_CURVE_GSTYLE).Set(gls.Id);

                    // Both lines store each other's id, so whichever one is processed later can
                    // find and delete its partner.
                    WriteStory(el, newLine);
                    WriteStory(newLine, el);
                }
            }
        }

        /// <summary>
        /// Функция получения длины "1" элемента
        /// </summary>
        /// <param name="famSym">Семейство</param>
        /// <param name="view">Вид</param>
        /// <param name="doc">Документ</param>
        /// <returns>Длина "1" </returns>
        public static double GetOneLength(FamilySymbol famSym, View view, Document doc)
        {
            // A symbol must be active before it can be placed; the instance is placed only to
            // measure it and is then deleted.
            famSym.Activate();
            FamilyInstance elem = doc.Create.NewFamilyInstance(new XYZ(), famSym, view);
            // Without regeneration the new instance has no valid bounding box.
            doc.Regenerate();
            BoundingBoxXYZ box = elem.get_BoundingBox(view);
            // Only the X extent is used, so the width is measured in the family's local X
            // direction.
            double minX = box.Max.X - box.Min.X;
            doc.Delete(elem.Id);
            return minX;
        }
        /// <summary>
        /// Функция записавывет в Сторадж информацию о выносной линии сварки
        /// </summary>
        /// <param name="el">Оновная линия св</param>
        /// <param name="dc1">Выносная линия</param>
        public static void WriteStory(Element el, Element dc1)
        {

            // получим схему из Элемента сварки
            Schema sch = GetSchema(el, "BS_StoryWelding");

            // Если в Элементе не был найден Стораж то создаем новый стораж
            if (sch == null) sch = CreateEntityWelding(el);

            // Создадим новый объект Entity из схемы которую уже создали ранее

            Entity ent = new Entity(sch);

            // Each call makes a new entity, so the stored id replaces any earlier value instead of
            // adding to it.
            Field field = sch.GetField("ExtraLineId");
            ent.Set(field, dc1.Id.ToString());
            el.SetEntity(ent);
        }

        /// <summary>
        /// Функция создания нового Стораж в элементе сварки
        /// </summary>
        /// <param name="el">Элемент сварки</param>
        /// <returns></returns>
        public static Schema CreateEntityWelding(Element el)
        {
            // A new GUID on every creation means each element that lacks the schema gets its own
            // schema with the same name, which is why lookups go by name and not by GUID.
            Guid Guid99 = Guid.NewGuid();       // Создаем уникальный идентификатор
            SchemaBuilder schemaBuilder = new SchemaBuilder(Guid99);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);   // Разрешим доступ с других файлов и проектов для чтения
            FieldBuilder fieldbuilder = schemaBuilder.AddSimpleField("ExtraLineId", typeof(string));   // Создадим поле строкового типа
            schemaBuilder.SetSchemaName("BS_StoryWelding");                  // Установим имя схемы

            Schema schema = schemaBuilder.Finish();

            Entity ent = new Entity(schema);

            Field field = schema.GetField("ExtraLineId");
            // An empty id marks "no leader yet"; DeleteOldLine skips empty values.
            ent.Set(field, "");
            el.SetEntity(ent);
            return schema;
        }

        /// <summary>
        /// Функция поиска в Элементе Сторадж по имени
        /// </summary>
        /// <param name="el">Элемент</param>
        /// <param name="nameSchema">Имя схемы сторадж "BS_StoryWelding"</param>
        /// <returns>Сторадж</returns>
        public static Schema GetSchema(Element el, string nameSchema)
        {

            // Получим список идентификаторов всех стораж в Элементе
            var lSchemaIds = el.GetEntitySchemaGuids();
            Schema sch = null;

            // Если список не пуст, начнем проверять все стораж на схожесть по имени
            if (lSchemaIds.Count != 0)
            {

                for (int i = 0; i < lSchemaIds.Count; i++)
                {
                    // Matches by name only; the first schema with that name wins.
                    if (Schema.Lookup(lSchemaIds[i]).SchemaName == nameSchema)
                    {
                        sch = Schema.Lookup(lSchemaIds[i]);
                        break;
                    }
                }
            }
            return sch;
        }
        /// <summary>
        /// Функция удаления старой выносной линии сварки из документа 
        /// Если в парметрах не заполнили тип линии, то передаем старый тип
        /// </summary>
        /// <param name="el">Линия сварки</param>
        /// <param name="sch">Сторадж</param>
        /// <param name="nameType">Тип выносной линии</param>
        public static void DeleteOldLine(Element el, Schema sch, ref string nameType)
        {
            Entity en = el.GetEntity(sch);
            Field idL = sch.GetField("ExtraLineId");
            string valStory = en.Get<string>(idL);

            if (!string.IsNullOrEmpty(valStory))
            {
                // The stored id is parsed as a 32-bit integer, so the text must be a number in
                // that range or the conversion throws.
                ElementId el1 = new ElementId(Convert.ToInt32(valStory));
                Element dc1 = el.Document.GetElement(el1);

                // An explicit nameType always wins; the old line's style is used only when none
                // was given.
                if (string.IsNullOrEmpty(nameType))
                {
                    if (dc1 is DetailLine detSt)
                    {
                        nameType = detSt.LineStyle.Name;
                    }
                }
                // The linked line may already be gone from the document; deletion is then skipped.
                if (dc1 != null) el.Document.Delete(el1);
            }
        }

        /// <summary>
        /// Получаем список типов линий проекта
        /// </summary>
        /// <param name="doc">Активный документ</param>
        /// <returns></returns>
        public static List<Element> GetLinesTypes(Document doc)
        {
            // Line styles are read from a throwaway drafting view with a detail curve in it,
            // because GetLineStyleIds needs an existing curve.
            List<Element> gs = new List<Element>();
            // Необходимо создать временный вид, только в нем можно рисовать объекты
            // Создание самого первого вью в активном Документе
            var viewTypes = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.ViewFamilyType)).ToElements();

            ViewFamilyType threeDViewType = null;
            ViewFamilyType vfType = null;

            foreach (Element viewType in viewTypes)
            {
                threeDViewType = viewType as ViewFamilyType;
                // The first drafting view type is used; if the document has none, vfType stays
                // null.
                if (threeDViewType.ViewFamily == ViewFamily.Drafting)
                {
                    vfType = threeDViewType;
                    break;
                }
            }
            // создание вью
            ViewDrafting newView = ViewDrafting.Create(doc, vfType.Id);
            Line l = Line.CreateBound(new XYZ(0, 0, 0), new XYZ(10, 0, 0));
            // Создание временной линии
            DetailCurve dc = doc.Create.NewDetailCurve(newView, l);
            ICollection<ElementId> lineStyleIds = dc.GetLineStyleIds();
            foreach (var el in lineStyleIds)
                gs.Add(doc.GetElement(el));

            // Удаляе все элементы в созданном Виде
            doc.Delete(newView.Id);
            return gs;
        }

        /// <summary>
        /// Получить графический стиль по его имени
        /// </summary>
        /// <param name="el">Элемент созданный для работы с Документом</param>
        /// <param name="nameType">Имя типа линии</param>
        /// <returns>Графический стиль линии</returns>
        public static GraphicsStyle GetGraphicsStyle(Element el, string nameType)
        {
            // Если стиль еще не найден или документ сменился, ищем тип линии по имени
            if (gsLine == null || !gsLine.IsValidObject || !activeDoc.IsValidObject || !activeDoc.Equals(el.Document))
                gsLine = GetLinesTypes(el.Document).Where(x => x is GraphicsStyle && x.Name == nameType)
                                                                                  .Select(x => (GraphicsStyle)x)
                                                                                  .FirstOrDefault();

            // проверяем если имя найденного стиля не равно имени требуемого стиля линии
            if (gsLine != null && gsLine.Name != null && gsLine.Name != nameType)
            {
                gsLine = GetLinesTypes(el.Document).Where(x => x is GraphicsStyle && x.Name == nameType)
                                                                                    .Select(x => (GraphicsStyle)x)
                                                                                    .FirstOrDefault();
            }

            // Если стиль не найден, то создается линия НОВАЯ и с заранее заготовленными параметрами
            if (gsLine == null)
            {
                // When nothing matches, the requested name is replaced by a fixed subcategory
                // name, and only that name is created.
                nameType = "BS_AddLine";
                Categories cats = el.Document.Settings.Categories;
                Category LineCat = cats[BuiltInCategory.OST_Lines];
                // Adding a subcategory whose name already exists fails, so it is created only
                // when missing.
                if (!LineCat.SubCategories.Contains(nameType))
                {
                    Category bsAdd = cats.NewSubcategory(LineCat, nameType);
                    // Установка тощины линии "Тонкая линия"
                    bsAdd.SetLineWeight(1, GraphicsStyleType.Projection);
                    bsAdd.LineColor = new Color(0, 0, 0); //черный цвет
                    // Regeneration is needed before the new subcategory shows up as a selectable line
                    // style.
                    el.Document.Regenerate();
                }
                gsLine = GetLinesTypes(el.Document).Where(x => x is GraphicsStyle &&
                                                                   ((GraphicsStyle)x).Name == nameType)
                                                                .Select(x => (GraphicsStyle)x)
                                                                .FirstOrDefault();
            }
            activeDoc = el.Document;
            return gsLine;
        }
    }
}
