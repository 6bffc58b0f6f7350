/*
 * A Revit external command that starts from one chosen hole element and passes its chain data on
 * to ShaftOpeningsManager. It first checks the licence and records a usage statistic, then checks
 * the user, and then takes the first preselected element or asks for one to be picked. If that
 * hole is in no chain, the user may select more holes. When at least two distinct holes result,
 * their chain data is written in a transaction, the hole info is rebuilt and stored in
 * IdlingShaftHoles, and the manager is created from it.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Visual;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using TorteVan;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Manual mode is needed because Execute opens its own Transaction when it writes chain data
    /// into the holes.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class CmdShaftOpenings : IExternalCommand
    {
        #region Fields
        UIDocument uidoc;
        Document doc;
        public FrmShaftOpenings f1;
        string workuser;
        /// <summary>
        /// The hole the command works on, set in Execute from the preselection or from a pick.
        /// </summary>
        Element holeWork = null;
        #endregion
        #region Implementation of IExternalCommand

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            var app = uiApp.Application;
            doc = uidoc.Document;

            string curPluginName = "TorteVan";
            int licState = LicWorker.IsLicValid(curPluginName);
            // Accepted licence states are 1, -1, 2 and 3. For example, 0 gives Math.Abs(0) = 0,
            // which matches none of them, so the activation form is shown and the command fails.
            if (Math.Abs(licState) != 1 && licState != 2 && licState != 3)
            {
                FActivateN activateForm = new FActivateN(curPluginName);
                activateForm.ShowDialog();
                activateForm.Dispose();
                return Result.Failed;
            }

            ElriBex.StatPlugin stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "6.Отверстия: Шахта";
            ElriBex.DBStat.SaveStatPlugin(stat);

            // When the user check fails, the command ends as Succeeded with nothing changed.
            if (!HelperHoles.CheckUser(out workuser, out string userInfo, true))
            {
                return Result.Succeeded;
            }

            ISelectionFilter multShaftFilter = new HoleSelectionFilter(doc);
            var sel = uidoc.Selection;
            var idsList = sel.GetElementIds().Cast<ElementId>().ToList();
            // With a preselection, only the first id is used and the rest are ignored.
            if (idsList.Count == 0)
            {
                Reference enterFace = null;
                // PickObject throws when the pick is cancelled, so the catch reports that no holes
                // were chosen and exits.
                try
                {
                    enterFace = uidoc.Selection.PickObject(ObjectType.Element, multShaftFilter, TR.GT("Выберите отверстия"));
                }
                catch
                {
                    var errorTableType = MessageBox.Show(TR.GT("Отверстия не выбраны!"));
                    return Result.Succeeded;
                }

                holeWork = doc.GetElement(enterFace);
            }
            else
            {
                holeWork = doc.GetElement(idsList[0]);
            }

            HoleInfoClass holeInfoClass = new HoleInfoClass(holeWork);

            if (holeInfoClass.isElementInChain)
            {
                ShaftOpeningsManager shaftOpenings = new ShaftOpeningsManager(commandData.Application, holeInfoClass);
            }
            else
            {
                DialogResult dialogResult = MessageBox.Show(TR.GT("Выбранное отверстие не входит ни в одну шахту! " +
                    "Вы можете создать шахту, если нажмете Да и выберете остальные отверстия шахты!"), TR.GT("ВНИМАНИЕ!"),
                MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    List<Element> holesList = HelperHoles.GetHoles(out int holeTotal, uidoc).Select(x => (Element)x).ToList();
                    holesList.Add(holeWork);
                    // Distinct drops holeWork if GetHoles also returned it, so a count above one
                    // means at least one other hole.
                    holesList = holesList.Distinct().ToList();
                    if (holesList.Count > 1)
                    {
                        using (Transaction t = new Transaction(doc))
                        {
                            t.Start(curPluginName + TR.GT(" Создание шахты"));
                            HelperCopyByLevels.WriteGuidsChainInElem(holesList);
                            t.Commit();
                        }

                        // Rebuilt after the commit so the info reflects the chain data just
                        // written.
                        holeInfoClass = new HoleInfoClass(holeWork);
                        TorteVan.IdlingShaftHoles.holeInfoClass = holeInfoClass;
                        ShaftOpeningsManager shaftOpenings = new ShaftOpeningsManager(commandData.Application, holeInfoClass);
                    }
                }
            }

            return Result.Succeeded;
        }



        #endregion

    }
    
}
