using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace LannoVo
{
    public static class RevitSheetDuplicator
    {
        /// <summary>
        /// Copies sourceSheet from docA into docB as one undo step; text and dimensions are copied
        /// only when their settings are "Да".
        /// </summary>
        public static ViewSheet DuplicateSheetWithTransactions(Document docA, Document docB, ViewSheet sourceSheet)
        {
            if (docA == null) throw new ArgumentNullException(nameof(docA));
            if (docB == null) throw new ArgumentNullException(nameof(docB));
            if (sourceSheet == null) throw new ArgumentNullException(nameof(sourceSheet));

            ViewSheet newSheet;
            // The group merges the separate transactions into a single undo entry through
            // Assimilate.
            using (TransactionGroup grp = new TransactionGroup(docB, "Duplicate sheet from another document"))
            {
                grp.Start();

                // 1) Транзакция: создание/подбор нового листа и титульных блоков
                using (Transaction t1 = new Transaction(docB, "Create/reuse sheet and title blocks"))
                {
                    t1.Start();
                    // The sheet must be committed before views are placed on it in the next
                    // transaction.
                    newSheet = CreateOrReuseSheetWithTitleBlocks(docA, docB, sourceSheet);
                    t1.Commit();
                }

                // 2) Транзакция: копирование и размещение всех видов/расписаний на новом листе
                using (Transaction t2 = new Transaction(docB, "Copy views and schedules"))
                {
                    t2.Start();
                    CopyAndPlaceViews(docA, docB, sourceSheet, newSheet);
                    t2.Commit();
                }
                if (new GARDELIX.Config("").Read("FrmSettingsCopyFromFilechbxCopyText", "Нет") == "Да")
                {
                    // 3) Транзакция: копирование текстовых примечаний, размещенных на листах
                    using (Transaction t3 = new Transaction(docB, "Copy text"))
                    {
                        t3.Start();
                        CopySheetTextNotes(docA, docB, sourceSheet, newSheet);
                        t3.Commit();
                    }
                }
                if (new GARDELIX.Config("").Read("FrmSettingsCopyFromFilechbxCopyDimens", "Нет") == "Да")
                {
                    // 4) Транзакция: копирование размеров
                    using (Transaction t4 = new Transaction(docB, "Copy dimensions"))
                    {
                        t4.Start();
                        CopyDimensionsBetweenViews(docA, docB, sourceSheet, newSheet);
                        t4.Commit();
                    }
                }



                grp.Assimilate();
            }

            return newSheet;
        }

        /// <summary>
        /// Создаёт новый лист, переносит на него параметры исходного листа и (по настройке) его титульные блоки.
        /// </summary>
        private static ViewSheet CreateOrReuseSheetWithTitleBlocks(Document docA, Document docB, ViewSheet srcSheet)
        {
            // Создаём лист (номер/имя выставим позже)
            ViewSheet dstSheet = ViewSheet.Create(docB, ElementId.InvalidElementId);
            HelpViews.SetParams(srcSheet, dstSheet);
            if (new GARDELIX.Config("").Read("FrmSettingsCopyFromFilechbxCopyTitle", "Нет") == "Да")
            {
                // Переносим ВСЕ титульные блоки, как на исходном листе
                PlaceAllTitleBlocksLikeSource(docA, docB, srcSheet, dstSheet);
            }

            // A failure setting the number or name is swallowed, so the sheet keeps Revit's
            // default number and name.
            try
            {
                IList<Element> AllSheet = new FilteredElementCollector(docB).OfCategory(BuiltInCategory.OST_Sheets)
                            .WhereElementIsNotElementType().ToElements();
                // The number gets ".1" appended when it already exists in docB.
                dstSheet.SheetNumber = HelpViews.GetNewNameSheet(AllSheet, srcSheet.SheetNumber, ".1", srcSheet);
                dstSheet.Name = srcSheet.Name;
            }
            catch (Exception)
            {
                
            }
            

            return dstSheet;
        }

        /// <summary>
        /// Title blocks on a sheet are found by owner view; the query walks every title block in
        /// the document.
        /// </summary>
        private static IEnumerable<FamilyInstance> GetTitleBlocksOnSheet(Document doc, ViewSheet sheet)
        {
            return new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_TitleBlocks)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(fi => fi.OwnerViewId == sheet.Id); // OwnerViewId = SheetId для размещённых в листе
        }

        /// <summary>
        /// Recreates each source title block at the same point and rotation with copied parameters.
        /// </summary>
        private static void PlaceAllTitleBlocksLikeSource(Document docA, Document docB, ViewSheet srcSheet, ViewSheet dstSheet)
        {
            var srcTBs = GetTitleBlocksOnSheet(docA, srcSheet).ToList();

            foreach (var srcTB in srcTBs)
            {
                // Соответствующий тип (FamilySymbol)
                var sourceSym = docA.GetElement(srcTB.GetTypeId()) as FamilySymbol;

                // Гарантируем наличие типа в docB (или подберём/скопируем)
                var symbolToUse = EnsureTitleBlockSymbol(docA, docB, sourceSym);

                // Активируем при необходимости
                if (!symbolToUse.IsActive) symbolToUse.Activate();

                // Повторяем позицию/поворот
                var loc = srcTB.Location as LocationPoint;
                // Assumes point-based placement; a title block without a LocationPoint throws
                // here.
                XYZ pos = loc.Point;
                double rot = loc.Rotation;

                // Создаём на новом листе
                var newTB = docB.Create.NewFamilyInstance(pos, symbolToUse, dstSheet);

                // Повернуть при необходимости (вокруг Z точки вставки)
                if (Math.Abs(rot) > 1e-9)
                {
                    Line axis = Line.CreateBound(pos, pos + XYZ.BasisZ);
                    ElementTransformUtils.RotateElement(docB, newTB.Id, axis, rot);
                }

                // Копируем параметры с исходного TB
                HelpViews.SetParams(srcTB, newTB);
            }
        }

        /// <summary>
        /// Ищем подходящий тип в docB; если нет — копируем тип из docA.
        /// Возвращаем активный FamilySymbol, пригодный для размещения в листе.
        /// </summary>
        private static FamilySymbol EnsureTitleBlockSymbol(Document docA, Document docB, FamilySymbol sourceSym)
        {
            // 1) Попытка найти уже существующий тип (по названию семейства/типа)
            FamilySymbol found = new FilteredElementCollector(docB)
                .OfCategory(BuiltInCategory.OST_TitleBlocks)
                .OfClass(typeof(FamilySymbol))
                .Cast<FamilySymbol>()
                .FirstOrDefault(s => s.FamilyName == sourceSym.FamilyName && s.Name == sourceSym.Name);

            if (found != null) return found;

            // 2) Семейство как целое есть? (проверяем по названию семейства)
            Family fam = new FilteredElementCollector(docB)
                .OfClass(typeof(Family))
                .Cast<Family>()
                .FirstOrDefault(f => f.FamilyCategory != null &&
                                     f.FamilyCategory.Id.Value == (long)BuiltInCategory.OST_TitleBlocks &&
                                     f.Name == sourceSym.FamilyName);


            // 3) Копируем тип/семейство из A в B
            var opts = new CopyPasteOptions();
            // Same-named types already in docB are reused, so copying never raises the
            // duplicate-type dialog.
            opts.SetDuplicateTypeNamesHandler(new UseDestinationTypesHandler());

            // Copies one element inside a subtransaction and returns the first pasted type, or
            // looks up the named type when a family was pasted instead.
            FamilySymbol CopyTypeAndFindSymbol(ElementId whatId)
            {
                using (var st = new SubTransaction(docB))
                {
                    st.Start();
                    var pasted = ElementTransformUtils.CopyElements(docA, new[] { whatId }, docB, Transform.Identity, opts);
                    // Regenerate before committing so the pasted types can be read back.
                    docB.Regenerate(); // чуть стабильнее
                    st.Commit();

                    foreach (var id in pasted)
                    {
                        var el = docB.GetElement(id);
                        if (el is FamilySymbol fs) return fs;
                        if (el is Family famR && famR.Name == sourceSym.FamilyName)
                        {
                            var sym = new FilteredElementCollector(docB)
                                .OfCategory(BuiltInCategory.OST_TitleBlocks)
                                .OfClass(typeof(FamilySymbol))
                                .Cast<FamilySymbol>()
                                .FirstOrDefault(s => s.FamilyName == sourceSym.FamilyName && s.Name == sourceSym.Name);
                            if (sym != null) return sym;
                        }
                    }
                    return null;
                }
            }

            FamilySymbol target = null;

            if (fam != null)
            {
                // Семейство уже есть → просто скопировать ТИП
                target = CopyTypeAndFindSymbol(sourceSym.Id);
                if (target == null)
                {
                    // ищем тип по названию семейства/типа
                    target = new FilteredElementCollector(docB)
                        .OfCategory(BuiltInCategory.OST_TitleBlocks)
                        .OfClass(typeof(FamilySymbol))
                        .Cast<FamilySymbol>()
                        .FirstOrDefault(s => s.FamilyName == sourceSym.FamilyName && s.Name == sourceSym.Name);
                }
            }
            else
            {
                // Семейства нет → копируем ВСЮ цепочку (сначала выбрать семейство, но без типа выбор будет чаще всего показывать окно)
                var candidate = CopyTypeAndFindSymbol(sourceSym.Family.Id);
                if (candidate == null || candidate.FamilyName != sourceSym.FamilyName || candidate.Name != sourceSym.Name)
                {
                    // Фоллбэк: копируем тип напрямую
                    target = CopyTypeAndFindSymbol(sourceSym.Id);
                }
                else
                {
                    target = candidate;
                }
            }

            // Reached only when neither lookup nor copy produced the type.
            if (target == null)
            {
                string str = TR.GT("Не удалось получить тип основной надписи ") + sourceSym.FamilyName + sourceSym.Name + TR.GT(" в целевом документе.");
                throw new InvalidOperationException(str);
            }

            if (!target.IsActive) target.Activate();
            return target;
        }

        /// <summary>
        /// Копируем все Viewport’ы и ScheduleSheetInstance’ы с исходного листа. Все дочерние виды/расп-и
        /// и их шаблоны копируются в документ назначения через CopyElements с опциями CopyPasteOptions,
        /// где TypeNames берутся из документа назначения. Затем размещаем на новом листе в тех же позициях.
        /// </summary>
        private static void CopyAndPlaceViews(Document docA, Document docB, ViewSheet srcSheet, ViewSheet dstSheet)
        {
            // Карта Old→New для уже скопированных в B элементов
            var mapOldToNew = new Dictionary<ElementId, ElementId>();

            // One options object is shared by every copy of views and schedules.
            var opts = new CopyPasteOptions();
            // Поглощение одноимённых типов из B (устраняет ошибку «скопированный тип уже есть в B»)
            opts.SetDuplicateTypeNamesHandler(new UseDestinationTypesHandler());
            if (new GARDELIX.Config("").Read("FrmSettingsCopyFromFilechbxCopyView", "Нет") == "Да")
            {
                // Все видовые порты исходного листа
                var viewports = new FilteredElementCollector(docA)
                    .OfClass(typeof(Viewport))
                    .Cast<Viewport>()
                    .Where(vp => vp.SheetId == srcSheet.Id);

                foreach (var vp in viewports)
                {
                    try
                    {
                        // Что размещено в порте: обычный вид/легенда/спецификация?
                        ElementId srcViewId = vp.ViewId;

                        // A view already copied in this call is reused, so a second viewport of
                        // the same view reuses the copy, which Revit may refuse.
                        ElementId dstViewId = GetOrCopyView(docA, docB, srcViewId, mapOldToNew, opts);

                        // Центр видового порта сохраняем (листовые координаты у сопоставимых листов совпадут)
                        var center = vp.GetBoxCenter();

                        // Создаём порт на новом листе
                        Viewport.Create(docB, dstSheet.Id, dstViewId, center);
                    }
                    catch
                    {
                        // не прерывать обработку остальных объектов
                    }
                }
            }
            if (new GARDELIX.Config("").Read("FrmSettingsCopyFromFilechbxCopySchedules", "Нет") == "Да")
            {
                // Все ScheduleSheetInstance (спецификации, размещённые на листе)
                var schedSheets = new FilteredElementCollector(docA)
                    .OfClass(typeof(ScheduleSheetInstance))
                    .Cast<ScheduleSheetInstance>()
                    .Where(si => si.OwnerViewId == srcSheet.Id);

                foreach (var si in schedSheets)
                {
                    try
                    {
                        ElementId srcScheduleId = si.ScheduleId;
                        ElementId dstScheduleId = GetOrCopyView(docA, docB, srcScheduleId, mapOldToNew, opts);

                        // A schedule instance without a point location is placed at the sheet
                        // origin.
                        XYZ origin = (si.Location as LocationPoint)?.Point ?? XYZ.Zero;

                        ScheduleSheetInstance.Create(docB, dstSheet.Id, dstScheduleId, origin);
                    }
                    catch { /* продолжить */ }
                }
            }
        }

        /// <summary>Гарантирует наличие вида/расписания/легенды в docB (копирует при необходимости).
        /// Ключ словаря — исходный ElementId (он уникален в рамках своего документа), а значение — целевой ElementId.</summary>
        private static ElementId GetOrCopyView(Document docA, Document docB, ElementId srcViewId,
            Dictionary<ElementId, ElementId> mapOldToNew, CopyPasteOptions opts)
        {
            // The map lives for one call only, so repeated duplication copies views again.
            if (mapOldToNew.TryGetValue(srcViewId, out var existing))
                return existing;

            var copied = ElementTransformUtils.CopyElements(docA, new[] { srcViewId }, docB, Transform.Identity, opts);
            // Only the first returned id is kept; it is taken to be the view itself.
            var newId = copied.First();
            mapOldToNew[srcViewId] = newId;
            return newId;
        }

        /// <summary>
        /// Копируем текстовые примечания, размещённые непосредственно на листе.
        /// </summary>
        private static void CopySheetTextNotes(Document docA, Document docB, ViewSheet srcSheet, ViewSheet dstSheet)
        {
            // Собираем все TextNote, размещённые непосредственно на исходном листе
            var ids = new FilteredElementCollector(docA, srcSheet.Id)
                .OfClass(typeof(TextNote))
                .ToElementIds()
                .ToList();

            // Empty lists return early, since CopyElements rejects an empty id collection.
            if (ids.Count == 0) return;

            var opts = new CopyPasteOptions();
            // Устраняем риск модалки «тип с одинаковым именем уже есть»:
            opts.SetDuplicateTypeNamesHandler(new UseDestinationTypesHandler());

            using (var st = new SubTransaction(docB))
            {
                st.Start();
                // The view-to-view overload keeps positions in sheet coordinates.
                ElementTransformUtils.CopyElements(srcSheet, ids, dstSheet, Transform.Identity, opts);
                docB.Regenerate();
                st.Commit();
            }
        }

        /// <summary>
        /// Копируем размеры с вида/листа исходного документа на вид/лист целевого.
        /// </summary>
        private static void CopyDimensionsBetweenViews(Document docA, Document docB, View srcView, View dstView)
        {
            var ids = new FilteredElementCollector(docA, srcView.Id)
                    .OfCategory(BuiltInCategory.OST_Dimensions)
                    .WhereElementIsNotElementType()
                    .ToElementIds()
                    .ToList();

            if (ids.Count == 0) return;

            var opts = new CopyPasteOptions();
            opts.SetDuplicateTypeNamesHandler(new UseDestinationTypesHandler());

            using (var st = new SubTransaction(docB))
            {
                st.Start();
                ElementTransformUtils.CopyElements(srcView, ids, dstView, Transform.Identity, opts);
                docB.Regenerate();
                st.Commit();
            }
        }



        /// <summary>
        /// Обработчик, который при конфликте одноимённых типов берёт уже существующие в документе назначения.
        /// </summary>
        private class UseDestinationTypesHandler : IDuplicateTypeNamesHandler
        {
            public DuplicateTypeAction OnDuplicateTypeNamesFound(DuplicateTypeNamesHandlerArgs args)
                => DuplicateTypeAction.UseDestinationTypes;
        }
    }
}
