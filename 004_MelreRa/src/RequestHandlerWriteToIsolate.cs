/*
 * Runs the insulation-writing request inside Revit's API context when the form raises the external
 * event. Execute stores the active document and takes the queued request id. For HandleRequest1 it
 * reads the two parameter names, the coefficient and the category checkboxes from the form that
 * InputData supplied, so InputData must be called before the event is raised. Matching duct and
 * pipe insulation elements are grouped by their host's category and passed to
 * SetParameterToElement. That method copies each host's parameter into the insulation's parameter
 * through ReWriteParameter.FillParameter, all within one transaction.
 */
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using Autodesk.Revit.Attributes;
using System.Linq;

namespace MelreRa
{
    internal class RequestHandlerWriteToIsolate : IExternalEventHandler
    {
        // A Queue of requests to run from a modeless form
        private FormRequest m_request = new FormRequest();
        private FrmWriteToIsolate f1 = null;   // WPF класс формы
        /// <summary>
        /// Set on every Execute and read by SetParameterToElement, so that method only works while
        /// a request is running.
        /// </summary>
        private Document doc;
        private UIApplication UIapp;
        private bool PostCommandStarted = false;


        // Public accessor for adding new items to the Queue
        // or to see if it has any items to process
        public FormRequest Request
        {
            get { return m_request; }
        }


        // The event handler Name
        public string GetName()
        {
            return "Painter External Event";
        }


        // Event Handler's main Execution method
        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            UIapp = uiapp;


            // Request ids other than HandleRequest1 match no case, so the event then does nothing.
            switch ((RequestIdWriteToIsolate)Request.Take())
            {
                case RequestIdWriteToIsolate.HandleRequest1:
                    {
                        //update the model
                        HandleRequest1(uidoc);
                    }
                    break;

            }

        }
        /// <summary>
        /// Keeps a reference to the live form. Its controls are read when the request runs, not
        /// when this method is called.
        /// </summary>
        public void InputData(FrmWriteToIsolate _f1)
        {
            f1 = _f1;
        }

        // main method for model updates
        // ==========================================
        private void HandleRequest1(UIDocument uidoc)
        {
            string paramCommun = "";

            // Each combo box's text is used as a parameter name for GetParameters, which looks
            // parameters up by name.
            if (string.IsNullOrEmpty(f1.cbxCommunParameter.Text)) 
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не был выбран параметр коммуникации с которого необходимо считать значение!"));
                return;
            }
            else
                paramCommun = f1.cbxCommunParameter.Text;

            string paramIsolate = "";

