/*
 * Shows a stored note in the model when Revit runs the external event. It looks up the task by
 * model guid and note number, then reads the task's coordinate string. With no coordinates it
 * selects and zooms to a 3D element. With one point it places a cross annotation on a view. With
 * several points it draws a revision cloud on a view. NotesManager must fill guidModel and nomer
 * through InputData and make Request1 before raising the event. A single transaction is committed
 * and restarted around the steps that need committed changes, such as family loading, symbol
 * activation and view switching.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using PrisaVio;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.Windows;

namespace LannoVo
{ 
    class RequestHandlerNotes : IExternalEventHandler
    {
        private Document doc;
        private UIApplication UIapp;
        private NotesManager _cm;
        private string guidModel;
        private string nomer;
        /// <summary>
        /// Holds the pending request code between Make in NotesManager and Take in Execute.
        /// </summary>
        private readonly FormRequest m_request = new FormRequest();

        public FormRequest Request
        {
            get { return m_request; }
        }
        public string GetName()
        {
            return "Painter External Event";
        }
        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            UIapp = uiapp;
                // Only Request1 is handled; any other request value does nothing.
                switch ((RequestHandlerNote)Request.Take())
                {                   
                    case RequestHandlerNote.Request1:
                        {
                            HandleRequest1(uidoc);
                            break;
                        }
                }
        }
               
        /// <summary>
        /// Must be called before the event is raised, because HandleRequest1 queries the task by
        /// these two values.
        /// </summary>
        public void InputData(string _guidModel, string _nomer)
        {
            guidModel = _guidModel;
            nomer = _nomer;
        }
        public void InputData(NotesManager cm)
        {
            _cm = cm;
        }
        private void HandleRequest1(UIDocument uidoc)
        {
            // Brings Revit's main application window to the foreground, above the notes window,
            // before the model is changed.
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction tr = new Transaction(doc))
            {

                tr.Start("LannoVo" + TR.GT(" Отображение пометки"));
                IList<Element> fams = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericAnnotation).WhereElementIsNotElementType().ToElements();
                // Every existing instance of the cross annotation family is deleted first, so only
                // the marker for the current note stays in the model.
                List<ElementId> l = fams.Where(x => x.Name == "BS_Крест пометка").Select(x => x.Id).ToList();
                doc.Delete(l);

                int vozmpar = 0;
                // Single quotes in both values are doubled inside the filter string. First throws
                // if no task matches.
                PrisaVio.Task task = PrisaVio.DB.GetTasks($"guid='{guidModel?.Replace("'", "''")}' AND num='{nomer?.Replace("'", "''")}'").First();
                string idel = task.idelement;
                string coord = task.coords;
                // The branch is chosen by the coordinate text. An empty value gives 3, an element
                // note. One point with no ';' gives 1, for example "1,5/2/0". Several points give
                // 2, for example "0/0/0;1/0/0", which splits into two parts.
                if (string.IsNullOrEmpty(coord)) vozmpar = 3;
                if ((!string.IsNullOrEmpty(coord)) && (coord.Split(';').Length != 1)) vozmpar = 2;
                if ((!string.IsNullOrEmpty(coord)) && (coord.Split(';').Length == 1)) vozmpar = 1;

                //6.3 – заметка привязана к 3D элементу
                if (vozmpar == 3)
                {
                    // idel is parsed as an Int32 element id, so non-numeric text throws here.
                    Element el = doc.GetElement(new ElementId(Convert.ToInt32(idel)));
                    if (el != null)
                    {
                        List<ElementId> selected = new List<ElementId> { el.Id };
                        uidoc.Selection.SetElementIds(selected);
                        var shared_energy_analysis_id = RevitCommandId.LookupPostableCommandId(PostableCommand.FittingGraphics);
                        // A posted command runs only after this event handler returns, and it then
                        // acts on the selection set just above.
                        uidoc.Application.PostCommand(shared_energy_analysis_id);
                        //выполняем приближение к объекту
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Элемент с id ") + idel + TR.GT("Не был найден в модели!"));
                        return;
                    }
                }

                //6.2 – заметка привязана к 2D-элементу 
                if (vozmpar == 1)
                {                   
                    Element elv = doc.GetElement(new ElementId(Convert.ToInt32(idel)));
                    if (elv != null)
                    {
                        // Only View elements go on to placement. Any other element type skips this
                        // branch, and only the final commit runs.
                        if (elv is Autodesk.Revit.DB.View)
                        {
                            Autodesk.Revit.DB.View view = elv as Autodesk.Revit.DB.View;
                            // The deletion is committed before GetOrDownloadFamily is called, and
                            // the transaction is restarted afterward under the same name.
                            tr.Commit();
                            DownloadFamilyFromServer downloadFam = new DownloadFamilyFromServer();
                            Family family_2d = downloadFam.GetOrDownloadFamily(doc, "BS_Крест пометка", "Common\\Annotation", null);
                            FamilySymbol fs2d = null;
                            tr.Start("LannoVo" + TR.GT(" Отображение пометки"));
                            // A null family only shows a message, and no marker is placed.
                            if (family_2d == null)
                            {
                                System.Windows.MessageBox.Show(TR.GT("В проекте не было найдено семейство BS_Крест пометка. Загрузите пожалуйста семейство в проект"));
                            }
                            else
                            {
                                if (family_2d != null)
                                {
                                    if (family_2d.GetFamilySymbolIds().Count != 0)
                                    {
                                        //если вдруг ранее в модели это семейство уже было заружено - то мы просто выбираем типоразмер - который есть первым в списке
                                        ISet<ElementId> ids = family_2d.GetFamilySymbolIds();
                                        // Takes the first symbol id from the family's set; the
                                        // loop exists only to read one item.
                                        foreach (ElementId id in ids)
                                        {
                                            fs2d = doc.GetElement(id) as FamilySymbol;
                                            break;
                                        }

                                    }
                                }
                                tr.Commit();
                                tr.Start("LannoVo" + TR.GT(" Загрузка семейства"));
                                // The symbol is activated in its own committed transaction, before
                                // the view change and the placement.
                                fs2d.Activate();  // Активация тыпы
                                tr.Commit();
                                uidoc.RequestViewChange(view);
                                tr.Start("LannoVo" + TR.GT(" Отображение пометки"));
                                XYZ point = GetPoint(coord);
                                var fs = fs2d;
                                fs.Activate();
                                // Создаём вложенное семейство в новом виде
                                AnnotationSymbol instance = doc.Create.NewFamilyInstance(new XYZ(point.X, point.Y, 0), fs, view) as AnnotationSymbol;

                                // The zoom box extends view.Scale internal units from the point in
                                // X and Y. For example, a scale of 100 gives point ±(100, 100, 0).
                                double s = view.Scale;
                                XYZ a = point + new XYZ(s, s, 0);
                                XYZ b = point - new XYZ(s, s, 0);
                                // Only a UI view that is already open for this view is zoomed. If
                                // none matches, the marker is placed but no zoom happens.
                                IList<UIView> ov = uidoc.GetOpenUIViews();
                                UIView uV = null;
                                foreach (UIView iov in ov)
                                {
                                    if (iov.ViewId.Equals(view.Id))
                                    {
                                        uV = iov;
                                        uV.ZoomAndCenterRectangle(a, b);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Вид с id ") + idel + TR.GT("Не был найден в модели!"));
                        return;
                    }
                }

                //6.1 – заметка привязана к 2D-элементу 
                if (vozmpar == 2)
                {                    
                    Element elv = doc.GetElement(new ElementId(Convert.ToInt32(idel)));
                    if (elv != null)
                    {
                        if (elv is Autodesk.Revit.DB.View)
                        {
                            Autodesk.Revit.DB.View view = elv as Autodesk.Revit.DB.View;
                            List<XYZ> allpointren = new List<XYZ>();
                            string[] pointmas = coord.Split(';');
                            // Each ';' part becomes one point through GetPoint, in the stored
                            // order.
                            foreach (string pst in pointmas)
                            {
                                XYZ point2 = GetPoint(pst);
                                allpointren.Add(point2);
                            }
                            bool ppt = false;
                            List<Autodesk.Revit.DB.Curve> allcurves = new List<Autodesk.Revit.DB.Curve>();
                            XYZ cut = null;
                            // Points are paired in order: the 1st and 2nd form one line, the 3rd
                            // and 4th the next, and an odd last point is dropped. For example,
                            // "0/0/0;1/0/0;1/1/0" gives a single line from (0,0,0) to (1,0,0).
                            foreach (XYZ xyz in allpointren)
                            {
                                if (!ppt)
                                {
                                    cut = xyz;
                                    ppt = true;
                                }
                                else
                                {
                                    Line line = Line.CreateBound(cut, xyz);
                                    allcurves.Add(line);
                                    ppt = false;
                                }
                            }

                            // Uses the first existing revision, or creates a new one if the
                            // project has none, because the cloud needs a revision id.
                            IList<Element> Rev = new FilteredElementCollector(doc).OfClass(typeof(Revision)).WhereElementIsNotElementType().ToElements();
                            Revision rev = null;
                            if (Rev.Count == 0)
                            {
                                rev = Revision.Create(doc);
                            }
                            else
                            {
                                rev = Rev[0] as Revision;
                            }
                            RevisionCloud revisioncloud = RevisionCloud.Create(doc, view, rev.Id, allcurves);
                            // The cloud is committed before the view change. The regeneration that
                            // follows in a new transaction gives the cloud a bounding box in that
                            // view, which is read for the zoom rectangle.
                            tr.Commit();
                            uidoc.RequestViewChange(view);
                            tr.Start("LannoVo" + TR.GT(" Отображение пометки"));

                            doc.Regenerate();

                            // The zoom rectangle is the cloud's bounding box in this view, from
                            // Min to Max.
                            XYZ a = revisioncloud.get_BoundingBox(view).Min;
                            XYZ b = revisioncloud.get_BoundingBox(view).Max;
                            IList<UIView> ov = uidoc.GetOpenUIViews();
                            UIView uV = null;
                            foreach (UIView iov in ov)
                            {
                                if (iov.ViewId.Equals(view.Id))
                                {
                                    uV = iov;
                                    uV.ZoomAndCenterRectangle(a, b);
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An early return inside the using block disposes the started transaction
                        // without a commit, so Revit rolls back the marker deletion made above.
                        System.Windows.Forms.MessageBox.Show(TR.GT("Вид с id ") + idel + TR.GT("Не был найден в модели!"));
                        return;
                    }
                }

                // This final commit covers whichever branch ran, including the case where no
                // branch matched and only the deletion took place.
                tr.Commit();


            }


        }

        /// <summary>
        /// Splits on '/' into x, y and z, turns commas into dots and parses with the invariant
        /// culture, so "1,5/2/0" gives (1.5, 2, 0). A string with fewer than three parts throws.
        /// </summary>
        private XYZ GetPoint(string coord)
        {
            string[] coords2 = coord.Split('/');
            XYZ point = new XYZ(Convert.ToDouble(coords2[0].Replace(",", "."), CultureInfo.InvariantCulture), Convert.ToDouble(coords2[1].Replace(",", "."), CultureInfo.InvariantCulture), Convert.ToDouble(coords2[2].Replace(",", "."), CultureInfo.InvariantCulture));
            return point;

        }
    }    
}
