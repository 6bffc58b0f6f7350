using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Xunit;

namespace LannoVo.Tests
{
    /// <summary>
    /// Работы «Общих», которые идут через хост: указание элементов с фильтром, перенос видовых экранов
    /// </summary>
    public class HostTests
    {
        /// <summary>
        /// AlignViewports за проверкой лицензии (работа в самой команде): опорный видовой экран указывается с её фильтром
        /// видовых экранов и спецификаций, каждый выравниваемый - с фильтром видовых экранов, и переносится центром на центр опорного
        /// </summary>
        [Fact]
        public void AlignViewports_TwoViewportsLinedUpOnAThirdThroughItsPicks()
        {
            Document doc = new Document();
            UIDocument uidoc = new UIDocument(doc);
            ViewSheet sheet = new ViewSheet(doc);
            Viewport[] vps = new[] { new XYZ(1, 2, 0), new XYZ(3, 5, 0), new XYZ(7, 1, 0) }
                .Select(p => Viewport.Create(doc, sheet.Id, new View(doc, ViewType.FloorPlan).Id, p)).ToArray();
            foreach (Viewport vp in vps) uidoc.Selection.PickAnswers.Enqueue(vp);

            Viewport big = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element,
                new SelectionFilterByCategoryId(doc, new List<int> { (int)BuiltInCategory.OST_Viewports, (int)BuiltInCategory.OST_ScheduleGraphics }))) as Viewport;
            for (int i = 0; i < 2; i++)
                using (Transaction trans = new Transaction(doc, "выравнивание"))
                {
                    trans.Start();
                    Viewport viewport = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, new SelectionFilterByCategoryId(doc, new List<int> { (int)BuiltInCategory.OST_Viewports }))) as Viewport;
                    XYZ move = big.GetBoxCenter() - viewport.GetBoxCenter();
                    ElementTransformUtils.MoveElement(doc, viewport.Id, new XYZ(move.X, move.Y, 0));
                    trans.Commit();
                }

            Assert.Equal(vps[0], big);
            Assert.All(vps, vp => Assert.True(vp.GetBoxCenter().IsAlmostEqualTo(new XYZ(1, 2, 0))));
        }
    }
}
