/*
 * Reads support-angle flags, sizes and a mark from a lintel family instance, draws them into a
 * prepared view, and copies that view's contents into a legend view. AddSupportAngleImage is the
 * entry point. CheckSupportAngles fills an InfoSupportAngles, a view is then picked by name from
 * the supplied list, FillParameters writes the data into that view, and CopyAllToOneView copies
 * its elements. FillParameters edits the prepared view itself, so its values stay there until the
 * next call overwrites them. Every edit here needs an open Revit transaction from the caller.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace BriraRel
{
    public class SupportAngleHelp
    {
        public static void AddSupportAngleImage(List<View> ListViews, View viewLegend, InfoAboutImageLintel infoAboutImageLintel, string nameParPos)
        {
            // The result is always a new object; existSupportAngle stays false when the family
            // name matches neither known family or neither side flag equals 1.
            CheckSupportAngles(infoAboutImageLintel.famIns, out InfoSupportAngles infoSupportAngles, nameParPos);
            if (infoSupportAngles.existSupportAngle)
            {
                string nameView = "";
                // Both sides flagged selects the two-angle view; a single angle on either side
                // uses the same one-angle view.
                if (infoSupportAngles.leftAngle && infoSupportAngles.rightAngle) nameView = "SupportTwoAngles";
                else nameView = "SupportAngle";
                // Views are matched by exact name; if none matches, nothing is drawn and no error
                // is raised.
                View viewSupportAngle = ListViews
                    .Where(x => x.Name == nameView)
                    .FirstOrDefault();
                if (viewSupportAngle != null)
                {
                    // The prepared view is filled and regenerated before copying, so the copies
                    // carry the new mark and sizes.
                    FillParameters(viewSupportAngle, infoSupportAngles);
                    CopyAllToOneView(viewLegend, viewSupportAngle);
                }
            }
        }
        public static void CheckSupportAngles(FamilyInstance familyInstance, out InfoSupportAngles infoSupportAngles, string nameParPos)
        {
            infoSupportAngles = new InfoSupportAngles();
            Element element = null ;
            string nameFamily = familyInstance.Symbol.FamilyName;
            // A steel lintel keeps the parameters on the instance, the other family on its type; a
            // name containing both substrings ends up using the type, since that check runs
            // second.
            if (nameFamily.Contains(LintelLangHelp.nameFamSteelLintel)) element = familyInstance;
            if (nameFamily.Contains(LintelLangHelp.nameFamSbLintel))
            {
                ElementId typeId = familyInstance.GetTypeId();
                element = familyInstance.Document.GetElement(typeId);
            }
            if (element != null)
            {
                Parameter paramSuppAngleLeftAnchor = element.GetParameters("Уголок слева с анкерами").FirstOrDefault();
                // A yes/no parameter reads as integer 1 when checked; a missing parameter counts
                // as unchecked.
                if (paramSuppAngleLeftAnchor != null && paramSuppAngleLeftAnchor.AsInteger() == 1)
                {
                    infoSupportAngles.existSupportAngle = true;
                    infoSupportAngles.leftAngle = true;
                }
                Parameter paramSuppAngleRightAnchor = element.GetParameters("Уголок справа с анкерами").FirstOrDefault();
                if (paramSuppAngleRightAnchor != null && paramSuppAngleRightAnchor.AsInteger() == 1)
                {
                    infoSupportAngles.existSupportAngle = true;
                    infoSupportAngles.rightAngle = true;
                }
                if (infoSupportAngles.existSupportAngle)
                {
                    // Sizes are read only when an angle exists; a missing parameter leaves l or h
                    // at 0, and AsDouble gives Revit internal units.
                    Parameter paramWidthSuppAngle = element.GetParameters("Ширина опорного уголка").FirstOrDefault();
                    if (paramWidthSuppAngle != null)
                    {
                        infoSupportAngles.l = paramWidthSuppAngle.AsDouble();
                    }
                    Parameter paramHeightSuppAngle = element.GetParameters("Высота опорного уголка").FirstOrDefault();
                    if (paramHeightSuppAngle != null)
                    {
                        infoSupportAngles.h = paramHeightSuppAngle.AsDouble();
                    }
                    ICollection<ElementId> idGrid = familyInstance.GetSubComponentIds();
                    List<ElementId> elGrids = idGrid.Cast<ElementId>().ToList();

                    // The mark comes from the first subcomponent of family "BS_Перемычка_Уголок"
                    // whose "Type" parameter is absent or equals "Support"; the cast expects every
                    // non-null subcomponent to be a FamilyInstance.
                    FamilyInstance supportFamilyInstance = elGrids
                        .Where(x => familyInstance.Document.GetElement(x) != null
                        && ((FamilyInstance)(familyInstance.Document.GetElement(x))).Symbol.FamilyName == "BS_Перемычка_Уголок"
                        && (familyInstance.Document.GetElement(x).GetParameters("Type").FirstOrDefault() == null
                        || familyInstance.Document.GetElement(x).GetParameters("Type").FirstOrDefault().AsString() == "Support"))

                        .Select(x => (FamilyInstance)familyInstance.Document.GetElement(x))
                        .FirstOrDefault();
                    // Mark stays null when no such subcomponent or no parameter named nameParPos
                    // exists.
                    if (supportFamilyInstance != null && supportFamilyInstance.GetParameters(nameParPos).Count() != 0)
                    {
                        infoSupportAngles.mark = supportFamilyInstance.GetParameters(nameParPos).FirstOrDefault().AsString();
                    }
                }
            }
        }
        public static void FillParameters(View viewDopForWork, InfoSupportAngles infoSupportAngles)
        {
            Document doc = viewDopForWork.Document;

            // Only generic annotation instances of the family
            // LintelsHelp.famVynoskaForScheduleDetail owned by this view are updated.
            List<AnnotationSymbol> annotationSymbol = new FilteredElementCollector(doc, viewDopForWork.Id)
                .OfCategory(BuiltInCategory.OST_GenericAnnotation)
                .WhereElementIsNotElementType()
                .Where(x => x is AnnotationSymbol && ((AnnotationSymbol)x).AnnotationSymbolType.FamilyName == LintelsHelp.famVynoskaForScheduleDetail)
                .Select(x => (AnnotationSymbol)x)
                .ToList();
            string mark = "";
            // A null mark becomes an empty string, so the text is cleared instead of keeping the
            // previous lintel's mark in the reused view.
            if (infoSupportAngles.mark != null) mark = infoSupportAngles.mark;
            foreach (AnnotationSymbol annotationSymbol1 in annotationSymbol)
            {
                if (annotationSymbol1.GetParameters(LintelsHelp.paramVynoskaVerh).Count() != 0) annotationSymbol1.GetParameters(LintelsHelp.paramVynoskaVerh).FirstOrDefault().Set(mark);
            }


            List<FamilyInstance> familyInstancesSupportAngle = new FilteredElementCollector(doc, viewDopForWork.Id)
                .OfCategory(BuiltInCategory.OST_DetailComponents)
                .WhereElementIsNotElementType()
                .Where(x => x is FamilyInstance && ((FamilyInstance)x).Symbol.FamilyName.Contains(LintelsHelp.nameFamSupportAngleUGO))
                .Select(x => (FamilyInstance)x)
                .ToList();
            foreach (FamilyInstance familyInstance in familyInstancesSupportAngle)
            {
                // Both size parameters must exist; otherwise the component keeps whatever size it
                // had before.
                Parameter paramWidth = familyInstance.GetParameters("Ширина").FirstOrDefault();
                Parameter paramHeight = familyInstance.GetParameters("Высота").FirstOrDefault();
                
                if (paramWidth != null && paramHeight!= null)
                {
                    // Sizes are drawn at one third: h of 0.3 and l of 0.15 become 0.1 and 0.05,
                    // and a missing size gives 0.
                    paramHeight.Set(infoSupportAngles.h/3);
                    paramWidth.Set(infoSupportAngles.l/3);
                }
            }

            // Regeneration applies the new values before the elements are copied out.
            doc.Regenerate();
        }
        public static void CopyAllToOneView(View mainView, View viewSupportAngle)
        {
            // The collector takes the document from mainView but the element ids from
            // viewSupportAngle, so both views must belong to the same document.
            FilteredElementCollector collector = new FilteredElementCollector(mainView.Document, viewSupportAngle.Id);
            var params111 = collector.WhereElementIsNotElementType();

            List<ElementId> idsToCopy = new List<ElementId>();
            foreach (Element element in params111)
            {
                // Elements named "ExtentElem", elements without a category, and elements of
                // category id -2000575 are left out.
                if (element.Name != "ExtentElem" && element.Category != null && element.Category.Id != null && element.Category.Id != new ElementId(-2000575L)) idsToCopy.Add(element.Id);
            }
            foreach (ElementId id in idsToCopy)
            {
                // Each element is copied on its own, so one failure doesn't stop the rest;
                // failures are silently ignored, and a null transform keeps the copies at their
                // original coordinates.
                try
                {
                    ElementTransformUtils.CopyElements(viewSupportAngle, new List<ElementId> { id }, mainView, null, null);
                }
                catch { }
            }
        }

    }
}
