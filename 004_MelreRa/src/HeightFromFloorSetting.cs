using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Высота от пола: параметры коммуникаций для записи расстояния до пола и до потолка (общие для выбранных коммуникаций)
    /// </summary>
    public partial class HeightFromFloorSetting : BimForm
    {
        public HeightFromFloorSetting(Document doc, List<ElementId> ListMepCurves)
        {
            _designerSize = new System.Drawing.Size(330, 160);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            //изменяемые параметры длины, которые есть у всех коммуникаций
            List<string> names = null;
            foreach (ElementId id in ListMepCurves)
            {
                List<string> pars = doc.GetElement(id).Parameters.Cast<Parameter>().Where(x => x.StorageType == StorageType.Double && !x.IsReadOnly).Select(x => x.Definition.Name).ToList();
                names = names == null ? pars : names.Intersect(pars).ToList();
            }
            names = (names ?? new List<string>()).Distinct().ToList();
            names.Sort(new NameComparer());
            GARDELIX.Config config = new GARDELIX.Config("");
            foreach (ComboBox cbx in new[] { cbx1, cbx2 })
            {
                cbx.Items.AddRange(names.ToArray());
                string s = config.Read("HeightFromFloorSetting" + cbx.Name, "");
                if (names.Contains(s)) cbx.Text = s;
                HelpForms.AutoSizeCombobox(cbx);
            }
            FormClosed += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("HeightFromFloorSettingcbx1", cbx1.Text);
                config.Write("HeightFromFloorSettingcbx2", cbx2.Text);
            };
        }
    }
}
