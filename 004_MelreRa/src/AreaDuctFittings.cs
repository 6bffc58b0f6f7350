#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Torrefen;
using ElriBex;
#endregion

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class AreaDuctFittings : IExternalCommand
    {
		/// <summary>
		/// Active document handle, set in Execute and read by Ok_Click, which runs later from the
		/// dialog's button.
		/// </summary>
		private UIDocument uidoc;
		private Document doc;
        /// <summary>
        /// The dialog that supplies the category checkboxes and the target parameter name; Ok_Click
        /// reads its controls directly.
        /// </summary>
        private AreaDuctFittingsFrm f1;
		/// <summary>
		/// Runs the license check, records one usage statistic, then shows the dialog modally; all
		/// model changes happen inside Ok_Click while the dialog is open, so this method returns
		/// Succeeded whether or not anything was written.
		/// </summary>
		public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
              // блок стат. и лицензии
              string str1 = "MelreRa";
              int nLic = LicWorker.IsLicValid(str1);
              // Only the license results -1, 1, 2 and 3 let the command continue; any other value
              // shows the activation form and ends with Failed before any statistics or model
              // access.
              if (Math.Abs(nLic) != 1 && nLic != 2 && nLic != 3)
              {
                  FActivateN FAU = new FActivateN(str1);
                  FAU.ShowDialog();
                  FAU.Dispose();
                  return Result.Failed;
              }
              // Logs one use per run, stamped with today's date without the time part.
              StatPlugin statP = new StatPlugin();
              statP.dat = DateTime.Now.Date;
              statP.cnt = 1;
              statP.pluginname = "4.Инженерка: Площадь коммуникаций";
              DBStat.SaveStatPlugin(statP); 

              UIApplication uiapp = commandData.Application;
              uidoc = uiapp.ActiveUIDocument;
              Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
              doc = uidoc.Document;

              f1 = new AreaDuctFittingsFrm(doc);
              // The handler must be attached before ShowDialog, because ShowDialog blocks until
              // the dialog closes.
              f1.btnOk.Click += new EventHandler(Ok_Click);
              f1.ShowDialog();                     
              
			  return Result.Succeeded;
		}
        void Ok_Click(object sender, EventArgs e)
        {
          // Each checked box adds one category (duct fittings, ducts, pipe fittings, pipes), so
          // zero to four categories can be selected.
          List<BuiltInCategory> ListCategories = new List<BuiltInCategory>();          
          if (f1.chbx1.Checked)
          {
            ListCategories.Add(BuiltInCategory.OST_DuctFitting);
          }

          if (f1.chbx2.Checked)
          {
            ListCategories.Add(BuiltInCategory.OST_DuctCurves);
          }

          if (f1.chbx3.Checked)
          {
            ListCategories.Add(BuiltInCategory.OST_PipeFitting);
          }

          if (f1.chbx4.Checked)
          {
            ListCategories.Add(BuiltInCategory.OST_PipeCurves);
          }

          string NameSetParam = f1.cbx1.Text;          

          // Without a parameter name there is nowhere to write results, so the handler stops
          // before opening a transaction.
          if (string.IsNullOrEmpty(NameSetParam))
          {
            MessageBox.Show(TR.GT("Не выбран параметр для записи площади!"));
            return;
          }

          IList<ElementFilter> ListFilters = new List<ElementFilter>();          

          foreach (BuiltInCategory inCatgory in ListCategories)
            ListFilters.Add(new ElementCategoryFilter(inCatgory));

          // With no box checked there is no filter to build; the handler returns silently with no
          // message.
          if (ListFilters.Count == 0)
            return;

          // The OR filter makes one collector pass return elements of every chosen category, and
          // the next call keeps only instances, not types.
          LogicalOrFilter catfilter = new LogicalOrFilter(ListFilters);

          IList<Element> ListAllCategoryElements = new FilteredElementCollector(doc)
              .WherePasses(catfilter)
              .WhereElementIsNotElementType()
              .ToElements();

          // Fine detail yields the full fitting geometry; hidden geometry is left out, so only
          // visible solids count toward the area.
          Options options = new Options();

          options.ComputeReferences = true;
          options.IncludeNonVisibleObjects = false;
          options.DetailLevel = ViewDetailLevel.Fine;

          #region WithSolid        

          // Family names whose solids could not be united; each name is stored once and shown
          // after the commit.
          List<string> ListNoSurfaceMEPFitting = new List<string>();


          // Every parameter write happens inside this single transaction, so one run commits all
          // values together or, on an early return, none.
          using (Transaction t = new Transaction(doc))
          {
            t.Start("MelreRa" + TR.GT(" Подсчет площади фитингов"));

            foreach (Element el1 in ListAllCategoryElements)
            {
              // получение площади фитингов

              if (el1 is FamilyInstance)
              {
                {
                  List<Solid> ListSolids = new List<Solid>();

                  FamilyInstance allginst = el1 as FamilyInstance;

                  // Fittings are FamilyInstance, so this branch measures surface area from their
                  // geometry; straight pipes and ducts are handled below from their parameters.
                  var geomEl = el1.get_Geometry(options);

                  Solid BSolid = null;

                  foreach (var geomObj in geomEl)
                    GetSolids(ListSolids, geomObj);

                  // A failed Boolean union leaves BSolid null, which skips this fitting and
                  // records its family name for the error dialog.
                  try
                  {
                    BSolid = UnionSolid(ListSolids);
                  }
                  catch
                  {
                    if (!ListNoSurfaceMEPFitting.Contains(allginst.Symbol.FamilyName))
                    ListNoSurfaceMEPFitting.Add(allginst.Symbol.FamilyName);
                  }
                  
                  if (BSolid != null)
                  {
                    FaceArray faceArr = BSolid.Faces;

                    List<Face> faces1 = new List<Face>();

                    List<Face> FacesNeedRemove = new List<Face>();

                    foreach (Face face in faceArr)
                      faces1.Add(face);

                    // The loop below removes the open end faces at the connectors from the area.
                    // Without a ConnectorManager the fitting keeps no computed value at all.
                    if (allginst.MEPModel.ConnectorManager != null)
                    {
                      ConnectorSet cnSet = allginst.MEPModel.ConnectorManager.Connectors;

                      foreach (Connector cn in cnSet)
                      {
                        // For each connector, the nearest planar or cylindrical face by origin
                        // distance is taken as that connector's end face.
                        Face FaceFiner = null;

                        double MinDistance = 10000000000000;

                        foreach (Face face in faces1)
                        {
                          if (face is PlanarFace)
                          {
                            PlanarFace plFace = face as PlanarFace;

                            // Coordinates are in feet; multiplying by 304.8 and rounding compares
                            // them in whole millimetres, e.g. X = 1.0 ft becomes 304.8 and rounds
                            // to 305.
                            double CnOriginX = Math.Round(cn.Origin.X * 304.8);
                            double CnOriginY = Math.Round(cn.Origin.Y * 304.8);
                            double CnOriginZ = Math.Round(cn.Origin.Z * 304.8);

                            double PlFaceOriginX = Math.Round(plFace.Origin.X * 304.8);
                            double PlFaceOriginY = Math.Round(plFace.Origin.Y * 304.8);
                            double PlFaceOriginZ = Math.Round(plFace.Origin.Z * 304.8);

                            if (CnOriginX != PlFaceOriginX || CnOriginY != PlFaceOriginY || CnOriginZ != PlFaceOriginZ)
                            {
                              double Distance = 0;

                              try
                              {
                                // If CreateBound throws, for example because the two points are
                                // closer than Revit's shortest allowed curve, Distance stays 0 and
                                // this face is chosen as nearest.
                                Distance = Line.CreateBound(cn.Origin, plFace.Origin).Length;
                              }
                              catch
                              {
                              }

                              if (Distance < MinDistance)
                              {
                                MinDistance = Distance;
                                FaceFiner = plFace;
                              }

                            }
                            else
                            {
                              // An origin that coincides with the connector to the millimetre is
                              // an exact match, so the search for this connector stops here.
                              double Distance = 0;

                              if (Distance < MinDistance)
                              {
                                MinDistance = Distance;
                                FaceFiner = plFace;
                                break;
                              }
                            }

                          }
                          // The same nearest-face test for cylindrical faces, such as the end of a
                          // round fitting; MinDistance carries over from the planar check, so both
                          // kinds compete.
                          if (face is CylindricalFace)
                          {
                            CylindricalFace cylFace = face as CylindricalFace;

                            double CnOriginX = Math.Round(cn.Origin.X * 304.8);
                            double CnOriginY = Math.Round(cn.Origin.Y * 304.8);
                            double CnOriginZ = Math.Round(cn.Origin.Z * 304.8);

                            double cylFaceOriginX = Math.Round(cylFace.Origin.X * 304.8);
                            double cylFaceOriginY = Math.Round(cylFace.Origin.Y * 304.8);
                            double cylFaceOriginZ = Math.Round(cylFace.Origin.Z * 304.8);

                            if (CnOriginX != cylFaceOriginX || CnOriginY != cylFaceOriginY || CnOriginZ != cylFaceOriginZ)
                            {
                              double Distance = 0;

                              try
                              {
                                Distance = Line.CreateBound(cn.Origin, cylFace.Origin).Length;
                              }
                              catch
                              {
                              }

                              if (Distance < MinDistance)
                              {
                                MinDistance = Distance;
                                FaceFiner = cylFace;
                              }
                            }
                            else
                            {
                              double Distance = 0;

                              if (Distance < MinDistance)
                              {
                                MinDistance = Distance;
                                FaceFiner = cylFace;
                                break;
                              }
                            }
                          }
                        }

                        // Connectors with no planar or cylindrical face remove nothing. Two
                        // connectors may pick the same face; removing it a second time has no
                        // effect.
                        if (FaceFiner != null)
                          FacesNeedRemove.Add(FaceFiner);
                      }

                      foreach (Face face in FacesNeedRemove)
                        faces1.Remove(face);

                      // The remaining faces are summed in square feet, and Set stores that
                      // internal-unit value directly.
                      double area2 = 0;

                      foreach (Face face in faces1)
                        area2 += face.Area;
                      
                      // The parameter name is checked first, because LookupParameter would return
                      // null for a missing name.
                      if (el1.GetParameters(NameSetParam).Count != 0)
                        el1.LookupParameter(NameSetParam).Set(area2);
                      else
                      {
                        // The return leaves the transaction uncommitted, so disposing it rolls
                        // back every value written so far in this run.
                        MessageBox.Show(TR.GT("У соединительных деталей нет параметра площади ") + NameSetParam);
                        return;
                      }
                    }
                  }
                }
              }

              // For pipes the side surface is π·D·L using the outer diameter, e.g. D = 0.5 ft, L =
              // 10 ft gives about 15.71 sq ft. Pipes without the parameter are skipped silently.
              if (el1 is Pipe)
              {
                double dNar = el1.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                double len = el1.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();

                double area = 2 * Math.PI * dNar / 2 * len;


                if (el1.GetParameters(NameSetParam).Count != 0)
                  el1.LookupParameter(NameSetParam).Set(area);
              }

              if (el1 is Duct)
              {
                Duct duct1 = el1 as Duct;
                // Round ducts use the nominal diameter in the same formula. Profiles other than
                // round and rectangular get no value.
                if (duct1.DuctType.Shape == ConnectorProfileType.Round)
                {
                  double dNarElementRound = el1.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();

                  double len = el1.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();

                  double area = 2 * Math.PI * dNarElementRound / 2 * len;

                  if (el1.GetParameters(NameSetParam).Count != 0)
                    el1.LookupParameter(NameSetParam).Set(area);
                }

                if (duct1.DuctType.Shape == ConnectorProfileType.Rectangular)
                {
                  double dHeightRect = el1.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                  double dWidthRect = el1.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble();

                  double len = el1.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();

                  // Rectangular duct area is perimeter times length, e.g. width 1 ft, height 0.5
                  // ft, length 10 ft gives 2 × 1.5 × 10 = 30 sq ft.
                  double area = 2 * (dWidthRect + dHeightRect) * len;

                  if (el1.GetParameters(NameSetParam).Count != 0)
                    el1.LookupParameter(NameSetParam).Set(area);
                }
              }

            }

            t.Commit();
          }

          // The list of failed families appears only after the commit, so the other elements keep
          // their values.
          if (ListNoSurfaceMEPFitting.Count != 0)
          {
            FrmAreaDuctFittingsErros f2 = new FrmAreaDuctFittingsErros(ListNoSurfaceMEPFitting);
            f2.ShowDialog();
          }

          MessageBox.Show(TR.GT("Площадь посчитана!"), TR.GT("Сообщение"));
        
          #endregion
        }

        /// <summary>
        /// Gathers every solid with positive volume into ListSolids, descending recursively through
        /// nested GeometryInstances in instance coordinates. Zero-volume solids and non-solid
        /// geometry are ignored. It returns the same list it was given.
        /// </summary>
        List<Solid> GetSolids(List<Solid> ListSolids , GeometryObject j)
        {
          if (j is GeometryInstance)
          {
            var inst = j as GeometryInstance;
            var instGeomEl = inst.GetInstanceGeometry();
            foreach (var instGeomObj in instGeomEl)
            {
              if (instGeomObj is Solid)
              {
                var sld = instGeomObj as Solid;

                if (sld.Volume > 0)
                  ListSolids.Add(sld);
              }

              if (instGeomObj is GeometryInstance)
                GetSolids(ListSolids, instGeomObj);
            }
          }

          if (j is Solid)
          {
            var sld = j as Solid;

            if (sld.Volume > 0)
              ListSolids.Add(sld);
          }

          return ListSolids;
        }

        /// <summary>
        /// Combines the solids into one by successive unions, the first non-empty solid being the
        /// seed. Null or faceless entries are skipped, and an empty list gives null. Exceptions
        /// from the union pass through to the caller's catch.
        /// </summary>
        Solid UnionSolid(List<Solid> ListSolids)
        {

          Solid solid = null;

          foreach (Solid solidUnion in ListSolids)
          {
            if (null != solidUnion && 0 < solidUnion.Faces.Size)
            {
              if (null == solid)
              {
                solid = solidUnion;
              }
              else
              {
                // Each union result becomes the left operand of the next union, so overlapping
                // parts of the fitting are counted only once in the face areas.
                solid = BooleanOperationsUtils.ExecuteBooleanOperation(solid, solidUnion, BooleanOperationsType.Union);
              }
            }
          }

          return solid;
        }
    }
}
