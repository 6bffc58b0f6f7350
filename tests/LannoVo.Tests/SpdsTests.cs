using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace LannoVo.Tests
{
    /// <summary>
    /// СПДС: линия обрыва, высотная отметка, привязка второй точки; за проверкой лицензии
    /// </summary>
    public class SpdsTests
    {
        const double mm = 1 / 304.8;

        [Fact]
        public void LineHatch_BreakInTheMiddleAcrossTheLineScaledByView()
        {
            List<Line> lines = LineHatch.GetBreakLines(XYZ.Zero, new XYZ(1000 * mm, 0, 0), XYZ.BasisZ, 100);
            Assert.Equal(5, lines.Count);
            Assert.True(lines[0].GetEndPoint(0).IsAlmostEqualTo(XYZ.Zero) && lines[4].GetEndPoint(1).IsAlmostEqualTo(new XYZ(1000 * mm, 0, 0)));
            // излом 4 мм бумаги в масштабе 1:100 - 400 мм модели поперёк линии, по обе стороны
            Assert.Equal(400, lines[1].GetEndPoint(1).Y / mm, 6);
            Assert.Equal(-400, lines[2].GetEndPoint(1).Y / mm, 6);
            Assert.True(lines.Zip(lines.Skip(1), (a, b) => a.GetEndPoint(1).IsAlmostEqualTo(b.GetEndPoint(0))).All(x => x));
            // короче излома - один отрезок
            Assert.Single(LineHatch.GetBreakLines(XYZ.Zero, new XYZ(300 * mm, 0, 0), XYZ.BasisZ, 100));
        }

        [Theory]
        [InlineData(0, "±0.000")]
        [InlineData(3000, "+3.000")]
        [InlineData(-450, "-0.450")]
        [InlineData(0.2, "±0.000")]
        public void Elevation_TextInMetresWithSign(double z, string text)
        {
            Assert.Equal(text, Elevation.GetElevationText(z * mm));
        }

        [Fact]
        public void Welding_SecondPointSnapsToDominantAxisOfView()
        {
            Document doc = new Document();
            doc.ActiveView = new ViewPlan(doc, ViewType.FloorPlan, null);
            Assert.True(HelpWelding.AlignPoint(XYZ.Zero, new XYZ(5, 1, 0), doc).IsAlmostEqualTo(new XYZ(5, 0, 0)));
            Assert.True(HelpWelding.AlignPoint(XYZ.Zero, new XYZ(1, 5, 0), doc).IsAlmostEqualTo(new XYZ(0, 5, 0)));
            doc.ActiveView = new ViewSection(doc, ViewType.Section);
            Assert.True(HelpWelding.AlignPoint(XYZ.Zero, new XYZ(5, 0, 1), doc).IsAlmostEqualTo(new XYZ(5, 0, 0)));
        }
    }
}
