/*
 * Finds pipes or ducts in the active Revit document that match a set of filter values, then
 * selects them or replaces their insulation, all from inside an external event call. A form first
 * stores its filter text through one of the InputData overloads and puts a request code into
 * Request. When the event is raised, Execute reads the active document, takes the code and runs
 * one of six handlers. Each handler scans every pipe or duct instance and builds five text values
 * for it: system type name, type name, size, insulation type and insulation thickness. It keeps
 * only the elements whose five values equal the stored filter text exactly. The select handlers
 * set the UI selection; the delete and add handlers remove each match's first insulation, the add
 * handlers create new insulation, and both then refresh the form's grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MelreRa
{
    /// <summary>
    /// One instance serves all six requests, so the filter values from the last InputData call
    /// apply to whichever request Execute takes next; InputData must therefore run before the event
    /// is raised.
    /// </summary>
    class RequestHandlerIsolate : IExternalEventHandler
    {
        /// <summary>
        /// Refreshed from the active UI document at the start of every Execute; the handlers read
        /// this field rather than a parameter, so they only work when reached through Execute.
        /// </summary>
        Document doc;
        UIApplication UIapp;
        IsolateManager _cm;
        /// <summary>
        /// The filter fields below are compared as exact text with values each handler builds from
        /// an element, so the caller must produce them with the same conversions and formats the
        /// handlers use.
        /// </summary>
        private string nameTypePipe;
        private string diametr;
        private string typeIsolate;
        private string dimIsolate;
        /// <summary>
        /// Form whose pipe or duct grid is refreshed after a delete or add; the select handlers do
        /// not touch it. It is used after Commit, so a null form throws only once the model change
        /// is already committed.
        /// </summary>
        private FrmAddIsolate f1;
        /// <summary>
        /// Filled only by the eight-argument InputData and read only by the two add handlers; the
        /// six-argument overload leaves the earlier values in place.
        /// </summary>
        private string newTypeIns;
        private string newDimIns;
        /// <summary>
        /// Compared with the name of an element's system type, or with the placeholder text used
        /// when the element has no system.
        /// </summary>
        private string nameSysType;
        private bool PostCommandStarted;

        /// <summary>
        /// Created once with the handler; the form writes a request code into it and Execute takes
        /// that code out on each call.
        /// </summary>
        private FormRequest m_request = new FormRequest();

        /// <summary>
        /// Has no setter, so callers work with this same FormRequest object and only change its
        /// contents.
        /// </summary>
        public FormRequest Request
        {
            get { return m_request; }
        }

        /// <summary>
        /// Имя внешнего события
        /// Переопределения из интерфейса IExternalEventHandler
        /// </summary>
        public String GetName()
        {
            // Fixed name that Revit reports for this external event handler.
            return "Painter External Event";
        }

        /// <summary>
        /// Метод выполнения действия с активным документом
        /// Переопределения из интерфейса IExternalEventHandler
        /// Выполняет определенные действия в зависимости от запроса, помещенного во внешнее обработчике 
        /// Устанавливает фокус на окно Revit при помощи метода SetForegroundWindow из класса Util
        /// Запускает транзакцию под каждый запрос и транзакцию окончательно
        /// </summary>
        /// <param name="uiapp">
        /// Передает в метод активное окно программы Revit
        /// Открывается после загрузки Revit
        /// При любых действиях внутри Revit - создается событие, которое отправляет информацию об этом в метод выполнения Execute
        /// - передавая в класс экземпляр UIApplication
        /// - что позволяет выполнять различные действия с активной моделью, выполняется это всё с помощью встроенных методов Revit API
        /// </param>
        public void Execute(UIApplication uiapp)
        {
            //сохранение в переменные активного окна Revit, 
            UIDocument uidoc = uiapp.ActiveUIDocument;
            // Re-read on each call because the active document can differ between events; UIapp is
            // stored alongside it.
            doc = uidoc.Document;
            UIapp = uiapp;
            //выполняется создание транзакции в зависимости от запроса
            //запросы контролирую глобальная переменная, где изм. вносятся в методе контроллера вызове экземпляра 
            switch ((RequestHandlerNote)Request.Take())
            {
                // Take hands back the stored code, which is cast to RequestHandlerNote; each case
                // passes the UI document and the stored form to one handler.
                case RequestHandlerNote.SelectPipe:
                    {
                        //выделение труб
                        HandleRequest1(uidoc, f1);
                        break;
                    }
                case RequestHandlerNote.DeleteInsPipe:
                    {
                        //удаление изоляции с труб
                        HandleRequest2(uidoc, f1);
                        break;
                    }
                case RequestHandlerNote.AddInsPipe:
                    {
                        //добавление изоляции на трубы
                        HandleRequest3(uidoc, f1);
                        break;
                    }
                case RequestHandlerNote.SelectDuct:
                    {
                        //выделение воздуховодов
                        HandleRequest4(uidoc, f1);
                        break;
                    }
                case RequestHandlerNote.DeleteInsDuct:
                    {
                        //удаление изоляции с воздуховодов
                        HandleRequest5(uidoc, f1);
                        break;
                    }
                case RequestHandlerNote.AddInsDuct:
                    {
                        //добавление изоляции на воздуховоды
                        HandleRequest6(uidoc, f1);
                        break;
                    }
                // Any other code runs no handler and opens no transaction.
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Система, тип, диаметр/размер, тип и толщина изоляции
        /// </summary>
        public void InputData(string _nameSysType, string _nameTypePipe, string _diametr, string _typeIsolate, string _dimIsolate, FrmAddIsolate _f1)
        {
            //присваиваем вводные для фильтра
            nameTypePipe = _nameTypePipe;//тип трубы или воздуховода
            // For pipes and round ducts the handlers build the size as millimetres text from
            // Convert.ToString, and round ducts get a ⌀ prefix. Rectangular ducts use height and
            // width joined by the letter х, so diametr must follow the same form.
            diametr = _diametr;//диаметр или размер воздуховода
            typeIsolate = _typeIsolate;//тип изоляции
            dimIsolate = _dimIsolate;//толщина изоляции
            // The six-argument overload is enough for the select and delete requests, which never
            // read the new type or thickness.
            f1 = _f1;//окно для обновления грида после замены типоразмера
            //- - - - - - - - - - - -
            nameSysType = _nameSysType;
        }
        /// <summary>
        /// если в метод был передан запрос на добавление изоляции, то будут переданы также новый тип и толщина изоляции
        /// </summary>
        public void InputData(string _nameSysType, string _nameTypePipe, string _diametr, string _typeIsolate, string _dimIsolate, FrmAddIsolate _f1, string _newTypeIns, string _newDimIns)
        {
            //присваиваем вводные для фильтра
            nameTypePipe = _nameTypePipe;//тип трубы или воздуховода
            diametr = _diametr;//диаметр или размер воздуховода
            typeIsolate = _typeIsolate;//тип изоляции
            dimIsolate = _dimIsolate;//толщина изоляции
            f1 = _f1;//окно для обновления грида после замены типоразмера
            newTypeIns = _newTypeIns;
            newDimIns = _newDimIns;
            //- - - - - - - - - - - -
            nameSysType = _nameSysType;
        }


        /// <summary>
        /// Выполнение запроса на выделение труб
        /// </summary>
        private void HandleRequest1(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Brings the application window forward before any work starts, as every handler here
            // does.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            // The transaction is opened and committed even though this handler only changes the
            // selection and edits no elements.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa" + TR.GT(" Отображение труб с изоляцией"));

                //создание коллектора труб в текущем проекте
                IList<Element> pipeInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeCurves).WhereElementIsNotElementType().ToElements();
                // Collects ids rather than elements because the selection API takes a collection
                // of ElementId.
                List<ElementId> selectInPipesIds = new List<ElementId>();

                foreach (Element pip in pipeInMod)
                {
                    // The category collector returns instances only; the type check skips anything
                    // in that category that is not a Pipe.
                    if (pip is Pipe)
                    {
                        Pipe pipe = pip as Pipe;
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        // Pipes with no MEP system keep the placeholder text, so to match them the
                        // filter must carry exactly the same string that TR.GT returns here.
                        if (pipe.MEPSystem != null && pipe.MEPSystem.GetTypeId() != null)
                        {
                            // Uses the name of the system's type, not of the system itself, so two
                            // systems that share one type both match the same filter.
                            pipeSystemTypeName = doc.GetElement(pipe.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = pipe.PipeType.Name;
                        //получить диаметр
                        string pipeDiam = Convert.ToString(pipe.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() * 304.8);
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, pipe.Id);
                        // The diameter above is read in feet, Revit's internal unit, and
                        // multiplied by 304.8 to get millimetres. Convert.ToString then formats it
                        // with the current culture, so 0.5 ft becomes 152.4 and the text "152.4"
                        // or "152,4". An uninsulated pipe keeps the defaults set here, so the
                        // filter must hold this type text and "-" to match it.
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        // Only the first id that GetInsulationIds returns is examined; if it is
                        // not a PipeInsulation, the pipe keeps the uninsulated defaults.
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is PipeInsulation)
                            {
                                PipeInsulation isol = doc.GetElement(dependentIds.First()) as PipeInsulation;
                                typeIsolName = doc.GetElement(isol.GetTypeId()).Name;//получаем тип изоляции
                                // Thickness is converted the same way as the diameter, for example
                                // 0.1 ft becomes the text for 30.48.
                                thIsolName = Convert.ToString(isol.get_Parameter(BuiltInParameter.RBS_PIPE_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // Added only when all five strings are equal; C# string == compares
                            // ordinally and is case-sensitive, so a difference in spacing or
                            // decimal separator excludes the pipe.
                            selectInPipesIds.Add(pip.Id);
                        }
                    }

                }
                //добавляя на выделение трубы из списка
                uidoc.Selection.SetElementIds(selectInPipesIds);

                // Commits after SetElementIds has replaced the current selection with the matched
                // ids.
                t.Commit();
            }
        }
        /// <summary>
        /// Удаление изоляции с труб
        /// </summary>
        private void HandleRequest2(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Same matching as HandleRequest1, but the matches are kept as elements and their
            // insulation is deleted.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa" + TR.GT(" Удаление изоляции с труб"));

                //создание коллектора труб в текущем проекте
                IList<Element> pipelInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeCurves).WhereElementIsNotElementType().ToElements();
                // Matches are collected in a full first pass and deleted in a second pass, so
                // every pipe is tested against the model as it was before any deletion.
                List<Element> selectInPipes = new List<Element>();

                foreach (Element pip in pipelInMod)
                {
                    if (pip is Pipe)
                    {
                        Pipe pipe = pip as Pipe;
                        //==================================================================================================
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        if (pipe.MEPSystem != null && pipe.MEPSystem.GetTypeId() != null)
                        {
                            pipeSystemTypeName = doc.GetElement(pipe.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = pipe.PipeType.Name;
                        //получить диаметр
                        string pipeDiam = Convert.ToString(pipe.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() * 304.8);
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, pipe.Id);
                        //- - - - - - - - - - - -
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is PipeInsulation)
                            {
                                PipeInsulation isol = doc.GetElement(dependentIds.First()) as PipeInsulation;//извлекаем данные об изоляции
                                typeIsolName = doc.GetElement(isol.GetTypeId()).Name;//получаем тип изоляции
                                thIsolName = Convert.ToString(isol.get_Parameter(BuiltInParameter.RBS_PIPE_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // The whole element is kept because the second pass needs it again to
                            // look up its insulation.
                            selectInPipes.Add(pip);
                        }
                        //==================================================================================================
                    }
                }
                //начинаем удаляить изоляцию трубы из списка
                foreach (Element pip in selectInPipes)
                {
                    // The type check repeats the one from the first pass; every entry here already
                    // passed it.
                    if (pip is Pipe)
                    {
                        Pipe pipe = pip as Pipe;
                        //- - - - - - - - - - 
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, pipe.Id);
                        // Insulation ids are read again for each matched pipe; a pipe with none is
                        // skipped.
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is PipeInsulation)
                            {
                                PipeInsulation isol = doc.GetElement(dependentIds.First()) as PipeInsulation;//извлекаем данные об изоляции
                                // Only the first insulation id of each pipe is deleted, the same
                                // one whose type and thickness were matched.
                                doc.Delete(isol.Id);//удаляем
                            }
                        }
                    }
                }
                // Regenerates before committing so the model reflects all deletions.
                doc.Regenerate();

                // Commits before the grid refresh that follows, so the form reads the model
                // without the deleted insulation.
                t.Commit();

                //обновляем грид в классе после удаления имзоляции
                f1.UpdateDGVPipes();
            }
        }
        /// <summary>
        /// Добавление изоляции на трубы
        /// </summary>
        private void HandleRequest3(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Looks up the new insulation type before opening a transaction, so a missing type
            // changes nothing in the model.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            //добавление изоляции для труб
            //находим типоразмер изоляции
            IList<Element> AllTypIns = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeInsulations).WhereElementIsElementType().ToElements();
            List<string> isolTypInList = new List<string>();
            // Stays null until a pipe insulation type whose Name equals newTypeIns exactly is
            // found; the loop stops at the first such type.
            Element insType = null;
            foreach (Element e in AllTypIns)
            {
                if (e.Name == newTypeIns)
                {
                    insType = e;
                    break;
                }
            }
            // If no type matched, a message box is shown and the method returns; no pipe is
            // examined or changed.
            if (insType == null)
            {
                MessageBox.Show(TR.GT("Не была найдена изоляция!"));
                return;
            }
            //- - - - - - - - -
            using (Transaction t = new Transaction(doc))
            {
                // One transaction covers matching, deletion and creation, so the replacement is
                // committed as a single step.
                t.Start("MelreRa" + TR.GT(" Добавление изоляции на трубы"));
                //создание коллектора труб в текущем проекте
                IList<Element> pipelInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeCurves).WhereElementIsNotElementType().ToElements();
                // Matching is the same as in HandleRequest2, so only pipes that fit the current
                // filter get the new insulation.
                List<Element> selectInPipes = new List<Element>();

                foreach (Element pip in pipelInMod)
                {
                    if (pip is Pipe)
                    {
                        Pipe pipe = pip as Pipe;
                        //==================================================================================================
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        if (pipe.MEPSystem != null && pipe.MEPSystem.GetTypeId() != null)
                        {
                            pipeSystemTypeName = doc.GetElement(pipe.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = pipe.PipeType.Name;
                        //получить диаметр
                        string pipeDiam = Convert.ToString(pipe.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() * 304.8);
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, pipe.Id);
                        //- - - - - - - - - - -
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is PipeInsulation)
                            {
                                PipeInsulation isol = doc.GetElement(dependentIds.First()) as PipeInsulation;//извлекаем данные об изоляции
                                typeIsolName = doc.GetElement(isol.GetTypeId()).Name;//получаем тип изоляции
                                thIsolName = Convert.ToString(isol.get_Parameter(BuiltInParameter.RBS_PIPE_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // Pipes are collected first and changed only after the loop, so their
                            // old insulation is still in place while the filter is evaluated.
                            selectInPipes.Add(pip);
                        }
                        //==================================================================================================
                    }
                }
                //начинаем удаляить изоляцию трубы из списка
                foreach (Element pip in selectInPipes)
                {
                    // The first insulation of each match is removed, so each pipe ends up carrying
                    // only the insulation created below.
                    if (pip is Pipe)
                    {
                        Pipe pipe = pip as Pipe;
                        //- - - - - - - - - 
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, pipe.Id);
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is PipeInsulation)
                            {
                                PipeInsulation isol = doc.GetElement(dependentIds.First()) as PipeInsulation;//извлекаем данные об изоляции
                                // Deletes by id; the same pipes are passed on to the creation
                                // loop.
                                doc.Delete(isol.Id);//удаляем
                            }
                        }
                    }
                }
                // Regenerates after the deletions and before the new insulation is created, so
                // creation works on the updated model.
                doc.Regenerate();

                foreach (Element elem in selectInPipes)
                {
                    PipeInsulation insul = PipeInsulation.Create(doc, elem.Id, insType.Id, Convert.ToDouble(newDimIns) / 304.8);
                }
                // Commits before the pipe grid on the form is refreshed.
                t.Commit();

                //обновляем грид в классе после замены имзоляции
                f1.UpdateDGVPipes();
            }
        }


        #region добавление изоляции на воздуховоды
        /// <summary>
        /// Выполнение запроса на выделение воздуховодов
        /// </summary>
        private void HandleRequest4(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Duct version of HandleRequest1: the same five-value match, but it reads the size by
            // duct profile.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                // As with pipes, the transaction only wraps a selection change.
                t.Start("MelreRa" + TR.GT(" Отображение воздуховодов с изоляцией"));

                //создание коллектора воздуховодов в текущем проекте
                IList<Element> ductInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctCurves).WhereElementIsNotElementType().ToElements();
                // Holds the ids of matching ducts for the selection call.
                List<ElementId> selectInPipesIds = new List<ElementId>();

                foreach (Element duct in ductInMod)
                {
                    // Skips anything in the duct curve category that is not a Duct instance.
                    if (duct is Duct)
                    {
                        Duct d = duct as Duct;
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        // Ducts with no MEP system keep the placeholder text, matched only by the
                        // identical filter string.
                        if (d.MEPSystem != null && d.MEPSystem.GetTypeId() != null)
                        {
                            pipeSystemTypeName = doc.GetElement(d.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = d.DuctType.Name;
                        //получить диаметр или размер воздуховода
                        string pipeDiam = "";
                        // Rectangular ducts get height first and width second, each converted from
                        // feet to millimetres and joined by the letter х. For example, 1 ft by 2
                        // ft gives "304.8х609.6".
                        if (d.DuctType.Shape == ConnectorProfileType.Rectangular)
                        {
                            string height = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() * 304.8);
                            string width = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() * 304.8);
                            pipeDiam = height + "х" + width;
                        }
                        // Round ducts get ⌀ before the diameter, so 0.5 ft gives "⌀152.4". A duct
                        // of any other profile keeps the empty size text.
                        if (d.DuctType.Shape == ConnectorProfileType.Round)
                        {
                            pipeDiam = "⌀" + Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() * 304.8);
                        }
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, d.Id);
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        // As for pipes, only the first insulation id is checked, here for
                        // DuctInsulation.
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is DuctInsulation)
                            {
                                DuctInsulation _isol = doc.GetElement(dependentIds.First()) as DuctInsulation;
                                typeIsolName = doc.GetElement(_isol.GetTypeId()).Name;//получаем тип изоляции
                                // Duct insulation thickness is read through its own built-in
                                // parameter and turned into millimetres text like the sizes.
                                thIsolName = Convert.ToString(_isol.get_Parameter(BuiltInParameter.RBS_DUCT_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // Added only when all five texts equal the filter exactly.
                            selectInPipesIds.Add(duct.Id);
                        }

                    }
                }
                //добавляя на выделение воздуховоды из списка
                uidoc.Selection.SetElementIds(selectInPipesIds);

                // Commits after the selection has been replaced with the matched duct ids.
                t.Commit();
            }
        }
        /// <summary>
        /// Удаление изоляции с воздуховодов
        /// </summary>
        private void HandleRequest5(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Duct version of HandleRequest2: it matches first, then deletes.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa" + TR.GT(" Удаление изоляции с воздуховодов"));

                //создание коллектора воздуховодов в текущем проекте
                IList<Element> ductInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctCurves).WhereElementIsNotElementType().ToElements();
                // Filled in a complete first pass so that deleting insulation cannot affect how
                // later ducts are matched.
                List<Element> selectInPipes = new List<Element>();

                foreach (Element duct in ductInMod)
                {
                    if (duct is Duct)
                    {
                        Duct d = duct as Duct;
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        if (d.MEPSystem != null && d.MEPSystem.GetTypeId() != null)
                        {
                            pipeSystemTypeName = doc.GetElement(d.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = d.DuctType.Name;
                        //получить диаметр или размер воздуховода
                        string pipeDiam = "";
                        if (d.DuctType.Shape == ConnectorProfileType.Rectangular)
                        {
                            string height = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() * 304.8);
                            string width = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() * 304.8);
                            pipeDiam = height + "х" + width;
                        }
                        if (d.DuctType.Shape == ConnectorProfileType.Round)
                        {
                            pipeDiam = "⌀" + Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() * 304.8);
                        }
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, d.Id);
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is DuctInsulation)
                            {
                                DuctInsulation _isol = doc.GetElement(dependentIds.First()) as DuctInsulation;
                                typeIsolName = doc.GetElement(_isol.GetTypeId()).Name;//получаем тип изоляции
                                thIsolName = Convert.ToString(_isol.get_Parameter(BuiltInParameter.RBS_DUCT_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // The whole element is kept for the second pass, which reads its
                            // insulation again.
                            selectInPipes.Add(duct);
                        }
                    }

                }
                //начинаем удаляить изоляцию воздуховода из списка
                foreach (Element duct in selectInPipes)
                {
                    // Every entry already passed the Duct check; the check is repeated before the
                    // cast.
                    if (duct is Duct)
                    {
                        Duct d = duct as Duct;

                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, d.Id);
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is DuctInsulation)
                            {
                                DuctInsulation _isol = doc.GetElement(dependentIds.First()) as DuctInsulation;//извлекаем данные об изоляции
                                // Deletes only the first duct insulation, the one whose type and
                                // thickness were matched.
                                doc.Delete(_isol.Id);//удаляем
                            }
                        }
                    }
                }
                // Regenerates so the model reflects the deletions before commit.
                doc.Regenerate();

                // Commits before the duct grid on the form is refreshed.
                t.Commit();

                //обновляем грид в классе после удаления имзоляции
                f1.UpdateDGVDucts();
            }
        }
        /// <summary>
        /// Добавление изоляции на воздуховоды
        /// </summary>
        private void HandleRequest6(UIDocument uidoc, FrmAddIsolate f1)
        {
            // Duct version of HandleRequest3; the insulation type is looked up before any
            // transaction is opened.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            //добавление изоляции для воздуховодов
            //находим типоразмер изоляции
            FilteredElementCollector fec = new FilteredElementCollector(doc);
            // Searches duct insulation types only, so a pipe insulation type with the same name is
            // not found here.
            IList<Element> AllTypIns = fec.OfCategory(BuiltInCategory.OST_DuctInsulations).WhereElementIsElementType().ToElements();
            List<string> isolTypInList = new List<string>();
            // Stays null unless a type named exactly newTypeIns exists; the loop stops at the
            // first match.
            Element insType = null;
            foreach (Element e in AllTypIns)
            {
                if (e.Name == newTypeIns)
                {
                    insType = e;
                    break;
                }
            }
            // A missing type shows the message and returns with the model unchanged.
            if (insType == null)
            {
                MessageBox.Show(TR.GT("Не была найдена изоляция!"));
                return;
            }
            //- - - - - - - - -
            using (Transaction t = new Transaction(doc))
            {
                // A single transaction covers matching, removal of old insulation and creation of
                // the new one.
                t.Start("MelreRa" + TR.GT(" Добавление изоляции на трубы"));
                //создание коллектора воздуховодов в текущем проекте
                IList<Element> pipelInMod = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctCurves).WhereElementIsNotElementType().ToElements();
                List<Element> selectInPipes = new List<Element>();

                foreach (Element pip in pipelInMod)
                {
                    // Elements that are not Duct instances are skipped.
                    if (pip is Duct)
                    {
                        Duct d = pip as Duct;
                        //==================================================================================================
                        // получить имя системы из экземпляра
                        string pipeSystemTypeName = TR.GT("Нет системы");
                        if (d.MEPSystem != null && d.MEPSystem.GetTypeId() != null)
                        {
                            pipeSystemTypeName = doc.GetElement(d.MEPSystem.GetTypeId()).Name;
                        }
                        //получить имя типоразмера
                        string pipeTypeName = d.DuctType.Name;
                        //получить диаметр или размер воздуховода
                        string pipeDiam = "";
                        // The size text is built as in HandleRequest4, so the filter must hold the
                        // same height х width or ⌀ form.
                        if (d.DuctType.Shape == ConnectorProfileType.Rectangular)
                        {
                            string height = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() * 304.8);
                            string width = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() * 304.8);
                            pipeDiam = height + "х" + width;
                        }
                        if (d.DuctType.Shape == ConnectorProfileType.Round)
                        {
                            pipeDiam = "⌀" + Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() * 304.8);
                        }
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, d.Id);
                        string typeIsolName = TR.GT("Без изоляции");
                        string thIsolName = "-";
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is DuctInsulation)
                            {
                                DuctInsulation _isol = doc.GetElement(dependentIds.First()) as DuctInsulation;
                                typeIsolName = doc.GetElement(_isol.GetTypeId()).Name;//получаем тип изоляции
                                thIsolName = Convert.ToString(_isol.get_Parameter(BuiltInParameter.RBS_DUCT_INSULATION_THICKNESS).AsDouble() * 304.8);//получаем толщину
                            }
                        }
                        //сверяем вводные с полученными значениями
                        if (nameSysType == pipeSystemTypeName &&
                            pipeTypeName == nameTypePipe &&//--
                            pipeDiam == diametr &&//--
                            typeIsolName == typeIsolate &&//--
                            dimIsolate == thIsolName)
                        {
                            // Matches are changed only after the loop, so each duct is judged with
                            // its old insulation still present.
                            selectInPipes.Add(pip);
                        }
                        //==================================================================================================
                    }
                }
                //начинаем удаляить изоляцию воздуховода из списка
                foreach (Element pip in selectInPipes)
                {
                    if (pip is Duct)
                    {
                        Duct d = pip as Duct;
                        //- - - - - - - - - 
                        //получаем тип и толщину изоляции
                        ICollection<ElementId> dependentIds = InsulationLiningBase.GetInsulationIds(doc, d.Id);
                        if (dependentIds.Count != 0)
                        {
                            if (doc.GetElement(dependentIds.First()) is DuctInsulation)
                            {
                                DuctInsulation _isol = doc.GetElement(dependentIds.First()) as DuctInsulation;//извлекаем данные об изоляции
                                // Removes the first insulation of each match, so the new
                                // insulation created below takes its place.
                                doc.Delete(_isol.Id);//удаляем
                            }
                        }
                    }
                }
                // Regenerates after the deletions and before creating the new insulation.
                doc.Regenerate();

                foreach (Element elem in selectInPipes)
                {
                    // Uses the same millimetre-to-feet conversion as the pipe case; for example
                    // "50" becomes 50 / 304.8, about 0.164 ft. Unreadable text throws before
                    // Commit.
                    DuctInsulation.Create(doc, elem.Id, insType.Id, Convert.ToDouble(newDimIns) / 304.8);
                }
                // Commits before the duct grid on the form is refreshed.
                t.Commit();

                //обновляем грид в классе после замены имзоляции
                f1.UpdateDGVDucts();
            }
        }
        #endregion
    }
}
