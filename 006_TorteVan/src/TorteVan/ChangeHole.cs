/*
 * Copies a hole family instance's current placement and size into its extensible-storage entity,
 * clears its per-discipline agreement data, or replaces its stored history text. Each method looks
 * up the schema through CreateEntity.GetSchema and returns without changes when none is found.
 * Otherwise it reads the entity from the instance, assigns fields and writes it back with
 * SetEntity. These methods change the element, so the caller must already have a Revit transaction
 * open, as UnTrueHole does around its calls.
 */
using System;
using System.Drawing;
using System.Linq;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;

namespace TorteVan
{
     [TransactionAttribute(TransactionMode.Manual)]
    public static class ChangeHole
    {
         /// <summary>
         /// Refreshes the stored geometry of a hole from the instance's current location and
         /// parameters; the rectangular or round branch is chosen by the text of the type's filter
         /// parameter.
         /// </summary>
         public static void ChangeGeomCharacters(FamilyInstance fi)
         {
             Schema shema = CreateEntity.GetSchema(fi, HoleConstants.holeESname);
             // An instance without this schema is left untouched.
             if (shema is null) return;
             Entity ent_geom = fi.GetEntity(shema);
             
             //координата X
             Autodesk.Revit.DB.ExtensibleStorage.Field field_fbX = shema.GetField(HoleConstants.holeESfbX);
             // The cast assumes a point-based family; the coordinates are stored as Revit returns
             // them, in internal units, with no conversion.
             double fbx = ((LocationPoint)fi.Location).Point.X;
             ent_geom.Set<System.Double>(field_fbX, fbx, UnitTypeId.General);
             
             //координата Y
             Autodesk.Revit.DB.ExtensibleStorage.Field field_fbY = shema.GetField(HoleConstants.holeESfbY);
             double fby = ((LocationPoint)fi.Location).Point.Y;
             ent_geom.Set<System.Double>(field_fbY, fby, UnitTypeId.General);

             //координата Z
             Autodesk.Revit.DB.ExtensibleStorage.Field field_fbZ = shema.GetField(HoleConstants.holeESfbZ);
             double fbz = ((LocationPoint)fi.Location).Point.Z;
             ent_geom.Set<System.Double>(field_fbZ, fbz, UnitTypeId.General);

             // SetEntity is called only inside this block, so when the type has no filter
             // parameter the coordinates assigned above stay in memory and are not stored.
             if (fi.Symbol.GetParameters(HoleConstants.nameFilterPar).Count != 0)
             {
                 //Расчет геометрии прямоугольного семейства
                 if (fi.Symbol.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString().Contains(HoleConstants.filterRect))
                 {
                     //ширина параметра a
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbA = shema.GetField(HoleConstants.holeESfbA);
                     // For example, a rectangular hole with width 0.5 and height 0.3 stores a =
                     // 0.5, h = 0.3 and D = 0.
                     double fba= fi.GetParameters(HoleConstants.holeWidthPar).FirstOrDefault().AsDouble();
                     ent_geom.Set<System.Double>(field_fbA, fba, UnitTypeId.General);

                     //Высота параметра b
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbH = shema.GetField(HoleConstants.holeESfbH);
                     double fbh = fi.GetParameters(HoleConstants.holeHeightPar).FirstOrDefault().AsDouble();
                     ent_geom.Set<System.Double>(field_fbH, fbh, UnitTypeId.General);

                     //Диаметр (устанавливаем круглым нулевым)
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbD = shema.GetField(HoleConstants.holeESfbD);
                     // The diameter is zeroed so that only one shape's dimensions are non-zero in
                     // storage.
                     ent_geom.Set<System.Double>(field_fbD, 0, UnitTypeId.General);

                     //Высотная отметка
                     try
                     {
                         Autodesk.Revit.DB.ExtensibleStorage.Field field_fbS = shema.GetField(HoleConstants.holeESfbS);
                         double EL = fi.GetParameters(HoleConstants.holeElevFromLevel).FirstOrDefault().AsDouble();
                         ent_geom.Set<System.Double>(field_fbS, EL, UnitTypeId.General);
                     }
                     catch { }
                 }

                 //Расчет геометрии круглого семейства
                 if (fi.Symbol.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString().Contains(HoleConstants.filterRound))
                 {
                     //ширина параметра a (устанавливаем круглым нулевым)
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbA = shema.GetField(HoleConstants.holeESfbA);
                     ent_geom.Set<System.Double>(field_fbA, 0, UnitTypeId.General);

                     //Высота параметра b (устанавливаем круглым нулевым)
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbH = shema.GetField(HoleConstants.holeESfbH);
                     ent_geom.Set<System.Double>(field_fbH, 0, UnitTypeId.General);

                     //Диаметр
                     Autodesk.Revit.DB.ExtensibleStorage.Field field_fbD = shema.GetField(HoleConstants.holeESfbD);
                     double fbd= fi.GetParameters(HoleConstants.holeDiameterPar).FirstOrDefault().AsDouble();
                     ent_geom.Set<System.Double>(field_fbD, fbd,UnitTypeId.General);

                     //Высотная отметка
                     try
                     {
                         Autodesk.Revit.DB.ExtensibleStorage.Field field_fbS = shema.GetField(HoleConstants.holeESfbS);
                         // Round holes take their elevation from the axis-mark parameter instead
                         // of the level-offset parameter used for rectangles.
                         double EL = fi.GetParameters(HoleConstants.holeOtmAxis).FirstOrDefault().AsDouble();
                         ent_geom.Set<System.Double>(field_fbS, EL, UnitTypeId.General);
                     }
                     catch { }
                 }

                 // One write stores the coordinates, the dimensions and the elevation together.
                 fi.SetEntity(ent_geom);
             }

         }

