/*
 * Carries out, on Revit's API thread, the requests raised by the monitoring window's buttons.
 * InputData stores the form and row values, and Request holds the request code. Execute takes that
 * code and dispatches to one of three handlers: selecting one element, pulling changes from a
 * linked model into host elements, or switching monitoring off. Each monitored host element keeps
 * its state in an extensible-storage entity of schema BS_StorageMonitoring. That entity holds the
 * linked element id in OldElId, a ';'-joined snapshot of parameter names and values, and
 * coordinates in fbX to fbZ1. After changes are copied, UpdateEntity rewrites the snapshot from
 * the linked element, so the next comparison starts from its current state.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    class RequestHandlerMonitoring : IExternalEventHandler
    {
        /// <summary>
        /// Refreshed on every Execute from the active document, so it follows whichever document is
        /// active when Revit runs the event.
        /// </summary>
        Document doc;
        UIApplication UIapp;
        NotesManager _cm;

        /// <summary>
        /// Row values captured by the button handlers. HandleRequest1 uses idElement, while the
        /// other two requests read the grid directly.
        /// </summary>
        string idLink;
        string idElement;
        string status;

        /// <summary>
        /// Set by InputData. The handlers read its grid dgv2 and checkbox chbx3d, so InputData must
        /// be called before the event is raised.
        /// </summary>
        FrmManagerMonitoring f1;
        /// <summary>
        /// Request code written by the button handlers through Make and read back by Execute
        /// through Take.
        /// </summary>
        FormRequest m_request = new FormRequest();
        public FormRequest Request
        {
            get { return m_request; }
        }

        /// <summary>
        /// Name Revit reports for this external event handler.
        /// </summary>
        public string GetName()
        {
            return "Painter External Event";
        }

        /// <summary>
        /// Revit calls this when the raised ExternalEvent is processed. It runs inside an API
        /// context where transactions may be opened, which the button clicks cannot do directly.
        /// </summary>
        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            UIapp= uiapp;
            // A code that matches none of the cases leaves the model untouched.
            switch ((RequestHandlerMonitor)Request.Take())
            {
                case RequestHandlerMonitor.Select:
                    HandleRequest1(uidoc);
                    break;
                case RequestHandlerMonitor.SetDiff:
                    HandleRequest2(uidoc);
                    break;
                case RequestHandlerMonitor.DeleteMonitoring:
                    HandleRequest3(uidoc);
                    break;
            }
        }

        /// <summary>
        /// Called by the button handlers just before Raise. The values stay in place until the next
        /// call.
        /// </summary>
        public void InputData(string _idLink, string _idElement, string _status, FrmManagerMonitoring _f1)
        {
            idLink = _idLink;
            idElement = _idElement;
            status = _status;
            f1 = _f1;
        }

        public void InputData(NotesManager cm)
        {
            _cm = cm;
        }

        /// <summary>
        /// Selects the element whose id came from the current row. If the 3D checkbox is ticked, it
        /// also opens the default 3D view.
        /// </summary>
        private void HandleRequest1(UIDocument uidoc)
        {
            // Brings Revit's main window to the front so the selection is visible over the
            // monitoring form.
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Отображение элемента"));
                // Convert.ToInt32 throws for a non-numeric or out-of-range id string. A valid
                // number with no matching element gives null.
                Element elBS = doc.GetElement(new ElementId(Convert.ToInt32 (idElement)));

                if (elBS is not null)
                {
                    List<ElementId> ids = new List<ElementId>();
                    ids.Add(elBS.Id);
                    // Replaces the whole current selection with this one element.
                    uidoc.Selection.SetElementIds(ids);
                    if (f1.chbx3d.Checked)
                    {
                        RevitCommandId One3dID = RevitCommandId.LookupPostableCommandId(PostableCommand.ThreeDView);
                        // PostCommand only queues the 3D view command. Revit runs it after this
                        // handler returns, with the new selection already in place.
                        uidoc.Application.PostCommand(One3dID);
                    }

                }
                else
                {
                    MessageBox.Show(TR.GT("Элемент с id ") + idElement + TR.GT("Не был найден в модели!"));
                    // Returning before Commit lets the using block dispose the transaction
                    // uncommitted, so it is rolled back.
                    return;
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Applies the recorded differences for every ticked row, with all edits in one
        /// transaction. It copies parameter values from the linked element to the host element and
        /// its type, and moves the host element to the linked position. Host elements whose linked
        /// original is gone are deleted after one confirmation, and the snapshot is then refreshed.
        /// </summary>
        private void HandleRequest2(UIDocument uidoc)
        {
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Изменение элемента"));
                // Type, family, family-and-type and category are listed by their display labels
                // because parameters below are matched by Definition.Name. Parameters with these
                // names are skipped in both the instance and the type loops.
                List<string> bipsNO = new List<string>() { LabelUtils.GetLabelFor(BuiltInParameter.ELEM_TYPE_PARAM),
                    LabelUtils.GetLabelFor(BuiltInParameter.ELEM_FAMILY_PARAM),
                    LabelUtils.GetLabelFor(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM),
                    LabelUtils.GetLabelFor(BuiltInParameter.ELEM_CATEGORY_PARAM)};
                // Host ids gathered during the loop and deleted together after it, so the user is
                // asked only once.
                List<ElementId> removedIds = new List<ElementId>();
                // Scans every row, not just the current one. A ticked checkbox in cell 5 yields
                // the string "True".
                for (int i = 0; i < f1.dgv2.RowCount; i++)
                {
                    if (f1.dgv2.Rows[i].Cells[5].Value != null)
                    {
                        string strForEdit = f1.dgv2.Rows[i].Cells[5].Value.ToString();
                        if (strForEdit == "True") //переносим изменения
                        {
                            // Cell 4 is the status text, cell 2 the host element id and cell 1 the
                            // id of the link instance holding the original. This local status
                            // hides the field of the same name.
                            string status = f1.dgv2.Rows[i].Cells[4].Value.ToString();
                            string idEl = f1.dgv2.Rows[i].Cells[2].Value.ToString();
                            string idEl2 = f1.dgv2.Rows[i].Cells[1].Value.ToString();
                            Element elNew = doc.GetElement(new ElementId(Convert.ToInt32(idEl)));
                            Element elLink = doc.GetElement(new ElementId(Convert.ToInt32(idEl2)));
                            // rli is null when cell 1 is not a link instance, and elOld and
                            // linkDoc then stay null.
                            RevitLinkInstance rli = elLink as RevitLinkInstance;
                            Element elOld = null;
                            Document linkDoc = null;
                            Entity entity = null; //Entity элемента, в мониторингом изменений
                            // Searches the element's entities for the BS_StorageMonitoring schema.
                            // Its OldElId field is the id of the matching element inside the
                            // linked document.
                            IList<Guid> guids = elNew.GetEntitySchemaGuids();
                            Schema schema = null;
                            if (guids.Count != 0)
                            {
                                for (int gi = 0; gi < guids.Count; gi++)
                                {
                                    schema = Schema.Lookup(guids[gi]);
                                    if (schema.SchemaName == "BS_StorageMonitoring")
                                    {
                                        entity = elNew.GetEntity(schema);
                                        Field field = schema.GetField("OldElId");
                                        string oldElId = entity.Get<string>(field);
                                        if (rli is not null)
                                        {
                                            linkDoc = rli.GetLinkDocument();
                                            // The stored id is looked up in the link's document,
                                            // not in doc, because the original lives in the linked
                                            // model.
                                            elOld = linkDoc.GetElement(new ElementId(Convert.ToInt32(oldElId)));
                                        }
                                        break;
                                    }
                                }
                            }
                            // Parameter copying is limited to the two statuses that mention
                            // changed parameters.
                            if ((entity is not null && (status == TR.GT("Изменены параметры элемента"))) || status == TR.GT("Изменены параметры и расположение элемента"))
                            {
                                Field fieldPNames = schema.GetField("OldParametersNames");
                                string PNames = entity.Get<string>(fieldPNames);
                                Field fieldPValues = schema.GetField("OldParametersValues");
                                string PValues = entity.Get<string>(fieldPValues);
                                // The snapshot written by UpdateEntity pairs names and values by
                                // position. E.g. names "Mark;Comments" with values "A1;x" give
                                // Mark=A1 and Comments=x.
                                List<string> pList0 = PNames.Split(';').ToList(); //Сопоставить имя параметра
                                List<string> pList1 = PValues.Split(';').ToList();//со значением
                                // A value containing ';' shifts the split so the counts differ. In
                                // that case no parameter of this element is copied.
                                if (pList0.Count == pList1.Count)
                                {
                                    for (int pi = 0; pi < pList0.Count; pi++)
                                    {
                                        // value holds a parameter name and val holds its snapshot
                                        // value.
                                        string value = pList0[pi];
                                        string val = pList1[pi];
                                        // Looks for the first writable, non-excluded, non-Image
                                        // instance parameter of the linked element with this name.
                                        // The break after a match means later parameters with the
                                        // same name are never checked.
                                        foreach (Parameter p in elOld.Parameters)
                                        {
                                            if (!p.IsReadOnly && !bipsNO.Contains(p.Definition.Name))
                                            {
                                                // Uses the same Image-group filter as UpdateEntity,
                                                // so both sides consider the same parameters.
                                                if (p.Definition.GetGroupTypeId() != SpecTypeId.Reference.Image)
                                                {
                                                    if (p.Definition.Name == value)
                                                    {
                                                        string elVal = ""; ;
                                                        if (p.StorageType == StorageType.String) elVal = p.AsString();
                                                        else elVal = p.AsValueString();
                                                        // A parameter without a value (null text) is
                                                        // skipped.
                                                        if (elVal is not null)
                                                        {
                                                            // The comparison uses display text, but the copy
                                                            // below uses the raw value, so doubles travel in
                                                            // internal units rather than as formatted text.
                                                            if (val != elVal)
                                                            {
                                                                if (p.StorageType == StorageType.Double)
                                                                {
                                                                    try
                                                                    {
                                                                        // Any failure is swallowed and the next name is
                                                                        // tried. This covers a missing host parameter of
                                                                        // that name (First throws) and a read-only or
                                                                        // mismatched host parameter. Storage types other
                                                                        // than Double, String and Integer, such as
                                                                        // ElementId, are not copied.
                                                                        elNew.GetParameters(value).First().Set(p.AsDouble());
                                                                    }
                                                                    catch
                                                                    {

                                                                    }
                                                                }
                                                                if (p.StorageType == StorageType.String)
                                                                {
                                                                    try
                                                                    {
                                                                        elNew.GetParameters(value).First().Set(p.AsString());
                                                                    }
                                                                    catch
                                                                    {
                                                                    }
                                                                }
                                                                if (p.StorageType == StorageType.Integer)
                                                                {
                                                                    try
                                                                    {
                                                                        elNew.GetParameters(value).First().Set(p.AsInteger());
                                                                    }
                                                                    catch
                                                                    {

                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // The same name is then searched among the linked
                                        // element's type parameters. An element without a type
                                        // gives null, and the empty ParameterSet makes the loop do
                                        // nothing.
                                        Element elType = linkDoc.GetElement(elOld.GetTypeId());
                                        foreach (Parameter pType in (elType?.Parameters ?? new ParameterSet()))
                                        {
                                            if (!pType.IsReadOnly && !bipsNO.Contains(pType.Definition.Name))
                                            {
                                                if (pType.Definition.GetGroupTypeId() != SpecTypeId.Reference.Image)
                                                {
                                                    if (pType.Definition.Name == value)
                                                    {
                                                        string TypeVal = "";
                                                        if (pType.StorageType == StorageType.String) TypeVal = pType.AsString();
                                                        else TypeVal = pType.AsValueString();
                                                        if (TypeVal is not null)
                                                        {
                                                            if (val != TypeVal)
                                                            {
                                                                if (val != TypeVal)
                                                                {
                                                                    if (pType.StorageType == StorageType.String)
                                                                    {
                                                                        try
                                                                        {
                                                                            // Writes to the host element's type, which changes
                                                                            // every host instance of that type.
                                                                            doc.GetElement(elNew.GetTypeId()).GetParameters(value).First().Set(pType.AsString());
                                                                        }
                                                                        catch
                                                                        {

                                                                        }
                                                                    }
                                                                    if (pType.StorageType == StorageType.Double)
                                                                    {
                                                                        try
                                                                        {
                                                                            doc.GetElement(elNew.GetTypeId()).GetParameters(value).First().Set(pType.AsDouble());
                                                                        }
                                                                        catch
                                                                        {

                                                                        }
                                                                    }
                                                                    if (pType.StorageType == StorageType.Integer)
                                                                    {
                                                                        try
                                                                        {
                                                                            doc.GetElement(elNew.GetTypeId()).GetParameters(value).First().Set(pType.AsInteger());
                                                                        }
                                                                        catch
                                                                        {

                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Location copying is limited to the two statuses that mention a
                            // changed location.
                            if ((status == TR.GT("Изменено расположение элемента")) || status == TR.GT("Изменены параметры и расположение элемента"))
                            {
                                if (elOld.Location is LocationPoint)
                                {
                                    // GetTotalTransform maps link coordinates into host
                                    // coordinates. E.g. a link offset by (10,0,0) turns the linked
                                    // point (2,3,0) into (12,3,0), which becomes the host
                                    // element's point.
                                    Transform tr = rli.GetTotalTransform();
                                    var pnt = tr.OfPoint(((LocationPoint)elOld.Location).Point);

                                    if (elOld.Location is LocationPoint)
                                    {
                                        ((LocationPoint)elNew.Location).Point = pnt;
                                    }
                                }
                                // A Grid is checked by type because its geometry comes from its
                                // Curve rather than from a LocationCurve.
                                if ((elOld.Location is LocationCurve) || (elOld is Grid)) //Определить, что элемент - Grid
                                {
                                    XYZ p0 = new XYZ();
                                    XYZ p1 = new XYZ();
                                    Transform tr = rli.GetTotalTransform();
                                    Line line = null;
                                    if (elOld is Grid)
                                    {
                                        p0 = tr.OfPoint(((Grid)elOld).Curve.GetEndPoint(0));
                                        p1 = tr.OfPoint(((Grid)elOld).Curve.GetEndPoint(1));
                                    }
                                    else
                                    {
                                        p0 = tr.OfPoint(((LocationCurve)elOld.Location).Curve.GetEndPoint(0));
                                        p1 = tr.OfPoint(((LocationCurve)elOld.Location).Curve.GetEndPoint(1));
                                    }
                                    line = Line.CreateBound(p0, p1);

                                    // For ordinary curve elements the whole linked curve is
                                    // transformed and assigned, so arcs and other curve shapes
                                    // carry over.
                                    if (elOld.Location is LocationCurve && elOld is not Grid)
                                        ((LocationCurve)elNew.Location).Curve = ((LocationCurve)elOld.Location).Curve.CreateTransformed(tr);
                                    // Grids are moved rather than reshaped, by the vector from the
                                    // host grid's midpoint to the linked grid's transformed
                                    // midpoint. E.g. linked ends (0,0,0),(10,0,0) and host ends
                                    // (0,2,0),(10,2,0) give midpoints (5,0,0) and (5,2,0), so the
                                    // grid moves by (0,-2,0). Rotation and length changes are not
                                    // applied.
                                    if (elNew is Grid)
                                    {
                                        XYZ p0New = (p0 + p1) / 2;
                                        XYZ p1New = (((Grid)elNew).Curve.GetEndPoint(0) + ((Grid)elNew).Curve.GetEndPoint(1)) / 2;
                                        XYZ vector = p0New - p1New;
                                        try
                                        {
                                            // A failed move is ignored, and the rest of the row is
                                            // still processed.
                                            ElementTransformUtils.MoveElement(doc, elNew.Id, vector);
                                        }
                                        catch
                                        {

                                        }
                                    }

                                }
                            }
                            // Host elements whose linked original was deleted are only queued
                            // here. Deletion waits for the confirmation after the loop.
                            if (status == TR.GT("Элемент из связи был удален"))
                            {
                                removedIds.Add(elNew.Id);
                            }

                            //Обновляем Entity
                            if ((status == TR.GT("Изменены параметры элемента")) || (status == TR.GT("Изменены параметры и расположение элемента")) ||
                                (status == TR.GT("Изменено расположение элемента")))
                            {
                                // Rewrites the snapshot from the linked element's current state,
                                // so the stored names, values and coordinates now match it.
                                UpdateEntity(elNew, elOld, rli, linkDoc);
                            }

                        }
                    }
                }
                if (removedIds.Count != 0)
                {
                    // Answering No keeps those elements, but the other changes in this transaction
                    // are still committed.
                    var res = MessageBox.Show(TR.GT("Дейтвительно удаляем ") + Convert.ToString(removedIds.Count)
                        + TR.GT(" элементов?"), TR.GT("Удаление элементов"), MessageBoxButtons.YesNo);
                    if (res == DialogResult.Yes)
                    {
                        doc.Delete(removedIds);
                    }
                }
                t.Commit();
                // Refreshes the grid once the changes are committed.
                f1.UpdateDGV();
            }
        }

        /// <summary>
        /// Turns monitoring off for every ticked row after one confirmation. It writes a fixed
        /// value into the HasMonitoring field of each row's BS_StorageMonitoring entity.
        /// </summary>
        private void HandleRequest3(UIDocument uidoc)
        {
            Util.SetForegroundWindow(Autodesk.Windows.ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Удаление мониторинга"));
                List<string> idElAll = new List<string>();
                // As in HandleRequest2, a row counts as selected when cell 5 reads "True", and
                // only the host id in cell 2 is kept.
                for (int i = 0; i < f1.dgv2.RowCount; i++)
                {
                    if (f1.dgv2.Rows[i].Cells[5].Value != null)
                    {
                        string strForEdit = f1.dgv2.Rows[i].Cells[5].Value.ToString();
                        if (strForEdit == "True")
                        {
                            string idEl = f1.dgv2.Rows[i].Cells[2].Value.ToString();
                            idElAll.Add(idEl);
                        }
                    }
                }

                if (idElAll.Count==0)
                { MessageBox.Show(TR.GT("Не был выбран ни один из замониторенных элементов!"));
                    // Nothing has changed yet, so returning without Commit and letting the
                    // transaction roll back loses nothing.
                    return;
                }
                var res = MessageBox.Show(TR.GT("Дейтвительно снимаем мониторинг с ") + Convert.ToString(idElAll.Count) 
                    + TR.GT(" элементов?"), TR.GT("Удаление мониторинга"), MessageBoxButtons.YesNo);
                // On No, the transaction commits with no changes.
                if (res == DialogResult.Yes)
                {
                    foreach(string idEl in idElAll)
                    {
                        Element elNew = doc.GetElement(new ElementId(Convert.ToInt32(idEl)));
                        IList<Guid> guids = elNew.GetEntitySchemaGuids();
                        Schema schema = null;
                        if (guids.Count != 0)
                        {
                            for (int gi = 0; gi < guids.Count; gi++)
                            {
                                schema = Schema.Lookup(guids[gi]);
                                if (schema.SchemaName == "BS_StorageMonitoring")
                                {
                                    Entity entity = elNew.GetEntity(schema);
                                    Field fieldHasMonitoring = schema.GetField("HasMonitoring");
                                    entity.Set<string>(fieldHasMonitoring, "Нет");
                                    // The Entity is a copy, so the new field value reaches the
                                    // element only through SetEntity.
                                    elNew.SetEntity(entity);
                                }
                            }
                        }
                    }
                    // The grid is refreshed inside the transaction, before Commit.
                    f1.UpdateDGV();
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Rebuilds the stored snapshot for the host element el from its linked original oldEl.
        /// Names and values of writable, non-excluded, non-Image instance parameters come first,
        /// then the type's, all joined with ';'. The coordinates are mapped through the link
        /// transform.
        /// </summary>
        private void UpdateEntity(Element el, Element oldEl, RevitLinkInstance rli, Document linkDoc)
        {
            IList<Guid> guids = el.GetEntitySchemaGuids();
            Schema schema = null;
            if (guids.Count != 0)
            {
                for (int gi = 0; gi < guids.Count; gi++)
                {
                    schema = Schema.Lookup(guids[gi]);
                    if (schema.SchemaName == "BS_StorageMonitoring")
                    {
                        Entity entity = el.GetEntity(schema);
                        List<string> pListNames = new List<string>(); //Получаем список имен и значений параметров
                        List<string> pListValues = new List<string>();
                        // Must match the exclusion list in HandleRequest2, so the stored names are
                        // the ones it later compares.
                        List<string> bipsNotCheck = new List<string>()
                        {
                            LabelUtils.GetLabelFor(BuiltInParameter.ELEM_TYPE_PARAM),
                            LabelUtils.GetLabelFor(BuiltInParameter.ELEM_FAMILY_PARAM),
                            LabelUtils.GetLabelFor(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM),
                            LabelUtils.GetLabelFor(BuiltInParameter.ELEM_CATEGORY_PARAM)
                        };
                        foreach (Parameter p in oldEl.Parameters)
                        {
                            if (!p.IsReadOnly && !bipsNotCheck.Contains(p.Definition.Name))
                            {
                                if (p.Definition.GetGroupTypeId() != SpecTypeId.Reference.Image)
                                {
                                    pListNames.Add(p.Definition.Name);
                                    // Strings keep their raw text and all other types their
                                    // formatted value string, the same choice HandleRequest2 makes
                                    // when comparing.
                                    if (p.StorageType == StorageType.String) pListValues.Add(p.AsString()); else pListValues.Add(p.AsValueString());
                                }
                            }
                        }
                        Element elType = linkDoc.GetElement(oldEl.GetTypeId());
                        foreach (Parameter pType in (elType?.Parameters ?? new ParameterSet()))
                        {
                            if (!pType.IsReadOnly && !bipsNotCheck.Contains(pType.Definition.Name))
                            {
                                if (pType.Definition.GetGroupTypeId() != SpecTypeId.Reference.Image)
                                {
                                    pListNames.Add(pType.Definition.Name);
                                    if (pType.StorageType == StorageType.String)
                                    {
                                        pListValues.Add(pType.AsString());
                                    }
                                    else
                                    {
                                        pListValues.Add(pType.AsValueString());
                                    }
                                }
                            }
                        }
                        Field fieldOPNames = schema.GetField("OldParametersNames");
                        // string.Join writes a null value as an empty string, so positions stay
                        // aligned between the names list and the values list.
                        entity.Set(fieldOPNames, string.Join(";", pListNames.ToArray()));
                        Field fieldOPValues = schema.GetField("OldParametersValues");
                        entity.Set(fieldOPValues, string.Join(";", pListValues.ToArray()));
                        // Point elements store their host-space point in fbX, fbY and fbZ, and
                        // zero in fbX1, fbY1 and fbZ1.
                        if (oldEl.Location is LocationPoint)
                        {
                            Transform trNew = rli.GetTotalTransform();
                            Field fieldX = schema.GetField("fbX");
                            double valX = trNew.OfPoint(((LocationPoint)oldEl.Location).Point).X;
                            // Each double is stored with the General unit type id.
                            entity.Set(fieldX, valX, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldY = schema.GetField("fbY");
                            double valY = trNew.OfPoint(((LocationPoint)oldEl.Location).Point).Y;
                            entity.Set(fieldY, valY, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldZ = schema.GetField("fbZ");
                            double valZ = trNew.OfPoint(((LocationPoint)oldEl.Location).Point).Z;
                            entity.Set(fieldZ, valZ, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldX1 = schema.GetField("fbX1");
                            double valX1 = 0;
                            entity.Set(fieldX1, valX1, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldY1 = schema.GetField("fbY1");
                            double valY1 = 0;
                            entity.Set(fieldY1, valY1, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldZ1 = schema.GetField("fbZ1");
                            double valZ1 = 0;
                            entity.Set(fieldZ1, valZ1, new ForgeTypeId(UnitTypeId.General.TypeId));
                        }

                        // Curve elements and grids store the transformed start point in fbX to fbZ
                        // and the end point in fbX1 to fbZ1.
                        if ((oldEl.Location is LocationCurve) || (oldEl is Grid)) //Определить, что элемент - Grid
                        {
                            XYZ p0New = new XYZ();
                            XYZ p1New = new XYZ();
                            Transform trNew = rli.GetTotalTransform();
                            if (oldEl is Grid)
                            {
                                p0New = trNew.OfPoint(((Grid)oldEl).Curve.GetEndPoint(0));
                                p1New = trNew.OfPoint(((Grid)oldEl).Curve.GetEndPoint(1));
                            }
                            else
                            {
                                p0New = trNew.OfPoint(((LocationCurve)oldEl.Location).Curve.GetEndPoint(0));
                                p1New = trNew.OfPoint(((LocationCurve)oldEl.Location).Curve.GetEndPoint(1));
                            }

                            Field fieldX = schema.GetField("fbX");
                            double valX = p0New.X;
                            entity.Set(fieldX, valX, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldY = schema.GetField("fbY");
                            double valY = p0New.Y;
                            entity.Set(fieldY, valY, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldZ = schema.GetField("fbZ");
                            double valZ = p0New.Z;
                            entity.Set(fieldZ, valZ, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldX1 = schema.GetField("fbX1");
                            double valX1 = p1New.X;
                            entity.Set(fieldX1, valX1, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldY1 = schema.GetField("fbY1");
                            double valY1 = p1New.Y;
                            entity.Set(fieldY1, valY1, new ForgeTypeId(UnitTypeId.General.TypeId));
                            Field fieldZ1 = schema.GetField("fbZ1");
                            double valZ1 = p1New.Z;
                            entity.Set(fieldZ1, valZ1, new ForgeTypeId(UnitTypeId.General.TypeId));
                        }
                        // Writes the changed entity back. Without this call the new snapshot is
                        // not kept on the element.
                        el.SetEntity(entity);
                    }
                }
            }
        }

    }


}
