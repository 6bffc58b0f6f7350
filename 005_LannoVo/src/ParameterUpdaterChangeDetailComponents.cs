/*
 * Sets the "Угол" angle parameter of two marker families from how each instance is oriented
 * relative to the active view, whenever Revit reports the instance modified. Execute makes two
 * independent passes over the modified elements. The first pass handles families whose stored
 * FamilyName is "BS_Разрез" and compares the instance's hand orientation with the view's up
 * direction and with the cross product of view and up directions. The second pass handles "BS_Ось"
 * and uses only the angle to the up direction and the sign of the hand's model X. Mirrored
 * instances swap the formulas of their unmirrored counterparts, and the written angles are in
 * radians.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public class ParameterUpdaterChangeDetailComponents : IUpdater
    {

        /// <summary>
        /// Identity Revit uses to register and call this updater. The fixed GUID must stay stable
        /// and differ from the GUIDs of the other updaters.
        /// </summary>
        UpdaterId _uid;
        AddInId addinID = null;


        public ParameterUpdaterChangeDetailComponents(AddInId id)
        {
            addinID = id;
            _uid = new UpdaterId(addinID, new Guid("63CDBB98-5CC4-4ac3-AD24-52DD435AAB25"));
        }


        public void Execute(UpdaterData data)
        {

            Document doc = data.GetDocument();
            ICollection<ElementId> mIds = data.GetModifiedElementIds();
            // Any document whose title contains "LintelImages" is skipped as a whole, before any
            // element is looked at.
            if (doc.Title.Contains("LintelImages"))
                return;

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
                            if (schema.SchemaName == "DorriTiaStorageInfoFamily")
                            {
                                Field field = schema.GetField("FamilyName");
                                Entity entity = fam.GetEntity(schema);
                                string FF = entity.Get<string>(field);
                                if (FF == "BS_Разрез")
                                {


                                    XYZ HandOrient = od.HandOrientation;
                                    double AngleOfRotation = 0;
                                    XYZ UpVCrsNUp = doc.ActiveView.UpDirection;
                                    XYZ ViewDirNUp = doc.ActiveView.ViewDirection;

                                    // This vector points to the view's left. For a plan with view
                                    // direction (0,0,1) and up (0,1,0), the product is (-1,0,0).
                                    XYZ crosProdNormUp = ViewDirNUp.CrossProduct(UpVCrsNUp);


                                    // AngleTo returns 0 to π and so carries no sign. The pair of
                                    // angles, to the up vector and to the left vector, together
                                    // places the hand direction within a full turn. Both angles
                                    // are rounded to three places, like the constants below, so
                                    // exact quarter turns compare equal.
                                    double dotAngle = Math.Round(HandOrient.AngleTo(crosProdNormUp), 3);
                                    double dotAngleY = Math.Round(HandOrient.AngleTo(UpVCrsNUp), 3);

                                    // After rounding, n90 = 1.571, n180 = 3.142 and n270 = 4.712.
                                    double n90 = Math.Round((90d / 180d) * Math.PI, 3);
                                    double n180 = Math.Round((180d / 180d) * Math.PI, 3);
                                    double n270 = Math.Round((270d / 180d) * Math.PI, 3);
                                    double n360 = Math.Round((360d / 180d) * Math.PI, 3);

                                    

                                    if (!od.Mirrored)
                                    {
                                        // Example for an unmirrored instance in that plan: hand
                                        // (1,0,0) gives dotAngleY 1.571 and dotAngle 3.142, so the
                                        // result is -1.571 + 1.571 = 0. Hand (0,1,0) gives
                                        // dotAngleY 0 and dotAngle 1.571, so the result is -1.571.
                                        // When dotAngle equals n90 exactly, the first test wins.
                                        if (dotAngleY <= n90 && dotAngleY >= 0)
                                        {

                                            if (dotAngle >= n90) AngleOfRotation = -n90 + dotAngleY;
                                            else if (dotAngle <= n90) AngleOfRotation = -dotAngleY - n90;

                                        }
                                        else if (dotAngleY > n90 && dotAngleY <= n180)
                                        {

                                            // Example: hand (0,-1,0) gives dotAngleY 3.142 and
                                            // dotAngle 1.571, so the result is 3.142 - 1.571 =
                                            // 1.571.
                                            if (dotAngle >= n90) AngleOfRotation = dotAngleY - n90;
                                            else if (dotAngle <= n90) AngleOfRotation = -dotAngleY + n270;

                                        }

                                    }
                                    else
                                    {
                                        // Mirrored instances use the same formulas as unmirrored
                                        // ones, with the two dotAngle cases swapped.
                                        if (dotAngleY <= n90 && dotAngleY >= 0)
                                        {

                                            if (dotAngle >= n90) AngleOfRotation = -dotAngleY - n90;
                                            else if (dotAngle <= n90) AngleOfRotation = -n90 + dotAngleY;

                                        }
                                        else if (dotAngleY > n90 && dotAngleY <= n180)
                                        {

                                            if (dotAngle >= n90) AngleOfRotation = -dotAngleY + n270;
                                            else if (dotAngle <= n90) AngleOfRotation = dotAngleY - n90;

                                        }
                                    }
                                    

                                    // The angle is written only when the instance has a parameter
                                    // named "Угол".
                                    if (od.GetParameters("Угол").Count != 0)
                                    {
                                            od.LookupParameter("Угол").Set(AngleOfRotation);

                                        
                                    }
                                }
                            }
                        }
                    }
                }
            }


            // The second pass repeats the family lookup for the axis-mark family and works
            // independently of the first pass.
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
                            if (schema.SchemaName == "DorriTiaStorageInfoFamily")
                            {
                                Field field = schema.GetField("FamilyName");
                                Entity entity = fam.GetEntity(schema);
                                string FF = entity.Get<string>(field);
                                if (FF == "BS_Ось")
                                {


                                    XYZ HandOrient = od.HandOrientation;
                                    double AngleOfRotation = 0;
                                    XYZ UpVCrsNUp = doc.ActiveView.UpDirection;


                                    // This uses model X of the hand orientation rather than a
                                    // view-relative direction. Example with up (0,1,0): hand
                                    // (1,0,0) gives π/2 - π/2 = 0.
                                    if (!od.Mirrored)
                                    {
                                        if (HandOrient.X >= 0)
                                        {
                                            AngleOfRotation = HandOrient.AngleTo(UpVCrsNUp) -(Math.PI/2);

                                        }
                                        else
                                        {
                                            // AngleOfRotation is still 0 here, so this equals
                                            // -(angle to up) - π/2. For example, hand (-1,0,0)
                                            // gives -π/2 - π/2 = -π.
                                            AngleOfRotation = AngleOfRotation - HandOrient.AngleTo(UpVCrsNUp)- (Math.PI / 2);

                                        }

                                    }
                                    else
                                    {
                                        // Mirrored instances swap the two formulas chosen by the
                                        // sign of X.
                                        if (HandOrient.X >= 0)
                                        {
                                            AngleOfRotation = AngleOfRotation - HandOrient.AngleTo(UpVCrsNUp) - (Math.PI / 2);
                                        }
                                        else
                                        {
                                            AngleOfRotation = HandOrient.AngleTo(UpVCrsNUp) - (Math.PI / 2);
                                        }

                                    }


                                    if (od.GetParameters("Угол").Count != 0)
                                    {

                                        od.LookupParameter("Угол").Set(AngleOfRotation);
                                    }
                                }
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
