/*
 * Deletes detail lines and filled regions that store the id of an element deleted in the same
 * transaction. When Revit reports deletions, Execute turns the deleted ids into strings and scans
 * the whole document twice. Detail-curve lines carrying "BS_StoryWelding" are matched on their
 * stored ExtraLineId. Filled regions carrying "BS_Waterproofing" are matched on their stored
 * ExtraHatchId. Every match is deleted within the same update.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public class ParameterUpdaterDeleteDetailLines : IUpdater
    {
        UpdaterId _uid;
        /// <summary>
        /// Identity of this updater for Revit, built from the add-in id and its own fixed GUID.
        /// </summary>
        AddInId addinID = null;

        

        public ParameterUpdaterDeleteDetailLines(AddInId id)
        {
            addinID = id;
            _uid = new UpdaterId(addinID, new Guid("63CD2B98-5CC4-4ac3-AD24-52DD453AAB75"));
        }

        public void Execute(UpdaterData data)
        {
            
                Document doc = data.GetDocument();
                List<ElementId> DeletedIDRebars = data.GetDeletedElementIds().Cast<ElementId>().ToList();

                // Both scans run only when something was deleted, so ordinary edits trigger no
                // document-wide search.
                if (DeletedIDRebars.Count > 0)
                {
                    // Ids are compared as text. A deleted element with id 123456 becomes "123456",
                    // and only a stored value exactly equal to that string matches.
                    List<string> IDDeletedRebars = DeletedIDRebars.Select(x => x.ToString()).ToList();

                    // The DetailCurve check drops the other curve types in the lines category. The
                    // schema filter then keeps only lines that hold a "BS_StoryWelding" entity.
                    List<DetailLine> ExtraDetailLines = new FilteredElementCollector(doc)
                                                       .OfCategory(BuiltInCategory.OST_Lines)
                                                       .ToElements()
                                                       .Where(x => x is DetailLine && (x as DetailLine).CurveElementType == CurveElementType.DetailCurve)
                                                       .Select(x => x as DetailLine)
                                                       .ToList()
                                                       .Where(x => HelpWeldingExtraLine.GetSchema(x, "BS_StoryWelding") != null)
                                                       .ToList();

                    if (ExtraDetailLines.Count > 0)
                    {

                        foreach (DetailLine EL in ExtraDetailLines)
                        {

                            // The schema is fetched again for each line so that its entity and the
                            // ExtraLineId field can be read.
                            Schema schema = HelpWeldingExtraLine.GetSchema(EL, "BS_StoryWelding");
                            Entity entity = EL.GetEntity(schema);
                            Field field = schema.GetField("ExtraLineId");
                            string EX = entity.Get<string>(field);

                            if (IDDeletedRebars.Contains(EX)) doc.Delete(EL.Id);


                        }
                    }

                
                 
                // Filled regions are looked up among detail components and kept only if they hold
                // a "BS_Waterproofing" entity.
                List<FilledRegion> HachToolss = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DetailComponents).ToElements().Select(x => x as Element).ToList()
                                                                               .Where(x => x is FilledRegion)
                                                                               .Select(x => x as FilledRegion)
                                                                               .ToList().Where(x => HelpWeldingExtraLine.GetSchema(x, "BS_Waterproofing") != null).ToList();



                if (HachToolss.Count > 0)
                {


                    foreach (FilledRegion EL in HachToolss)
                    {
                        
                        Schema schema = HelpWeldingExtraLine.GetSchema(EL, "BS_Waterproofing");
                        Entity entity = EL.GetEntity(schema);
                        Field field = schema.GetField("ExtraHatchId");
                        // ExtraHatchId plays the same role for filled regions that ExtraLineId
                        // plays for lines.
                        string EX = entity.Get<string>(field);

                            if (IDDeletedRebars.Contains(EX)) doc.Delete(EL.Id);

                    }
                }



            }
            
        }
        public string GetAdditionalInformation()
        {
            return "N/A";
        }
        
        
        
        public ChangePriority GetChangePriority()
        {
        // The Views priority tells Revit where to order this updater relative to the
        // family-element updaters.
        return ChangePriority.Views;
        }
        
        
        public UpdaterId GetUpdaterId()
        {
            return _uid;
        }
        
        public string GetUpdaterName()
        {
            return "ParameterUpdater";
        }
    }
}
