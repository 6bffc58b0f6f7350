/*
 * Routes modified detail lines according to the extensible-storage schemas attached to them. Lines
 * carrying "BS_StoryWelding" are only added to the static UpdateDetailForUpdater.ListWorkElem, and
 * nothing else is done with them here. Lines carrying "BS_Waterproofing" are passed straight to
 * HelpWaterProofing.MainWorkWaterProof within this update.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public class ParameterUpdaterChangeDetailLines : IUpdater
    {
        UpdaterId _uid;
        /// <summary>
        /// Identity of this updater for Revit, built from the add-in id and its own fixed GUID.
        /// </summary>
        AddInId addinID = null;

        public ParameterUpdaterChangeDetailLines(AddInId id)
        {
            addinID = id;
            _uid = new UpdaterId(addinID, new Guid("63CD2B98-5CC4-4ac3-AD24-52DD433AAB75"));
        }

        

        public void Execute(UpdaterData data)
        {
            
                Document doc = data.GetDocument();
                ICollection<ElementId> mIds = data.GetModifiedElementIds();
                List<DetailLine> allDetailLInes = new List<DetailLine>();



                foreach (var id in mIds)
                {

                    Element element = doc.GetElement(id);
                    // Elements other than detail lines are skipped. The two schema checks are
                    // independent, so a line carrying both schemas goes through both.
                    if (element is DetailLine)
                    {
                        DetailLine od = element as DetailLine;
                        
                            Schema schema = HelpWeldingExtraLine.GetSchema(od, "BS_StoryWelding");
                            if (schema != null)
                            {
                                // The line is not changed here; it is only collected into the
                                // shared static member.
                                UpdateDetailForUpdater.ListWorkElem.Add(od);
                            }
                            

                            
                            schema = HelpWeldingExtraLine.GetSchema(od, "BS_Waterproofing");
                            if (schema != null)
                            {
                                // This is called once for each modified waterproofing line, with
                                // an empty string as the second argument.
                                HelpWaterProofing.MainWorkWaterProof(od, "");
                                
                                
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
