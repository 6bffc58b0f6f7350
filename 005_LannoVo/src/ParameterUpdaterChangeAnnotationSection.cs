/*
 * Keeps two kinds of annotation families sized to their content whenever Revit reports them
 * modified. Execute walks the modified elements and keeps family instances whose family holds an
 * extensible-storage entity with a FamilyName string, then branches on that value. For
 * "BS_Текст_Выноска" symbols, it takes the leaders off, refits the "Ширина полки" width around the
 * content and puts the leaders back. For "BS_Галочка" marks, it refits "Длина полки" the same way.
 * Both branches measure the element's bounding box in the active view after regenerating, so the
 * results depend on whichever view is active when the updater runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public class ParameterUpdaterChangeAnnotationSection : IUpdater
    {
        /// <summary>
        /// Identity Revit uses to register and call this updater. It is built from the add-in id
        /// and a fixed GUID, which must stay stable and distinct from the GUIDs of the other
        /// updaters.
        /// </summary>
        UpdaterId _uid;
        AddInId addinID = null;

        public ParameterUpdaterChangeAnnotationSection(AddInId id)
        {
            addinID = id;
            _uid = new UpdaterId(addinID, new Guid("63CDBB98-5CC4-4ac3-AD24-52DD435AAB27"));
        }

        /// <summary>
        /// Revit calls this with the elements changed in the current transaction, and the parameter
        /// changes made here become part of that same transaction.
        /// </summary>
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
                    // Families with no entity schemas at all are skipped.
                    IList<Guid> guids = fam.GetEntitySchemaGuids();
                    Schema schema = null;
                    if (guids.Count != 0)
                    {
                        for (int kkd = 0; kkd < guids.Count; kkd++)
                        {
                            schema = Schema.Lookup(guids[kkd]);
                            // Only the first schema named DorriTiaStorageInfoFamily is used; the
                            // break below stops the scan once it is found.
                            if (schema.SchemaName == "DorriTiaStorageInfoFamily")
                            {
                                Field field = schema.GetField("FamilyName");
                                // FamilyName is read from the family's entity, not from the
                                // instance, so every instance of a family takes the same branch.
                                Entity entity = fam.GetEntity(schema);
                                string FF = entity.Get<string>(field);
                                if (FF == "BS_Текст_Выноска")
                                {
                                        if (od.GetParameters("Ширина полки").Count != 0)
                                        {
                                            // An element not visible in the active view has no
                                            // bounding box there, so it is left untouched because
                                            // nothing could be measured.
                                            if (od is AnnotationSymbol && od.get_BoundingBox(doc.ActiveView) != null)
                                            {
                                                // Ends and elbows are kept in two parallel lists by
                                                // leader index, so each rebuilt leader can get back
                                                // the end and elbow it had.
                                                List<XYZ> XYZLEad = new List<XYZ>();
                                                List<XYZ> XYZLEadCenter = new List<XYZ>();
                                                AnnotationSymbol AS = od as AnnotationSymbol;
                                                IList<Leader> listLeadder = AS.GetLeaders();

                                                
                                                



                                                if (listLeadder.Count != 0)
                                                {
                                                    foreach (Leader L in listLeadder)
                                                    {
                                                        XYZLEad.Add(L.End);
                                                        XYZLEadCenter.Add(L.Elbow);
                                                    }

                                                    // The leaders are removed, one call per leader, so
                                                    // the bounding box measured below covers the symbol
                                                    // without them.
                                                    for (int lp = 0; lp < listLeadder.Count; lp++) AS.removeLeader();
                                                }


                                                // Each regeneration is needed for the box to reflect
                                                // the current state. The first one drops the removed
                                                // leaders, and the second one applies the collapsed
                                                // width.
                                                doc.Regenerate();
                                            // The width is first collapsed to a fixed small value,
                                            // so the box shrinks to the content's own extent
                                            // instead of keeping the previous width.
                                            if (od.GetParameters("Ширина полки").Count!= 0) od.LookupParameter("Ширина полки").Set(0.0032808398950131233);
                                            doc.Regenerate();



                                                XYZ Max = od.get_BoundingBox(doc.ActiveView).Max;
                                                XYZ Min = od.get_BoundingBox(doc.ActiveView).Min;
                                                double scaleView = doc.ActiveView.Scale;
                                                XYZ ViewDir = doc.ActiveView.ViewDirection;


                                                double AakaDis = 0;
                                                // Section and elevation views have a vertical view
                                                // plane whose horizontal can run along model X or Y,
                                                // so both spans are summed there; other views use
                                                // only the X span. The margin term grows with the
                                                // view scale, so after the division below it becomes
                                                // a constant 2/304.8.
                                                if (doc.ActiveView.ViewType == ViewType.Section
                                                                                     || doc.ActiveView.ViewType == ViewType.Elevation)
                                                    AakaDis = Math.Abs(Min.X - Max.X) + Math.Abs(Min.Y - Max.Y) + (2d / 304.8d) * doc.ActiveView.Scale;
                                                else
                                                    AakaDis = Math.Abs(Min.X - Max.X) + (2d / 304.8d) * doc.ActiveView.Scale;

                                                // Dividing by the view scale turns the model-space
                                                // extent into the stored value. For example, in a
                                                // plan at scale 50 with an X span of 0.6, the result
                                                // is (0.6 + 100/304.8) / 50 ≈ 0.0186.
                                                if (od.GetParameters("Ширина полки").Count != 0) od.LookupParameter("Ширина полки").Set(AakaDis / doc.ActiveView.Scale);




                                                if (XYZLEad.Count != 0)
                                                {
                                                    // Leaders are recreated one for each saved end and
                                                    // given their old ends and elbows back by index.
                                                    foreach (XYZ pointt in XYZLEad) AS.addLeader();
                                                }



                                                IList<Leader> listLeadder2 = AS.GetLeaders();

                                                for (int jppp = 0; jppp < listLeadder2.Count; jppp++)
                                                {
                                                    Leader Ld = listLeadder2[jppp];
                                                    XYZ xyz = XYZLEad[jppp];
                                                    Ld.End = xyz;
                                                    Ld.Elbow = XYZLEadCenter[jppp];

                                                }


                                            }
                                        }
                                }

                                if (FF == "BS_Галочка")
                                {

                                    if (od.GetParameters("База спереди").Count != 0 && od.get_BoundingBox(doc.ActiveView) != null)
                                    {

                                        // The current "База спереди" value is saved, and both it
                                        // and "Длина полки" are zeroed, so the regenerated box
                                        // shows the mark with no base or shelf. The saved base is
                                        // written back at the end.
                                        double baseFront = od.GetParameters("База спереди").First().AsDouble();
                                        od.GetParameters("База спереди").First().Set(0.0);
                                        od.GetParameters("Длина полки").First().Set(0.0);

                                        doc.Regenerate();
                                        XYZ MaxMark = od.get_BoundingBox(doc.ActiveView).Max;
                                        XYZ MinMark = od.get_BoundingBox(doc.ActiveView).Min;
                                        double scaleViewMark = doc.ActiveView.Scale;
                                        XYZ ViewDirMark = doc.ActiveView.ViewDirection;


                                        double shelfLength = 0;
                                        // This uses the same axis rule as the width above, but
                                        // adds no margin. For example, a section at scale 50 with
                                        // an X span of 0.3 and a Y span of 0.1 gives 0.4 / 50 =
                                        // 0.008 for "Длина полки".
                                        if (doc.ActiveView.ViewType == ViewType.Section || doc.ActiveView.ViewType == ViewType.Elevation)
                                            shelfLength = Math.Abs(MinMark.X - MaxMark.X) + Math.Abs(MinMark.Y - MaxMark.Y);
                                        else
                                            shelfLength = Math.Abs(MinMark.X - MaxMark.X);

                                        if (od.GetParameters("Длина полки").Count != 0) od.LookupParameter("Длина полки").Set(shelfLength / doc.ActiveView.Scale);

                                        // The base is restored only after the length has been
                                        // measured and written, so it never affects the
                                        // measurement.
                                        od.GetParameters("База спереди").First().Set(baseFront);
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
        /// <summary>
        /// The FamilyElements priority places this updater among those acting on family elements
        /// when Revit orders the updaters in a transaction.
        /// </summary>
        public ChangePriority GetChangePriority()
        {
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
