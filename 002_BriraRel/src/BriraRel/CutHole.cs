/*
 * Cuts holes into building elements using the solids of chosen family instances. Execute first
 * checks IsLicValid, then records one usage entry, then shows FrmCutHole modally. While that
 * dialog is open, the OK button runs Ok_Click in one transaction. Ok_Click gathers the family
 * types checked in the tree and collects each matching instance's non-empty solids. For every
 * category ticked in clbx1, it calls CutMain once. CutMain finds the elements of that category
 * whose geometry meets each solid and adds an instance void cut from the instance into each such
 * element.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using DataTable = System.Data.DataTable;
using System.Linq;
using static System.Formats.Asn1.AsnWriter;
using System.Data;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI.Selection;
using System.Windows.Forms;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeNodeCollection = System.Windows.Forms.TreeNodeCollection;
using Form = System.Windows.Forms.Form;
using System.Windows.Media.Animation;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.ApplicationServices;
using Application = Autodesk.Revit.ApplicationServices.Application;
using Document = Autodesk.Revit.DB.Document;

namespace BriraRel
{
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class CutHole:IExternalCommand
    {
        /// <summary>
        /// These fields are set by Execute and read later by Ok_Click and CutMain, so the button
        /// handler only works after Execute has run on the same instance.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        FrmCutHole f1;
        public Result Execute(ExternalCommandData commandData, ref string message,
Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Application app = uiApp.Application;
            doc = uidoc.Document;

            string PluginName = "BriraRel";
            // Any return value other than 1, -1, 2 or 3 opens the activation form and ends the
            // command as Failed before any form or transaction is created.
            int i = Torrefen.LicWorker.IsLicValid(PluginName); if (Math.Abs(i) != 1 && i != 2 && i != 3) { Torrefen.FActivateN FAct = new Torrefen.FActivateN(PluginName); FAct.ShowDialog(); FAct.Dispose(); return Autodesk.Revit.UI.Result.Failed; }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin(); s.dat = DateTime.Now.Date; s.cnt = 1; s.pluginname = "2.Архитектура: Вырезание отверстий"; ElriBex.DBStat.SaveStatPlugin(s);
            f1 = new FrmCutHole(commandData.Application);
            // The handler is attached before ShowDialog, so the cut runs inside the modal loop;
            // Execute reports Succeeded once the dialog closes, whether or not OK was pressed.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();


            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {



            // All cuts share one transaction; if an exception escapes before Commit, disposing the
            // started transaction rolls every cut back.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel"+TR.GT(" Вырезание отверстий"));
                
                List<string> ListSelectFamTypes = new List<string>();
                List<Element> ListSelectElements = new List<Element>();
                TreeNodeCollection nodes = f1.tvw1.Nodes;
                // Only second-level nodes are read; the checked state of top-level nodes is
                // ignored.
                foreach (TreeNode node in nodes)
                {
                    TreeNodeCollection nodess = node.Nodes;
                    foreach (TreeNode node2 in nodess)
                    {
                        if (node2.Checked)
                            ListSelectFamTypes.Add(node2.Text);
                    }
                }

                IList<Element> elements = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).ToElements();
                // Instances are matched by "family name;type name", so a node must read e.g.
                // "Box;A" to select instances of family Box, type A.
                ListSelectElements = elements.Where(x => x is FamilyInstance && ListSelectFamTypes.Contains(((FamilyInstance)x).Symbol.Family.Name + ";" + ((FamilyInstance)x).Symbol.Name)).Select(x => x).ToList();


                Options geomoptions = new Options();
                // Including non-visible objects lets solids hidden in the views still act as
                // cutters.
                geomoptions.IncludeNonVisibleObjects = true;

                List<Autodesk.Revit.DB.Solid> ListSolids = new List<Autodesk.Revit.DB.Solid>();

                List<Autodesk.Revit.DB.Element> NewListSelectElements = new List<Autodesk.Revit.DB.Element>();
                // ListSolids and NewListSelectElements grow in step, so index i pairs a solid with
                // its instance; an instance holding two solids appears twice.
                foreach (var elA in ListSelectElements)
                {
                    GeometryElement geoel = elA.get_Geometry(geomoptions);
                    foreach (GeometryObject geoobj in geoel)
                    {
                        if (geoobj is Solid)
                        {
                            Solid geosolid = geoobj as Solid;
                            // Solids with zero volume are skipped, since they have no body to test
                            // for intersection.
                            if (geosolid.Volume != 0)
                            {
                                ListSolids.Add(geosolid);
                                NewListSelectElements.Add(elA);
                            }

                        }

                        if (geoobj is GeometryInstance)
                        {
                            GeometryInstance geoinst = geoobj as GeometryInstance;
                            // Instance geometry comes back already placed in model coordinates,
                            // but only one level of nesting is searched for solids.
                            GeometryElement inst = geoinst.GetInstanceGeometry();
                            foreach (GeometryObject instobj in inst)
                            {
                                if (instobj is Solid)
                                {
                                    Solid geosolid = instobj as Solid;
                                    if (geosolid.Volume != 0)
                                    {
                                        ListSolids.Add(geosolid);
                                        NewListSelectElements.Add(elA);
                                    }
                                }
                            }
                        }
                    }
                }
                // Each ticked category triggers a separate full pass over all collected solids.
                if (f1.clbx1.CheckedItems.Contains(TR.GT("Стены")))
                    CutMain(NewListSelectElements, ListSolids, BuiltInCategory.OST_Walls);
                if (f1.clbx1.CheckedItems.Contains(TR.GT("Перекрытия")))
                    CutMain(NewListSelectElements, ListSolids, BuiltInCategory.OST_Floors);
                if (f1.clbx1.CheckedItems.Contains(TR.GT("Потолки")))
                    CutMain(NewListSelectElements, ListSolids, BuiltInCategory.OST_Ceilings);
                if (f1.clbx1.CheckedItems.Contains(TR.GT("Крыши")))
                    CutMain(NewListSelectElements, ListSolids, BuiltInCategory.OST_Roofs);
                
                t.Commit();


                
            }


        }

        /// <summary>
        /// For each solid/instance pair, the code collects the non-type elements of category bic
        /// that intersect the solid, then cuts each of them with the instance.
        /// </summary>
        private void CutMain(List<Autodesk.Revit.DB.Element> NewListSelectElements, List<Autodesk.Revit.DB.Solid> ListSolids, BuiltInCategory bic)
        {
            for (int i1 = 0; i1 < NewListSelectElements.Count; i1++)
            {
                Autodesk.Revit.DB.Solid solid = ListSolids[i1];
                Element el1 = NewListSelectElements[i1];
                // The filter tests the actual solid, not its bounding box, so only real overlaps
                // are returned.
                ElementIntersectsSolidFilter intfilter = new ElementIntersectsSolidFilter(solid);
                List<Autodesk.Revit.DB.Element> CuttingElementsFilter =
                new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType()
                .WherePasses(intfilter).ToList();

                foreach (Autodesk.Revit.DB.Element cutEl in CuttingElementsFilter)
                {
                    // The existing cutters are queried again for every pair, so a second solid of
                    // the same instance does not add a duplicate cut.
                    ICollection<ElementId> cutInstances = InstanceVoidCutUtils.GetCuttingVoidInstances(cutEl);
                    if (!cutInstances.Contains(el1.Id))
                    {
                        // Cuts only elements that can be cut with a void.
                        if (InstanceVoidCutUtils.CanBeCutWithVoid(cutEl))
                        {
                            try
                            {
                                // Any failure from AddInstanceVoidCut is ignored; that element
                                // stays uncut and the loop continues.
                                InstanceVoidCutUtils.AddInstanceVoidCut(doc, cutEl, el1);
                            }
                            catch { }
                        }
                    }

                }
            }
        }

       
    }
}
