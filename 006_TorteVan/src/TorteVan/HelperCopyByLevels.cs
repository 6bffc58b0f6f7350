/*
 * Keeps a chain of linked hole elements in step by storing, in Extensible Storage on each member,
 * one comma-separated string of the unique ids of all chain members. WriteGuidsChainInElem writes
 * that same string onto every member, creating the storage schema where an element lacks it.
 * GetListElsChain reads the string back into elements and leaves out the element it was asked
 * about. SyncHoles takes a source hole and pushes its plan position to each element of the
 * source's ListElemsChain. When IdlingShaftHoles.syncSizes is set, it also pushes size parameters
 * and elevation, then SyncHolesTextParams copies descriptive parameters; most failures are
 * swallowed so one bad element does not stop the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Microsoft.Win32;
using static System.Net.Mime.MediaTypeNames;
using System.Windows.Media.Media3D;
using Autodesk.Revit.DB.ExtensibleStorage;
using System.Windows.Controls;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Document = Autodesk.Revit.DB.Document;
using Element = Autodesk.Revit.DB.Element;
using GeometryElement = Autodesk.Revit.DB.GeometryElement;
using Grid = Autodesk.Revit.DB.Grid;
using Line = Autodesk.Revit.DB.Line;
using Reference = Autodesk.Revit.DB.Reference;
using TorteVan;
using Windows = System.Windows;
using ParameterUpdaterChangeLocationWalls;

namespace TorteVan
{
    public static class HelperCopyByLevels
    {
        /// <summary>
        /// Builds a one-field string schema, attaches an entity holding an empty string to the
        /// element, and returns the schema so the caller can write real data into it.
        /// </summary>
        public static Schema CreateEntityHoleConnects(Element Hole)
        {
            // A fresh GUID is made on every call, so the rest of this file finds the schema by its
            // name through CreateEntity.GetSchema rather than by GUID.
            Guid schemaGuid = Guid.NewGuid(); // Our GUID for schema
            SchemaBuilder builder = new SchemaBuilder(schemaGuid); // Create schema, with specific GUID
            builder.SetReadAccessLevel(AccessLevel.Public); // Allow me to access this schema
            FieldBuilder fieldPointCollection = builder.AddSimpleField(HoleConstants.holeESGuidsChain, typeof(string)); //  Create field for the data to be stored
            builder.SetSchemaName(HoleConstants.holeESnameChain); //  Create Schema for the data to be stored
            Schema schema = builder.Finish();
            Entity entity = new Entity(schema); // Create an entity (object) for this schema (class)
            Field fieldData = schema.GetField(HoleConstants.holeESGuidsChain); // Get the field from the schema
            // Starting empty means ElInChain reports false for this element until
            // WriteGuidsChainInElem stores ids in it.
            entity.Set(fieldData, ""); // Set (store) text in the field, of that entity
            Hole.SetEntity(entity); // Store the entity in the element
            return schema;

        }

        /// <summary>
        /// Returns the other chain members recorded on the element, or an empty list when the
        /// element has no chain schema.
        /// </summary>
        public static List<Element> GetListElsChain(Element Hole)
        {
            List<Element> listElsChain = new List<Element>();
            Schema schema = CreateEntity.GetSchema(Hole, HoleConstants.holeESnameChain);
            if (schema != null)
            {
                Document doc = Hole.Document;
                Entity entity = Hole.GetEntity(schema);
                Field field = schema.GetField(HoleConstants.holeESGuidsChain);
                // Ids are uppercased here and in WriteGuidsChainInElem, so the self-check below
                // compares them without regard to case.
                string guidTrans = entity.Get<string>(field).ToUpper();
                // Example: a stored value of "A, ,B," splits into "A", " ", "B", and the trim and
                // empty filter leave just "A" and "B".
                List<string> listGuidsTrans = guidTrans.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .ToList();
                foreach (string s in listGuidsTrans)
                {
                    // The stored strings are UniqueIds, so they are resolved with the string
                    // overload of GetElement.
                    Element el = doc.GetElement(s);
                    // A member is kept only if its own stored chain string is non-empty, so
                    // elements whose chain was never written or was cleared are dropped.
                    if (ElInChain(el))
                    {
                        // The element whose chain is being read also appears in its own stored
                        // list and is skipped here, so with chain A,B,C asking A yields B and C.
                        if (el != null && Hole.UniqueId.ToUpper() != s.ToUpper())
                            listElsChain.Add(el);
                    }
                }
            }
            return listElsChain;
        }

        /// <summary>
        /// True only when the element has the chain schema and its stored string holds at least one
        /// non-blank comma-separated token; an element with no schema or an empty string gives
        /// false.
        /// </summary>
        public static bool ElInChain(Element Hole)
        {
            bool offsetAll = false;
            List<Element> listElsChain = new List<Element>();
            Schema schema = CreateEntity.GetSchema(Hole, HoleConstants.holeESnameChain);
            if (schema != null)
            {
                Document doc = Hole.Document;
                Entity entity = Hole.GetEntity(schema);
                Field field = schema.GetField(HoleConstants.holeESGuidsChain);
                string guidTrans = entity.Get<string>(field).ToUpper();
                List<string> listGuidsTrans = guidTrans.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => s.Trim())
                    .Where(x => !string.IsNullOrEmpty(x))
                    .ToList();
                // Only the presence of a token matters; the ids are not resolved to elements here.
                if (listGuidsTrans.Count > 0)
                    return true;
            }
            return offsetAll;
        }

        /// <summary>
        /// Example: for elements with ids a, b, c the string "A,B,C" is written onto all three, so
        /// every member lists the whole chain including itself; duplicate elements in the input add
        /// their id once.
        /// </summary>
        public static void WriteGuidsChainInElem(List<Element> ListElemsChain)
        {
            string s = string.Join(",", ListElemsChain
                .Select(x => x.UniqueId.ToUpper())
                .Distinct()
                .ToList());

            foreach (Element el in ListElemsChain)
            {
                Schema schema = CreateEntity.GetSchema(el, HoleConstants.holeESnameChain);
                // Elements that never had the chain schema get it created and initialised before
                // the real value is written.
                if (schema == null) schema = CreateEntityHoleConnects(el);
                // A new entity overwrites whatever the element held before, so every member ends
                // with exactly the same list.
                Entity entity = new Entity(schema); // Create an entity (object) for this schema (class)

                Field fieldData = schema.GetField(HoleConstants.holeESGuidsChain); // Get the field from the schema
                entity.Set(fieldData, s); // Set (store) text in the field, of that entity

                el.SetEntity(entity); // Store the entity in the element
            }

        }



        /// <summary>
        /// Moves and, on request, resizes every hole in the source's chain to match the source,
        /// then copies text parameters and rebuilds the source's geometry.
        /// </summary>
        public static void SyncHoles(HoleInfoClass holeInfoClass)
        {
            IdlingShaftHoles.holeInfoClass = null;

            List<Element> ListElemsChain = holeInfoClass.ListElemsChain;
            List<HoleInfoClass> listHoles = ListElemsChain.Select(x => new HoleInfoClass(x)).ToList();

            //перемещаем по месту
            try
            {
                XYZ xYZ = holeInfoClass.point;
                foreach (HoleInfoClass holeIt in listHoles)
                {
                    XYZ xYZ1 = holeIt.point;
                    // Each hole takes the source's X and Y but keeps its own Z, so holes on
                    // different levels line up in plan without changing height.
                    XYZ xYZ2 = new XYZ(xYZ.X, xYZ.Y, xYZ1.Z);
                    ((LocationPoint)holeIt.hole.Location).Point = xYZ2;
                }
            }
            catch { }



            //синхронизация размеров
            if (IdlingShaftHoles.syncSizes)
            {
                // One try covers the resize loop and the drilling pass, so an exception outside
                // the per-parameter catches skips the remaining holes and the drilling pass.
                try
                {
                    //синхронизация размеров
                    foreach (HoleInfoClass holeIt in listHoles)
                    {
                        List<string> namesPars = new List<string>();
                        // The parameter set depends on the source's location and form, not the
                        // target's; any other combination leaves the list empty, so only elevation
                        // is copied.
                        if (holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
                        {

                            if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                            {
                                namesPars = new List<string>()
                            {
                                HoleConstants.holeHeightPar,
                                HoleConstants.holeWidthPar,
                                HoleConstants.holeElevFromLevel,
                            };
                            }
                            if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                            {
                                namesPars = new List<string>()
                            {
                                HoleConstants.holeDiameterPar,
                                HoleConstants.holeOtmAxis,
                            };
                            }
                        }
                        if (holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
                        {
                            if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                            {
                                namesPars = new List<string>()
                            {
                                HoleConstants.holeHeightPar,
                                HoleConstants.holeWidthPar,
                            };
                            }
                            if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                            {
                                namesPars = new List<string>()
                            {
                                HoleConstants.holeDiameterPar,
                            };
                            }
                        }
                        foreach (string namePar in namesPars)
                        {
                            try { UpdateParameter(holeInfoClass, holeIt, namePar); }
                            catch { }

                        }
                        try
                        {
                            // Elevation is copied as a raw double from the source's built-in
                            // parameter rather than by name through UpdateParameter.
                            holeIt.hole.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).Set(holeInfoClass.hole.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).AsDouble());
                        }
                        catch { }
                        // Regenerating before ChangeGeomCharacters lets the document reflect the
                        // parameters just written to this hole.
                        holeInfoClass.hole.Document.Regenerate();
                        ChangeHole.ChangeGeomCharacters(holeIt.hole);
                    }

                    //Сверление в компонентах с отверстиями
                    foreach (FamilyInstance HoleFamilyInstance_itLoop in holeInfoClass.ListElemsChain)
                    {
                        // Each chain element is wrapped in a new HoleInfoClass so the processing
                        // reads its state after the resize above.
                        ParameterUpdaterChangeLocationElements.ProcessHoleChange2Variant
                            (new HoleInfoClass(HoleFamilyInstance_itLoop),
                            IdlingShaftHoles.workuser,
                            IdlingShaftHoles.ListDescriptions);
                    }

                }
                catch { }
            }
            // Text parameters are synced whether or not sizes were, and the flag is cleared
            // afterwards so a later call only moves holes unless syncSizes is set again.
            SyncHolesTextParams(holeInfoClass);
            IdlingShaftHoles.syncSizes = false;
            ChangeHole.ChangeGeomCharacters(holeInfoClass.hole);

        }

        /// <summary>
        /// Copies descriptive parameters from the source to each chain member, choosing the names
        /// by the source's location and form; any failure ends the whole pass silently.
        /// </summary>
        public static void SyncHolesTextParams(HoleInfoClass holeInfoClass)
        {
            try
            {
                List<Element> ListElemsChain = holeInfoClass.ListElemsChain;
                List<HoleInfoClass> listHoles = ListElemsChain.Select(x => new HoleInfoClass(x)).ToList();
                //синхронизация параметров (текст, гост, проект)
                foreach (HoleInfoClass holeIt in listHoles)
                {
                    List<string> namesPars = new List<string>();
                    if (holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
                    {
                        if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                        {
                            namesPars = new List<string>()
                        {
                            HoleConstants.holeMarkaRazdela,
                            HoleConstants.holeGlubinaPar,
                            HoleConstants.holeSTRSymbolOffset,
                            HoleConstants.holeWidthWall,
                            HoleConstants.holeWidthWallSTR,
                            HoleConstants.holeTask
                        };
                        }
                        if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                        {
                            namesPars = new List<string>()
                        {
                            HoleConstants.holeGlubinaPar,
                            HoleConstants.holeSTRSymbolOffset,
                            HoleConstants.holeWidthWall,
                            HoleConstants.holeWidthWallSTR,
                            HoleConstants.holeMarkaRazdela,
                            HoleConstants.holeTask
                        };
                        }
                    }
                    // For horizontal holes the rectangular and round lists hold the same five
                    // names.
                    if (holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
                    {
                        if (holeInfoClass.typeHoleForm == typeHoleByForm.rect)
                        {
                            namesPars = new List<string>()
                        {
                            HoleConstants.holeMarkaRazdela,
                            HoleConstants.holeGlubinaPar,
                            HoleConstants.holeCuttingUp,
                            HoleConstants.holeSlabThichness,
                            HoleConstants.holeTask,
                        };
                        }
                        if (holeInfoClass.typeHoleForm == typeHoleByForm.round)
                        {
                            namesPars = new List<string>()
                        {
                            HoleConstants.holeMarkaRazdela,
                            HoleConstants.holeGlubinaPar,
                            HoleConstants.holeCuttingUp,
                            HoleConstants.holeSlabThichness,
                            HoleConstants.holeTask,
                        };
                        }
                    }
                    foreach (string namePar in namesPars)
                    {
                        try { UpdateParameter(holeInfoClass, holeIt, namePar); }
                        catch { }
                    }
                }
            }
            catch { }
        }


        /// <summary>
        /// Copies one named parameter from the first hole to the second through
        /// ReWriteParameter.FillParameter, passing the source parameter first and the target
        /// second.
        /// </summary>
        public static void UpdateParameter(HoleInfoClass HoleInfoClass1, HoleInfoClass HoleInfoClass2, string namePar)
        {
            try
            {
                // The first parameter with that name is taken; FirstOrDefault gives null when a
                // hole has none, and any failure from FillParameter is caught here.
                Parameter parIn = ((Element)HoleInfoClass1.hole).GetParameters(namePar).FirstOrDefault();
                Parameter parOut = ((Element)HoleInfoClass2.hole).GetParameters(namePar).FirstOrDefault();
                try { ReWriteParameter.FillParameter(parIn, parOut); }
                catch { }
            }
            catch { }
        }



    }

}