            if (string.IsNullOrEmpty(f1.cbxIsolateParameters.Text))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не был выбран параметр изоляции в который необходимо записать значение!"));
                return;
            }
            else
                paramIsolate = f1.cbxIsolateParameters.Text;

            // Both lists are built before any checkbox is read. Only elements that are
            // InsulationLiningBase instances are kept.
            List<InsulationLiningBase> ListDuctIsolate = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctInsulations).WhereElementIsNotElementType().ToElements().ToList().Where(x => x is InsulationLiningBase).Select(x => (InsulationLiningBase)x).ToList();
            List<InsulationLiningBase> ListPipeIsolate = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeInsulations).WhereElementIsNotElementType().ToElements().ToList().Where(x => x is InsulationLiningBase).Select(x => (InsulationLiningBase)x).ToList();

            double Koeff;
            // If parsing fails, nothing is changed. Either a comma or a dot is accepted as the
            // decimal separator, whatever the current culture.
            string koeffText = (f1.tbxKoeff.Text ?? string.Empty).Trim().Replace(',', '.');
            // After the comma is replaced, "1,25" parses as 1.25, while "1.234,5" becomes
            // "1.234.5" and is rejected.
            if (!double.TryParse(koeffText, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out Koeff))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Неверно задан коэффициент!"));
                return;
            }


            // A single transaction covers every checked category, so all writes are committed
            // together.
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("MelreRa" + TR.GT(" Запись параметра изоляции"));

                // Перебор всех изоляций ОВК: заполнение параметра в воздуховодах
                if (f1.chbxIsolateDuct.Checked)
                {
                    // Keeps insulation whose host still exists and is a duct or flexible duct. The
                    // host is looked up again for each test.
                    List<InsulationLiningBase> ListIsolate = ListDuctIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && (doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_DuctCurves || doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_FlexDuctCurves)).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }


                // Перебор всех изоляций ОВК: заполнение параметра в фитингах
                if (f1.chbxIsolateDuctFittings.Checked)
                {
                    List<InsulationLiningBase> ListIsolate = ListDuctIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_DuctFitting).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }
                // Перебор всех изоляций ВК: заполнение параметра в трубах и гибких соединениях
                if (f1.chbxIsolatePipe.Checked)
                {
                    List<InsulationLiningBase> ListIsolate = ListPipeIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && (doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_PipeCurves || doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_FlexPipeCurves)).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }
                // Перебор всех изоляций ВК: заполнение параметра в фитингах
                if (f1.chbxIsolatePipeFitting.Checked)
                {
                    List<InsulationLiningBase> ListIsolate = ListPipeIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_PipeFitting).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }
                // Перебор всех изоляций ВК: заполнение параметра в арматуре
                if (f1.chbxIsolatePipeArm.Checked)
                {
                    List<InsulationLiningBase> ListIsolate = ListPipeIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_PipeAccessory).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }
                // Перебор всех изоляций ОВК: заполнение параметра в арматуре
                if (f1.chbxIsolateDuctArm.Checked)
                {
                    List<InsulationLiningBase> ListIsolate = ListDuctIsolate.Where(x => x.HostElementId != null && doc.GetElement(x.HostElementId) != null && doc.GetElement(x.HostElementId).Category.Id.Value == (long)BuiltInCategory.OST_DuctAccessory).Select(x => x).ToList();
                    SetParameterToElement(ListIsolate, paramCommun, paramIsolate, Koeff);
                }
                // The message box is modal and is shown before Commit, so the changes are
                // committed only after the user closes it.
                MessageBox.Show(TR.GT("Параметры изоляции были заполнены!"));

                // A missing parameter only ends the current category's loop. Categories before and
                // after it are still written and committed.
                tr.Commit();
            }
        }
        /// <summary>
        /// Writes the hosts' values into insulation elements in list order. The first host without
        /// paramCommun, or the first insulation without paramIsolate, shows a message and ends this
        /// list. Elements written before it keep their new values.
        /// </summary>
        private void SetParameterToElement(List<InsulationLiningBase> ListIsolate, string paramCommun, string paramIsolate, double koeff)
        {
            foreach (var iso in ListIsolate)
            {
                // Only pipe and duct insulation are handled; other insulation types are skipped.
                if (iso is PipeInsulation || iso is DuctInsulation)
                {
                    InsulationLiningBase isolate = iso as InsulationLiningBase;
                    ElementId idIsolate = isolate.HostElementId;
                    
                    // ищем параметры
                    if (idIsolate != null)
                    {
                        // ищем трубу/воздхуовод на котором стоит изоляция
                        Element el = doc.GetElement(idIsolate);
                        if (el != null)
                        {
                            // ищем параметр на трубе/воздуховоде откуда будем брать параметры
                            if (el.GetParameters(paramCommun).Count == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(TR.GT("У элемента ") + idIsolate.ToString() + TR.GT(" не был найден параметр ") + paramCommun + "!");
                                return;
                            }

                            if (iso.GetParameters(paramIsolate).Count == 0)
                            {
                                System.Windows.Forms.MessageBox.Show(TR.GT("У элемента ") + iso.Id.ToString() + TR.GT(" не был найден параметр ") + paramIsolate + "!");
                                return;
                            }

                            if (el.GetParameters(paramCommun).Count > 0 && iso.GetParameters(paramIsolate).Count > 0)
                            {
                                // When several parameters share the name, the first one returned
                                // is used on each side.
                                Parameter _p1 = el.GetParameters(paramCommun).First();
                                Parameter _p2 = iso.GetParameters(paramIsolate).First();

                                ReWriteParameter.FillParameter(_p1, _p2, koeff);
                            }
                        }
                    }
                }
            }
        }

    }
}
