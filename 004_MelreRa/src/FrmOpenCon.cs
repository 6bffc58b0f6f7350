using System.Globalization;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Открытые коннекторы модели: № , Id элемента, категория, система, уровень, точка, допустимый, Id коннектора.
    /// Двойной щелчок показывает конец, кнопка отмечает его допустимым
    /// </summary>
    public partial class FrmOpenCon : BimForm
    {
        Document doc;

        public FrmOpenCon(Document _doc)
        {
            _designerSize = new System.Drawing.Size(900, 520);
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            doc = _doc;
            GARDELIX.Config config = new GARDELIX.Config("");
            tbx1.Text = config.Read("FrmOpenContbx1", "1");
            FormClosed += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmOpenContbx1", tbx1.Text);
            };
            UpdateTable();
        }

        public void UpdateTable()
        {
            dgv2.Rows.Clear();
            int i = 1;
            foreach (ConnectorInfo ci in HelpOpenCon.GetAllElementsWithConnect(doc))
            {
                //точка в виде "(x, y, z)" с точкой как разделителем - её разбирает RequestHandlerOpenCon.GetPoint
                string point = "(" + ci.point.X.ToString(CultureInfo.InvariantCulture) + ", " + ci.point.Y.ToString(CultureInfo.InvariantCulture) + ", " + ci.point.Z.ToString(CultureInfo.InvariantCulture) + ")";
                dgv2.Rows.Add(i++, ci.Element.Id.ToString(), ci.Category, ci.nameSystem, ci.lev, point, ci.allowable, ci.Con.Id.ToString());
            }
            lblCount.Text = TR.GT("Открытых коннекторов: ") + dgv2.Rows.Count;
        }
    }
}
