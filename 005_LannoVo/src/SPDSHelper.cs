/*
 * Static helpers for annotation work in a Revit document. They set a sketch plane on the active
 * view, fetch and activate the first type of an annotation family, register updaters on generic
 * annotations, tag families with an extensible-storage entity, keep a window position on screen,
 * and look up families and types by name. SetSketchPlane, GetTypeFamily and GetFamily open their
 * own transactions, so they must be called with no transaction open. MarkFamily and
 * CreateEntityFamily change the element and need a transaction already open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

using Document = Autodesk.Revit.DB.Document;
using TextBox = System.Windows.Forms.TextBox;

namespace LannoVo
{
    public static class SPDSHelper
    {
        /// <summary>
        /// Creates a plane through the active view's origin with the view direction as its normal,
        /// and assigns it to the view inside its own transaction. The new plane is returned.
        /// </summary>
        public static SketchPlane SetSketchPlane(Document doc)
        {
            SketchPlane plane = null;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Изменение рабочей плоскости"));
                plane = SketchPlane.Create(
                    doc,
                    Plane.CreateByNormalAndOrigin(doc.ActiveView.ViewDirection, doc.ActiveView.Origin));
                doc.ActiveView.SketchPlane = plane;
                t.Commit();
            }
            return plane;
        }

        /// <summary>
        /// Loads the annotation family if needed, then takes whichever type id the family's set
        /// yields first. The type is activated inside its own transaction so that it can be placed,
        /// which means this must run outside an open transaction. Gives null when the family could
        /// not be had or has no type.
        /// </summary>
        public static Autodesk.Revit.DB.FamilySymbol GetTypeFamily(Document doc, string nameFamily)
        {
            Family family = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, nameFamily, "Common\\Annotation");
            Autodesk.Revit.DB.FamilySymbol symbol = null;

            if (family != null)
            {
                if (family.GetFamilySymbolIds().Count != 0)
                {
                    ISet<ElementId> symbolsId = family.GetFamilySymbolIds();
                    foreach (ElementId elemId in symbolsId)
                    {
                        symbol = doc.GetElement(elemId) as Autodesk.Revit.DB.FamilySymbol;
                        break;
                    }
                }
            }

            // семейство не загрузилось или в нём нет типов
            if (symbol == null) return null;

            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Загрузка семейства"));
                // Activating needs a transaction, and a type must be active before instances of it
                // can be placed.
                symbol.Activate();
                t.Commit();
            }

            return symbol;
        }

        /// <summary>
        /// Repeats GetTypeFamily step for step: it gets the family with the same Common\\Annotation
        /// argument, takes the first type id from the set, and activates that type in its own
        /// transaction. It returns null when there is no family or no type.
        /// </summary>
        public static Autodesk.Revit.DB.FamilySymbol GetFamily(Document doc, string nameFamily)
        {
            Family family = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, nameFamily, "Common\\Annotation");
            Autodesk.Revit.DB.FamilySymbol symbol = null;

            if (family != null)
            {
                if (family.GetFamilySymbolIds().Count != 0)
                {
                    ISet<ElementId> symbolsId = family.GetFamilySymbolIds();
                    foreach (ElementId elemId in symbolsId)
                    {
                        symbol = doc.GetElement(elemId) as Autodesk.Revit.DB.FamilySymbol;
                        break;
                    }
                }
            }

            // семейство не загрузилось или в нём нет типов
            if (symbol == null) return null;

            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Загрузка семейства"));
                symbol.Activate();
                t.Commit();
            }

            return symbol;
        }

        /// <summary>
        /// Обновитель аннотаций СПДС регистрируется при первом запуске команды: срабатывает на любое изменение типовых аннотаций
        /// </summary>
        public static void RegisterUpdater(IUpdater updater)
        {
            // Returns early because registering the same updater id twice throws. This makes
            // repeated calls from each command run harmless.
            if (UpdaterRegistry.IsUpdaterRegistered(updater.GetUpdaterId())) return;
            // Passing true registers the updater as optional.
            UpdaterRegistry.RegisterUpdater(updater, true);
            // The trigger fires on any change to any element in the generic annotation category.
            UpdaterRegistry.AddTrigger(updater.GetUpdaterId(), new ElementCategoryFilter(BuiltInCategory.OST_GenericAnnotation), Element.GetChangeTypeAny());
        }

        /// <summary>
        /// Семейство помечается именем для обновителей (схема DorriTiaStorageInfoFamily), если ещё не помечено; нужна открытая транзакция
        /// </summary>
        public static void MarkFamily(Family family, string markFamily)
        {
            // Matches by schema name rather than by Guid, because CreateEntityFamily makes a new
            // Guid on every call. Schema.Lookup can give null, which the ?. counts as no match. A
            // family with no schemas passes All, so it gets marked.
            if (family.GetEntitySchemaGuids().All(g => Schema.Lookup(g)?.SchemaName != "DorriTiaStorageInfoFamily"))
                CreateEntityFamily(family, markFamily);
        }

        /// <summary>
        /// Builds a new schema on each call, named DorriTiaStorageInfoFamily, with public read and
        /// one string field, FamilyName. It stores markFamily in that field, attaches the entity to
        /// el, and returns the schema.
        /// </summary>
        public static Schema CreateEntityFamily(Element el, string markFamily)
        {
            Guid schemaGuid = Guid.NewGuid();
            SchemaBuilder sb = new SchemaBuilder(schemaGuid);
            sb.SetReadAccessLevel(AccessLevel.Public);
            sb.SetSchemaName("DorriTiaStorageInfoFamily");

            FieldBuilder fb1 = sb.AddSimpleField("FamilyName", typeof(string));

            Schema sch = sb.Finish();

            Entity ent = new Entity(sch);
            Field f1 = sch.GetField("FamilyName");

            ent.Set(f1, markFamily);

            el.SetEntity(ent);
            return sch;
        }

        /// <summary>
        /// Parses both strings with Convert.ToInt32, so non-numeric text throws. It keeps the point
        /// if it lies on some screen whose right and bottom edges are pulled in by 20 pixels.
        /// Otherwise it returns the primary screen's top-left plus 50. On a lone 1920-wide screen
        /// at the origin, X = 1910 fails X &lt; 1900 and gives (50, 50).
        /// </summary>
        public static System.Drawing.Point Position(string x, string y)
        {
            int X = Convert.ToInt32(x);
            int Y = Convert.ToInt32(y);

            System.Windows.Forms.Screen[] AllScreens = System.Windows.Forms.Screen.AllScreens;
            bool b = false;
            for (int i = 0; i < AllScreens.Length; i++)
            {
                if (X >= AllScreens[i].Bounds.Left &&
                    X < (AllScreens[i].Bounds.Right - 20) &&
                    Y >= AllScreens[i].Bounds.Top &&
                    Y < (AllScreens[i].Bounds.Bottom - 20))
                {
                    b = true;
                    break;
                }
            }

            if (!b)
            {
                X = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Left + 50;
                Y = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Top + 50;
            }

            return new System.Drawing.Point(X, Y);
        }

        /// <summary>
        /// Collects the names of every type of each family whose name matches exactly, and sorts
        /// them with the default string comparer. Families with View or CurveDrivenStructural
        /// placement are skipped, so those families give an empty list.
        /// </summary>
        public static List<string> GetAllFamilySymbolsByFamilyName(Document _doc, string famName)
        {
            List<string> list = new List<string>();

            IList<Element> param = new FilteredElementCollector(_doc)
                .OfClass(typeof(Family))
                .ToElements();

            foreach (Element elem in param)
            {
                if (elem is Family)
                {
                    Family fam = elem as Family;

                    if (fam.FamilyPlacementType != FamilyPlacementType.View
                        && fam.FamilyPlacementType != FamilyPlacementType.CurveDrivenStructural)
                    {
                        if (fam.Name == famName)
                        {
                            ISet<ElementId> _sympolIds = fam.GetFamilySymbolIds();
                            foreach (ElementId symId in _sympolIds)
                            {
                                Element symb = _doc.GetElement(symId);
                                list.Add(symb.Name);
                            }
                        }
                    }
                }
            }

            list.Sort();
            return list;
        }

        /// <summary>
        /// Uses the same name and placement filter as above, but the loop does not stop at a match,
        /// so the last matching family in collector order is returned, or null when none matches.
        /// </summary>
        public static Family GetFamilyByFamilyName(Document _doc, string famName)
        {
            Family _fam = null;

            IList<Element> param = new FilteredElementCollector(_doc)
                .OfClass(typeof(Family))
                .ToElements();

            foreach (Element elem in param)
            {
                if (elem is Family)
                {
                    Family fam = elem as Family;

                    if (fam.FamilyPlacementType != FamilyPlacementType.View
                        && fam.FamilyPlacementType != FamilyPlacementType.CurveDrivenStructural)
                    {
                        if (fam.Name == famName)
                        {
                            _fam = fam;
                        }
                    }
                }
            }

            return _fam;
        }

        /// <summary>
        /// Returns the first type of fam whose name equals typeName exactly. It returns null when
        /// none matches or when fam has View or CurveDrivenStructural placement. fam must not be
        /// null, because its placement type is read first.
        /// </summary>
        public static Autodesk.Revit.DB.FamilySymbol GetFamilySymbolByFamilyNameAndSymbolName(
            Document _doc,
            Family fam,
            string typeName)
        {
            Autodesk.Revit.DB.FamilySymbol _symb = null;

            if (fam.FamilyPlacementType != FamilyPlacementType.View
                && fam.FamilyPlacementType != FamilyPlacementType.CurveDrivenStructural)
            {
                ISet<ElementId> _sympolIds = fam.GetFamilySymbolIds();
                foreach (ElementId symId in _sympolIds)
                {
                    Element symb = _doc.GetElement(symId);

                    if (symb.Name == typeName)
                    {
                        _symb = symb as Autodesk.Revit.DB.FamilySymbol;
                        break;
                    }
                }
            }

            return _symb;
        }
    }
}