        /// <summary>
        /// Resets agreement on a hole for all three disciplines: the three instance flag parameters
        /// are set to 0, and the stored user name and agreement flag of each discipline are
        /// cleared.
        /// </summary>
        public static void RemoveAllAgreements(FamilyInstance fi)
        {
            Schema shema = CreateEntity.GetSchema(fi, HoleConstants.holeESname);
            if (shema is null) return;
            Entity ent_geom = fi.GetEntity(shema);

            fi.LookupParameter(HoleConstants.holeAgreeKR).Set(0);
            fi.LookupParameter(HoleConstants.holeAgreeAR).Set(0);
            fi.LookupParameter(HoleConstants.holeAgreeMEP).Set(0);

            // Only the main user and flag fields are cleared here; the Back fields and the history
            // are left as they are.
            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWB = shema.GetField(HoleConstants.holeESARUser );
            ent_geom.Set<System.String>(field_userWB, "");

            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWBAgree = shema.GetField(HoleConstants.holeESARUserAgree );
            ent_geom.Set<int>(field_userWBAgree, 0);

            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNS = shema.GetField(HoleConstants.holeESKRUser);
            ent_geom.Set<System.String>(field_userKNS, "");

            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNSAgree = shema.GetField(HoleConstants.holeESKRUserAgree);
            ent_geom.Set<int>(field_userKNSAgree, 0);

            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOS = shema.GetField(HoleConstants.holeESIOSUser);
            ent_geom.Set<System.String>(field_userIOS, "");

            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOSAgree = shema.GetField(HoleConstants.holeESIOSUserAgree);
            ent_geom.Set<int>(field_userIOSAgree, 0);


            //сохраняем
            fi.SetEntity(ent_geom);
        }

        /// <summary>
        /// Replaces the whole stored history with the given text; nothing is appended.
        /// </summary>
        public static void UpdateStory(FamilyInstance fi, string story)
        {
            Schema shema = CreateEntity.GetSchema(fi, HoleConstants.holeESname);
            if (shema is null) return;
            Entity ent_geom = fi.GetEntity(shema);

            Autodesk.Revit.DB.ExtensibleStorage.Field field_story = shema.GetField(HoleConstants.holeESStory);
            ent_geom.Set<System.String>(field_story, story);

            //сохраняем
            fi.SetEntity(ent_geom);
        }
    }
}
