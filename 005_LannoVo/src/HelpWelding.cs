/*
 * Prepares welding marks drawn as repeating details in the active Revit view. GetTypeWelding opens
 * its own transaction. Inside it, GetFamSym activates or duplicates a family symbol and writes its
 * parameters, then GetElTypeComponentRepeater creates or updates a repeating detail type that uses
 * that symbol. The other helpers check the view, copy an existing repeating detail line, and
 * collect endpoints from the user. Most of them report failure by setting the ref int error to 1.
 * Lines carry an extensible-storage entity named BS_Welding, which GetAllPlugFamilies filters on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Application = Autodesk.Revit.ApplicationServices.Application;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    public static class HelpWelding
    {
        /// <summary>
        /// Leaves error untouched when the active view type is allowed, so callers must reset it
        /// beforehand. Sections, elevations and detail views also get a sketch plane from
        /// SPDSHelper before points are picked in them.
        /// </summary>
        public static void PreparePlane(Document doc, ref int error)
        {
            ViewType viewType = doc.ActiveView.ViewType;

            if (!(viewType == ViewType.Section || viewType == ViewType.Elevation
                || viewType == ViewType.CeilingPlan || viewType == ViewType.DraftingView
                || viewType == ViewType.DrawingSheet || viewType == ViewType.EngineeringPlan
                || viewType == ViewType.FloorPlan || viewType == ViewType.Legend
                || viewType == ViewType.Detail))
            {
                MessageBox.Show(TR.GT("На активном виде нельзя размещать семейство сварки"));
                error = 1;
            }
            else
            {
                if (doc.ActiveView.ViewType == ViewType.Section || doc.ActiveView.ViewType == ViewType.Elevation || viewType == ViewType.Detail)
                    SPDSHelper.SetSketchPlane(doc);
            }
        }

        /// <summary>
        /// Reuses the symbol whose Name equals nameTypeSearch exactly. Otherwise it duplicates the
        /// first existing symbol under that name, so repeated calls with the same name reuse one
        /// type. Either way the symbol is activated, which Revit requires before it can be placed.
        /// Duplicating and setting parameters modify the document, so this needs an open
        /// transaction.
        /// </summary>
        public static FamilySymbol GetFamSym(Family family, List<ParameterSPDSInfo> ListParameterSPDSInfos, string nameTypeSearch, Document doc)
        {
            FamilySymbol famSym = null;

            var existingTypes = family.GetFamilySymbolIds().Cast<ElementId>().ToList()
                .Where(x => doc.GetElement(x) != null && doc.GetElement(x) is FamilySymbol)
                .Select(x => (FamilySymbol)doc.GetElement(x)).ToList();


            if (family != null)
            {
                if (existingTypes.Count != 0)
                {
                    foreach (var type in existingTypes)
                    {
                        var name = type.Name;


                        if (name == nameTypeSearch)
                        {
                            type.Activate();
                            famSym = type;
                            break;
                        }
                    }
                    if (famSym == null)
                    {
                        FamilySymbol famSymCopy = existingTypes[0].Duplicate(nameTypeSearch) as FamilySymbol;
                        famSymCopy.Activate();
                        famSym = famSymCopy;
                    }
                }
            }

            SetParameters(famSym, ListParameterSPDSInfos);

            // Regenerates so the new parameter values take effect before anything measures the
            // symbol, such as GetOneLength in GetTypeWelding.
            doc.Regenerate();

            return famSym;
        }

        /// <summary>
        /// Matches each entry to the first parameter with the same definition name and skips names
        /// that match none. The checks are independent ifs, so a parameter takes whichever branch
        /// fits its storage or data type.
        /// </summary>
        public static void SetParameters(FamilySymbol type, List<ParameterSPDSInfo> ListParameterSPDSInfos)
        {
            var ListParameters = type.Parameters.Cast<Parameter>().ToList();

            foreach (ParameterSPDSInfo item in ListParameterSPDSInfos)
            {
                string nameParam = item.nameParm;
                string valueParam = item.valueParam;

                Parameter paramNecessarily = ListParameters.Where(x => x.Definition.Name == nameParam).FirstOrDefault();
                if (paramNecessarily != null)
                {
                    if (paramNecessarily.StorageType == StorageType.String)
                        paramNecessarily.Set(valueParam);

                    if (paramNecessarily.StorageType == StorageType.Double)
                    {
                        double value;
                        // A value that fails to parse leaves 0, which is then written as 0.
                        double.TryParse(valueParam, out value);
                        // The text is read as millimetres and converted to Revit's internal feet.
                        // For example, "10" becomes 10 / 304.8 ≈ 0.0328 ft.
                        paramNecessarily.Set(value / 304.8);
                    }
                    if (paramNecessarily.Definition.GetDataType() == SpecTypeId.Int.Integer)
                    {
                        int value;
                        int.TryParse(valueParam, out value);
                        paramNecessarily.Set(value);
                    }
                    if (paramNecessarily.Definition.GetDataType() == SpecTypeId.Boolean.YesNo)
                    {
                        int value;
                        int.TryParse(valueParam, out value);
                        paramNecessarily.Set(value);
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at element types that have a repeater component parameter, i.e. repeating
        /// detail types. It takes the one with the given name or duplicates the first one found, so
        /// at least one such type must already exist. An existing type is overwritten in place,
        /// which changes every line already using it.
        /// </summary>
        public static ElementType GetElTypeComponentRepeater(string name, FamilySymbol famSym, Document doc, int komponovka, double interval = 0)
        {
            var types = new FilteredElementCollector(doc)
                .OfClass(typeof(ElementType))
                .WhereElementIsElementType()
                .ToElements()
                .Where(x => x is ElementType)
                .Select(x => (ElementType)x).ToList()
                .Where(x => x.get_Parameter(BuiltInParameter.REPEATER_COMPONENT_SYMBOL) != null)
                .Select(x => x).ToList();

            var type = types.Where(x => x.Name == name).FirstOrDefault();
            if (type == null)
                type = types.FirstOrDefault().Duplicate(name);

            type.get_Parameter(BuiltInParameter.REPEATER_COMPONENT_SYMBOL).Set(famSym.Id);
            type.get_Parameter(BuiltInParameter.REPEATER_RENDER).Set(1);
            type.get_Parameter(BuiltInParameter.REPEATER_ARRANGEMENT).Set(komponovka);
            // An interval of 0 means "keep the type's current spacing". Values are in feet.
            if (interval != 0)
                type.get_Parameter(BuiltInParameter.REPEATER_INTERVAL).Set(interval);
            type.get_Parameter(BuiltInParameter.REPEATER_PATH_REVERSEDIR).Set(1);

            return type;
        }

        /// <summary>
        /// Takes the first repeating detail line in the active view and copies it into the same
        /// view with no transform. The caller gets a separate new element and the original line
        /// stays untouched. If the view has none, the user is told to place one by hand and null is
        /// returned with error set to 1.
        /// </summary>
        public static DetailLine GetDetLine(ref int error, Document doc)
        {
            DetailLine detLine = new FilteredElementCollector(doc, doc.ActiveView.Id)
                        .OfCategory(BuiltInCategory.OST_DetailComponents)
                        .WhereElementIsNotElementType().ToElements()
                        .Where(x => x is DetailLine)
                        .Select(x => (DetailLine)x).ToList()
                        .Where(x => x.CurveElementType == CurveElementType.RepeatingDetail)
                        .Select(x => x).FirstOrDefault();
            if (detLine == null)

            {
                error = 1;
                MessageBox.Show(TR.GT("Для работы плагина необходимо разместить как минимум одну последовательность узлов на виде вручную"));
                return null;
            }

            var idDetLine = ElementTransformUtils.CopyElements(doc.ActiveView, new List<ElementId>() { detLine.Id }, doc.ActiveView, null, null).FirstOrDefault();
            if (idDetLine != null)
                detLine = doc.GetElement(idDetLine) as DetailLine;

            return detLine;
        }

        /// <summary>
        /// Decides how the next pair of endpoints is obtained. With no previous pair, two points
        /// are picked. After a previous pair, repeat with chain makes the old P2 the new start, so
        /// only one click is needed and segments join end to end. Repeat without chain picks two
        /// fresh points. No repeat sets error to stop the caller.
        /// </summary>
        public static void GetPointInfoWelding(ref PointInfoWelding pointInfoWelding, bool repeat, bool chain, ref int error, bool align, UIDocument uidoc, Document doc)
        {
            if (pointInfoWelding == null)
            {
                SelectTwoPoints(ref error, out pointInfoWelding, align, uidoc, doc);            
            }
            else
            {
                if (repeat)
                {
                    if (!chain)
                    {
                        SelectTwoPoints(ref error, out pointInfoWelding, align, uidoc, doc);
                    }
                    else
                    {
                        XYZ p2 = pointInfoWelding.P2;
                        XYZ p3 = null;
                        try
                        {
                            p3 = uidoc.Selection.PickPoint();
                            if (align)
                                p3 = AlignPoint(p2, p3, doc);
                            pointInfoWelding = new PointInfoWelding(p2, p3);
                        }
                        catch { error = 1; }
                    }
                }
                else
                {
                    error = 1;
                }
            }
        }

        /// <summary>
        /// Snaps P2 so the segment from P1 runs along one axis and P1 is not moved. In sections and
        /// elevations the segment becomes horizontal or vertical. For example, P1 (0,0,0) and P2
        /// (3,4,1) give a Z difference of 1 against a horizontal distance of 5, so P2 becomes
        /// (3,4,0). In other views, P1 (0,0,0) and P2 (2,5,0) give |dx| 2 &lt; |dy| 5, so P2
        /// becomes (0,5,0).
        /// </summary>
        public static XYZ AlignPoint(XYZ P1, XYZ P2, Document doc)
        {
            if (doc.ActiveView.ViewType == ViewType.Section || doc.ActiveView.ViewType == ViewType.Elevation)
            {
                if (Math.Abs(P1.Z - P2.Z) < new XYZ(P1.X - P2.X, P1.Y - P2.Y, 0).GetLength())
                    P2 = new XYZ(P2.X, P2.Y, P1.Z);
                else
                    P2 = new XYZ(P1.X, P1.Y, P2.Z);
            }
            else
            {
                if (Math.Abs(P1.X - P2.X) < Math.Abs(P1.Y - P2.Y))
                    P2 = new XYZ(P1.X, P2.Y, P2.Z);
                else
                    P2 = new XYZ(P2.X, P1.Y, P2.Z);
            }
            return P2;
        }

        /// <summary>
        /// Unlike the chain branch, a cancelled pick here clears pointInfoWelding to null as well
        /// as setting error.
        /// </summary>
        public static void SelectTwoPoints(ref int error, out PointInfoWelding pointInfoWelding, bool align, UIDocument uidoc, Document doc)
        {
            try
            {
                XYZ p1 = uidoc.Selection.PickPoint();
                XYZ p2 = uidoc.Selection.PickPoint();
                if (align)
                    p2 = AlignPoint(p1, p2, doc);
                pointInfoWelding = new PointInfoWelding(p1, p2);
            }
            catch
            {
                pointInfoWelding = null;
                error = 1;
            }
        }

        /// <summary>
        /// Builds a new schema with a fresh GUID on every call and stores the gap text in its Gap
        /// field on the element. Lines are later recognised by the schema name, not the GUID.
        /// SetEntity modifies the element, so an open transaction is required.
        /// </summary>
        public static Schema CreateEntityWelding(Element el, string gap)
        {
            Guid shemaGuid = Guid.NewGuid();
            SchemaBuilder schemaBuilder = new SchemaBuilder(shemaGuid);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            FieldBuilder gapField = schemaBuilder.AddSimpleField("Gap", typeof(string));
            schemaBuilder.SetSchemaName("BS_Welding");
            Schema schema = schemaBuilder.Finish();
            Entity entity = new Entity(schema);
            Field fieldGap = schema.GetField("Gap");
            entity.Set<string>(fieldGap, gap);
            el.SetEntity(entity);

            return schema;
        }

        public static List<DetailLine> GetAllPlugFamilies(Document doc)
        {
            var lines = new FilteredElementCollector(doc, doc.ActiveView.Id)
                        .OfCategory(BuiltInCategory.OST_DetailComponents)
                        .WhereElementIsNotElementType().ToElements()
                        .Where(x => x is DetailLine)
                        .Select(x => (DetailLine)x).ToList()
                        .Where(x => x.CurveElementType == CurveElementType.RepeatingDetail)
                        .Select(x => x).ToList();
            
            // Keeps only lines for which HelpWeldingExtraLine.GetSchema finds the same name that
            // CreateEntityWelding assigns.
            lines = lines.Where(x => HelpWeldingExtraLine.GetSchema(x, "BS_Welding") != null).Select(x => x).ToList();

            return lines;
        }

        /// <summary>
        /// Everything runs in one transaction that is committed at the end. A formatWork value with
        /// no matching branch still commits the symbol changes but leaves nameFam and typeForWork
        /// as they were.
        /// </summary>
        public static void GetTypeWelding(Document doc, Family family, int formatWork, List<ParameterSPDSInfo> ListParameterSPDSInfos, string nameTypeSearch, ref string nameFam, ref ElementType typeForWork, double m, double gap)
        {
            using (var t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Создание сварки"));

                FamilySymbol famSym = GetFamSym(family, ListParameterSPDSInfos, nameTypeSearch, doc);

                View activeView = doc.ActiveView;
                string name = "";
                double maximalLenghtSingleBoom = 0;
                // Codes 2, 4, 6 and 8 place components at a fixed interval: one symbol length in
                // millimetres plus gap times m, rounded. For example, a length of 0.1 ft and gap 5
                // with m 2 give 30.48 + 10 = 40.48, rounded to 40. The type name is then
                // nameTypeSearch + "1" + "40".
                if (formatWork == 2 || formatWork == 4 || formatWork == 6 || formatWork == 8)
                {
                    double OneLength = HelpWeldingExtraLine.GetOneLength(famSym, activeView, doc);
                    maximalLenghtSingleBoom = Math.Round(OneLength * 304.8 + gap * m);
                    name = nameTypeSearch + "1" + Convert.ToString(maximalLenghtSingleBoom);                    
                }

                if (formatWork == 1)
                {
                    nameFam = "BS_Сварка угловая монтажная видимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);
                }

                if (formatWork == 2)
                {
                    nameFam = "BS_Сварка угловая монтажная невидимая";
                    // The interval is converted back from millimetres to feet, e.g. 40 / 304.8 ≈
                    // 0.131 ft.
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + name, famSym, doc, 1, maximalLenghtSingleBoom / 304.8);
                }

                if (formatWork == 3)
                {
                    nameFam = "BS_Сварка стыковая монтажная видимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);

                }

                if (formatWork == 4)
                {
                    nameFam = "BS_Сварка стыковая монтажная невидимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + name, famSym, doc, 1, maximalLenghtSingleBoom / 304.8);

                }

                if (formatWork == 5)
                {
                    nameFam = "BS_Сварка угловая заводская видимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);
                }

                if (formatWork == 6)
                {
                    nameFam = "BS_Сварка угловая заводская невидимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + name, famSym, doc, 1, maximalLenghtSingleBoom / 304.8);
                }

                if (formatWork == 7)
                {
                    nameFam = "BS_Сварка стыковая заводская видимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);
                }

                if (formatWork == 8)
                {
                    nameFam = "BS_Сварка стыковая заводская невидимая";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + name, famSym, doc, 1, maximalLenghtSingleBoom / 304.8);
                }
                if (formatWork == 10)
                {
                    nameFam = "BS_Ограждение";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);
                }
                if (formatWork == 11)
                {
                    nameFam = "BS_Граница откоса";
                    typeForWork = HelpWelding.GetElTypeComponentRepeater(nameFam + "_" + nameTypeSearch + "40", famSym, doc, 4, 0);
                }
                t.Commit();
            }
        }
    }
}
