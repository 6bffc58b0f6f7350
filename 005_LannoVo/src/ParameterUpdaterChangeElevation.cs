/*
 * Refits the shelf length of tick-mark families whenever Revit reports them modified. Execute
 * keeps modified family instances whose family's stored FamilyName is "BS_Галочка" and that are
 * visible in the active view. It zeroes "База спереди" and "Длина полки", regenerates and measures
 * the bounding box in the active view. It then writes the scaled extent to "Длина полки" and
 * restores the saved "База спереди", so the result depends on the view active during the update.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public class ParameterUpdaterChangeElevation : IUpdater
    {
        /// <summary>
        /// Identity Revit uses to register this updater. The fixed GUID must stay stable and
        /// distinct from the GUIDs of the other updaters.
        /// </summary>
        UpdaterId _uid;
        AddInId addinID = null;

        public ParameterUpdaterChangeElevation(AddInId id)
        {
            addinID = id;
            _uid = new UpdaterId(addinID, new Guid("63CDBB98-5CC4-4ac3-AD24-52DD432AAB27"));
        }

        public void Execute(UpdaterData data)
        {

            Document doc = data.GetDocument();
            ICollection<ElementId> mIds = data.GetModifiedElementIds();

            foreach (var id in mIds)
            {

                Element element = doc.GetElement(id);
                if (element is FamilyInstance)
                {
                    FamilyInstance od = element as FamilyInstance;

                    Family fam = od.Symbol.Family;
                    IList<Guid> guids = fam.GetEntitySchemaGuids();
                    Schema schema = null;
                    if (guids.Count != 0)
                    {
                        for (int kkd = 0; kkd < guids.Count; kkd++)
                        {
                            schema = Schema.Lookup(guids[kkd]);
                            // Only the first schema with this name is read, because the break
                            // below ends the scan whether or not FamilyName matches.
                            if (schema.SchemaName == "DorriTiaStorageInfoFamily")
                            {
                                Field field = schema.GetField("FamilyName");
                                Entity entity = fam.GetEntity(schema);
                                string FF = entity.Get<string>(field);

                                if (FF == "BS_Галочка")
                                {

                                    // A missing box means the instance is not visible in the
                                    // active view, so it is skipped.
                                    if (od.GetParameters("База спереди").Count != 0 && od.get_BoundingBox(doc.ActiveView) != null)
                                    {
                                      

                                        
                                            // The base is saved so it can be restored after
                                            // measuring. Zeroing both values makes the regenerated
                                            // box show the mark without base or shelf, and the
                                            // regeneration is what updates the box.
                                            double parD = od.GetParameters("База спереди").First().AsDouble();
                                            od.GetParameters("База спереди").First().Set(0.0);
                                            od.GetParameters("Длина полки").First().Set(0.0);

                                            doc.Regenerate();
                                            XYZ Max = od.get_BoundingBox(doc.ActiveView).Max;
                                            XYZ Min = od.get_BoundingBox(doc.ActiveView).Min;
                                            double scaleView = doc.ActiveView.Scale;
                                            XYZ ViewDir = doc.ActiveView.ViewDirection;


                                            double AakaDis = 0;


                                            // Section and elevation views have a vertical view
                                            // plane, so the X and Y spans are summed there; other
                                            // views use only the X span. For example, an elevation
                                            // at scale 100 with an X span of 0.5 and a Y span of 0
                                            // gives 0.5 / 100 = 0.005.
                                            if (doc.ActiveView.ViewType == ViewType.Section || doc.ActiveView.ViewType == ViewType.Elevation)
                                            {
                                                AakaDis = Math.Abs(Min.X - Max.X) + Math.Abs(Min.Y - Max.Y);
                                            }
                                            else
                                            {
                                                AakaDis = Math.Abs(Min.X - Max.X);
                                            }

                                            if (od.GetParameters("Длина полки").Count != 0)
                                        {
                                            od.LookupParameter("Длина полки").Set(AakaDis / doc.ActiveView.Scale);


                                        }

                                            // The saved base goes back only after the shelf length
                                            // has been written, so the base never enters the
                                            // measurement.
                                            od.GetParameters("База спереди").First().Set(parD);
                                       
                                    }


                                }


                                break;


                            }


                        }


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
            // The FamilyElements priority groups this updater with others acting on family
            // elements when Revit orders updaters.
            return ChangePriority.FamilyElements;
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
