/*
 * Carries requests from the modeless open-connector form into Revit's API context. The form side
 * stores data through one of the InputData overloads, sets a request through Request.Make, and
 * raises the external event. Revit later calls Execute, which reads the request with Request.Take
 * and either shows the open end or records the connector as allowed. The data fields are shared
 * across those calls, so InputData must run before the event is raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;

namespace MelreRa
{
    class RequestHandlerOpenCon : IExternalEventHandler                // This class is the bridge between form and API
    {
        private Document doc;
        private UIApplication UIapp;
        OpenConManager _cm;
        #region Variable Declarations
        /// <summary>
        /// Element id as text; it is parsed to an integer whenever the element is fetched.
        /// </summary>
        private string idEl;
        /// <summary>
        /// Connector id as text; it is appended to the element's stored list of allowed connectors.
        /// </summary>
        private string idCon;
        private string point;       // центр коллизии в виде строки
        private string size;        // размер креста как радиус в мм
        private FrmOpenCon f1;
        private bool PostCommandStarted;
        #endregion
        public string GetName()
        {
            return "Painter External Event";
        }

        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            this.doc = uidoc.Document;
            this.UIapp = uiapp;
            RequestIdOpenCon request = (RequestIdOpenCon)Request.Take();
            // Only None and Dopusk are handled; any other request value does nothing.
            switch (request)
            {
                case RequestIdOpenCon.None:
                    {
                        HandleRequest1(uidoc);           // Выделение Открытого конца                      
                        break;
                    }
                case RequestIdOpenCon.Dopusk:
                    {
                        HandleRequest2(uidoc);             //Запись в довавременно создаваемую схему инфы о том, что кон принят
                        break;
                    }
            }
        }

        private FormRequest m_request = new FormRequest();
        public FormRequest Request
        {
            get { return m_request; }
        }

        public void InputData(string _idEl, string _point, string _size)
        {
            this.idEl = _idEl;
            this.point = _point;
            this.size = _size;
        }
        public void InputData(string _idEl, string _idCon, FrmOpenCon _f1)
        {
            this.idEl = _idEl;
            this.idCon = _idCon;
            this.f1 = _f1;
        }
        private void HandleRequest1(UIDocument uidoc)           // Выделение Открытого конца
        {
            // Brings the main application window to the front before working in the view.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))            //начало транзакции
            {
                t.Start("MelreRa" + TR.GT(" Отображение открытого конца"));
                FilteredElementCollector collector1 = new FilteredElementCollector(doc);
                // Every existing marker instance named BS_Крест коллизии is collected and deleted
                // first, whatever the view type, so a new request leaves no old markers behind.
                IList<Element> annotationCollection = collector1.OfCategory(BuiltInCategory.OST_DetailComponents).WhereElementIsNotElementType().ToElements();
                List<ElementId> idsForDelete = new List<ElementId>();
                foreach (Element el in annotationCollection)
                {
                    if (el.Name == "BS_Крест коллизии") idsForDelete.Add(el.Id);
                }

                doc.Delete(idsForDelete);

                XYZ zero = XYZ.Zero;
                XYZ xDir = XYZ.BasisX;
                XYZ yDir = XYZ.BasisY;
                ProjectLocation ploc = doc.ActiveProjectLocation;
                Transform t1 = ploc.GetTransform();

                Element element = doc.GetElement(new ElementId(Convert.ToInt32(this.idEl)));

                XYZ point = GetPoint(this.point);
                // Куб для 3д Bounding Box 
                BoundingBoxXYZ bb = new BoundingBoxXYZ();
                // Half side of the cube: text "0.5" gives 500 mm, and 500/304.8 ≈ 1.64 ft added on
                // each axis. Parsing uses the invariant culture and accepts a dot or a comma.
                double r = Convert.ToDouble(this.size.Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture) * 1000;                          // конвертация в мм
                // The offsets go to both sides of the point, so the box is a cube of side 2r,
                // converted to feet by dividing millimetres by 304.8.
                XYZ rPoint1 = new XYZ(point.X - r / 304.8, point.Y - r / 304.8, point.Z - r / 304.8);
                XYZ rPoint2 = new XYZ(point.X + r / 304.8, point.Y + r / 304.8, point.Z + r / 304.8);

                var x1 = rPoint1.X;
                var x2 = rPoint2.X;

                var y1 = rPoint1.Y;
                var y2 = rPoint2.Y;

                var z1 = rPoint1.Z;
                var z2 = rPoint2.Z;
                // Taking Min and Max on each axis keeps Min from exceeding Max, even if a negative
                // size swaps the corners.
                var listX = new List<double> { x1, x2 };
                var listY = new List<double> { y1, y2 };
                var listZ = new List<double> { z1, z2 };

                bb.Min = new XYZ(listX.Min(), listY.Min(), listZ.Min());
                bb.Max = new XYZ(listX.Max(), listY.Max(), listZ.Max());

                View actView = doc.ActiveView;
                TemporaryViewMode tempView = TemporaryViewMode.TemporaryHideIsolate;
                // Any temporary hide or isolate on the active view is switched off, so an earlier
                // isolation cannot keep the element hidden.
                doc.ActiveView.DisableTemporaryViewMode(tempView);                                          // ВЫХОД ИЗ ТЕМП ИЗОЛЯЦИИ

                if (actView.ViewType == ViewType.ThreeD)
                {
                    View3D view3D = actView as View3D;
                    view3D.SetSectionBox(bb);                                                                   // ИЗОЛЯЦИЯ В БОКС
                    List<ElementId> ids = new List<ElementId>();
                    ids.Add(new ElementId(Convert.ToInt32(this.idEl)));
                    uidoc.Selection.SetElementIds(ids);
                    // Regenerate applies the new section box before the zoom. ZoomToFit runs only
                    // on the open UIView whose id matches the active 3D view.
                    doc.Regenerate();
                    IList<UIView> uiViews = uidoc.GetOpenUIViews();
                    UIView uiView = null;
                    foreach (var uView in uiViews)
                    {
                        if (uView.ViewId.Equals(view3D.Id))
                        {
                            uiView = uView;
                            uiView.ZoomToFit();
                            break;
                        }
                    }
                }
                else if (actView.ViewType == ViewType.FloorPlan)
                {
                    // The first transaction is committed here, so the marker deletion is kept
                    // before the family is fetched with no transaction open. The same Transaction
                    // object is then started again to place the marker.
                    t.Commit();         

                    DownloadFamilyFromServer dfs = new DownloadFamilyFromServer();
                    bool isNew;
                    Family family = dfs.GetOrDownloadFamily(doc, "BS_Крест коллизии", "Common\\Annotation", null, out isNew, false);
                
                    t.Start("MelreRa" + TR.GT(" Изоляция коллизии"));

                    doc.Regenerate();
                    IList<Element> collectorAnnotation = new FilteredElementCollector(doc)
                    .OfCategory(BuiltInCategory.OST_DetailComponents)
                    .WhereElementIsElementType()
                    .ToElements();
                    Element elementSymbol = null;
                    // The marker type is found by name among detail component types, not taken
                    // from the family that was returned.
                    foreach (Element el1 in collectorAnnotation)
                    {
                        if (el1.Name == "BS_Крест коллизии")
                        {
                            elementSymbol = el1;
                            break;
                        }
                    }

                    // If no such type exists, the user is told and no marker is placed.
                    if (elementSymbol == null)
                        System.Windows.Forms.MessageBox.Show(TR.GT("В проекте не было найдено семейство Крест коллизии. Загрузите пожалуйста семейство в проект"));
                    else
                    {
                        var symbol = elementSymbol as FamilySymbol;
                        // A symbol must be active before an instance of it is created. The marker
                        // goes into the active plan view at the point's X and Y, with Z set to 0.
                        symbol.Activate();
                        doc.Create.NewFamilyInstance(new XYZ(point.X, point.Y ,0), symbol, doc.ActiveView);

                        List<ElementId> ids = new List<ElementId>();
                        ids.Add(new ElementId(Convert.ToInt32(this.idEl)));
                        uidoc.Selection.SetElementIds(ids);
                    }
                }
                // For views other than 3D views and floor plans, only the marker deletion and the
                // exit from temporary isolation are committed here.
                t.Commit();         
            }                                             //конец транзакции
        }
        private void HandleRequest2(UIDocument uidoc)
        {
            using (Transaction t = new Transaction(doc))            //начало транзакции
            {
                t.Start("MelreRa" + TR.GT(" Запись допустимого открытого конца"));
                Element el = doc.GetElement(new ElementId(Convert.ToInt32(this.idEl)));

                HelpOpenCon.WriteSchemaIdInElement(el, this.idCon);

                t.Commit();
            }
            // UpdateTable runs after the commit, once the new id is stored on the element.
            f1.UpdateTable();
        }
        /// <summary>
        /// Expects text like "(1.5, 2, -3)": the brackets are removed and the rest is split on
        /// commas, giving 1.5, 2 and -3. Only the first three parts are read, and fewer than three
        /// throws.
        /// </summary>
        private XYZ GetPoint(string coord)
        {
            coord = coord.Replace("(", "");
            coord = coord.Replace(")", "");
            string[] values = coord.Split(',');
            XYZ result = new XYZ(Convert.ToDouble(values[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(values[1].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture), Convert.ToDouble(values[2].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture));
            return result;
        }
    }
 

}
