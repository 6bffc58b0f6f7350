/*
 * Copies elements picked in a node tree from a source Revit document into the current one. When
 * the stored template setting reads "Да", it also copies each element's view template and attaches
 * it to the copy. CopyTypeViewMain handles view family types through DefaultTemplateId, and
 * CopyViewsMain handles views through ViewTemplateId; otherwise the two follow the same steps.
 * Both pick nodes by comparing the text of each node's top-level ancestor with the translated
 * nameFilter, and both set the second bar of the shared progress window before copying. Neither
 * opens a transaction, so the caller must have one open on doc.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using LannoVo;

namespace LannoVo
{
    /// <summary>
    /// Stateless. Both methods reread the setting on every call, so a value saved by the settings
    /// form takes effect on the next call.
    /// </summary>
    public static class CopyTypeViewHelper
    {
        /// <summary>
        /// Копирует выбранные в дереве типы видов из выбранного документа в текущий,
        /// копируя также шаблон вида по умолчанию, если задано в настройках плагина.
        /// </summary>
        /// <param name="AllCheckedNodes">Список выбранных узлов дерева</param>
        /// <param name="doc">Текущий документ, в который происходит копирование</param>
        /// <param name="SelectDoc">Документ, из которого выбирают типы видов</param>
        /// <param name="nameFilter">Имя фильтра категории (для обращения к TR и выбора типов)</param>
        /// <param name="wnd">Окно индикатора прогресса</param>
        public static void CopyTypeViewMain(List<TreeNode> AllCheckedNodes, Document doc, Document SelectDoc, string nameFilter, ref DualProgressWindow wnd)
        {
            // Keeps only nodes whose root node's text equals the translated nameFilter, so
            // selections under other roots are ignored. Each kept node's Tag must hold an Element
            // of SelectDoc, or the cast throws. An empty result skips all the copying below.
            List<ElementId> NeedTypeView = AllCheckedNodes
                .Where(x => CopyTemplates.GetTopParent(x).Text == TR.GT(nameFilter))
                .Select(x => ((Element)x.Tag).Id)
                .ToList();

            // -------- НАСТРОЙКИ --------
            bool IgnoreViewTemplate = false;

            GARDELIX.Config reader = new GARDELIX.Config("");
            // Reads the key that FrmSettingsCopyFromFile writes when it closes. A missing key
            // defaults to "Нет", which leaves the template step off.
            string FrmSettingsCopyTypeView = reader.Read("FrmSettingsCopyFromFilechbxCopyTemplate", "Нет");

            // Only the exact string "Да" turns on the template branch; any other stored value
            // leaves it off.
            if (FrmSettingsCopyTypeView == "Да") IgnoreViewTemplate = true;
            // ---------------------------

            if (NeedTypeView.Count != 0)
            {
                // The second bar gets the translated label, and its total and value are both set
                // to the element count once, before the loop. DoEvents lets the window repaint
                // before the copy calls block the UI thread.
                wnd.SetPrefix2(TR.GT(nameFilter));
                wnd.SetTotal2(NeedTypeView.Count);
                wnd.Update2(NeedTypeView.Count);
                System.Windows.Forms.Application.DoEvents();

                // Each element is copied in its own call with an identity transform, so
                // CopiedElementIds holds the copy's id at index 0 in doc.
                foreach (ElementId ElTypeView in NeedTypeView)
                {
                    // Копируем сам тип вида
                    List<ElementId> CopiedElementIds = ElementTransformUtils.CopyElements(
                        SelectDoc,
                        new List<ElementId> { ElTypeView },
                        doc,
                        Transform.Identity,
                        new CopyPasteOptions()
                    ).Cast<ElementId>().ToList();

                    // Anything thrown in the template step is swallowed, so the type copy made
                    // above stays and the loop goes on to the next element.
                    try
                    {
                        if (IgnoreViewTemplate)
                        {
                            ViewFamilyType viewFamilyType = SelectDoc.GetElement(ElTypeView) as ViewFamilyType;
                            // The template id is read from the source type, so it belongs to
                            // SelectDoc and must be copied before doc can use it.
                            ElementId viewTemplateId = viewFamilyType.DefaultTemplateId;

                            if (viewTemplateId != null && viewTemplateId != ElementId.InvalidElementId)
                            {
                                // The template is copied alone, and the copied type then gets the
                                // id of this new template in doc, not the source id.
                                List<ElementId> OnlySingleViewTemplate = ElementTransformUtils.CopyElements(
                                    SelectDoc,
                                    new List<ElementId> { viewTemplateId },
                                    doc,
                                    Transform.Identity,
                                    new CopyPasteOptions()
                                ).Cast<ElementId>().ToList();

                                ViewFamilyType viewFamilyTypeInDoc = doc.GetElement(CopiedElementIds[0]) as ViewFamilyType;
                                viewFamilyTypeInDoc.DefaultTemplateId = OnlySingleViewTemplate[0];
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Копирует выбранные в дереве виды из выбранного документа в текущий,
        /// копируя также назначенный шаблон вида, если задано в настройках плагина.
        /// </summary>
        /// <param name="AllCheckedNodes">Список выбранных узлов дерева</param>
        /// <param name="doc">Текущий документ, в который происходит копирование</param>
        /// <param name="SelectDoc">Документ, из которого выбирают виды</param>
        /// <param name="nameFilter">Имя фильтра категории (для обращения к TR и выбора видов)</param>
        /// <param name="wnd">Окно индикатора прогресса</param>
        public static void CopyViewsMain(List<TreeNode> AllCheckedNodes, Document doc, Document SelectDoc, string nameFilter, ref DualProgressWindow wnd)
        {
            // Same root-text selection as in CopyTypeViewMain, applied here to views.
            List<ElementId> NeedView = AllCheckedNodes
                .Where(x => CopyTemplates.GetTopParent(x).Text == TR.GT(nameFilter))
                .Select(x => ((Element)x.Tag).Id)
                .ToList();

            // -------- НАСТРОЙКИ --------
            bool IgnoreViewTemplate = false;
            GARDELIX.Config reader = new GARDELIX.Config("");
            // Same key as in CopyTypeViewMain, so one checkbox governs templates for both types
            // and views.
            string FrmSettingsViewTemplate = reader.Read("FrmSettingsCopyFromFilechbxCopyTemplate", "Нет");

            if (FrmSettingsViewTemplate == "Да") IgnoreViewTemplate = true;
            // ---------------------------

            if (NeedView.Count != 0)
            {
                wnd.SetPrefix2(TR.GT(nameFilter));
                wnd.SetTotal2(NeedView.Count);
                wnd.Update2(NeedView.Count);
                System.Windows.Forms.Application.DoEvents();

                foreach (ElementId ElView in NeedView)
                {
                    // Копируем сам вид
                    List<ElementId> CopiedElementIds = ElementTransformUtils.CopyElements(
                        SelectDoc,
                        new List<ElementId> { ElView },
                        doc,
                        Transform.Identity,
                        new CopyPasteOptions()
                    ).Cast<ElementId>().ToList();

                    try
                    {
                        if (IgnoreViewTemplate)
                        {
                            Autodesk.Revit.DB.View view = SelectDoc.GetElement(ElView) as Autodesk.Revit.DB.View;
                            // ViewTemplateId is the template assigned to the source view.
                            // InvalidElementId means none is assigned, and then only the view
                            // itself is copied.
                            ElementId viewTemplateId = view.ViewTemplateId;

                            if (viewTemplateId != null && viewTemplateId != ElementId.InvalidElementId)
                            {
                                List<ElementId> OnlySingleViewTemplate = ElementTransformUtils.CopyElements(
                                    SelectDoc,
                                    new List<ElementId> { viewTemplateId },
                                    doc,
                                    Transform.Identity,
                                    new CopyPasteOptions()
                                ).Cast<ElementId>().ToList();

                                // The copied view is the single returned id. It is relinked to the
                                // template copied into doc, not to the one in SelectDoc.
                                Autodesk.Revit.DB.View viewInDoc = doc.GetElement(CopiedElementIds[0]) as Autodesk.Revit.DB.View;
                                viewInDoc.ViewTemplateId = OnlySingleViewTemplate[0];
                            }
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
