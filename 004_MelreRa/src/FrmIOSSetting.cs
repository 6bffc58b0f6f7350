using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Настройки плагинов ИОС: вкладка 1 - параметры фильтра систем (Проект по системе, Фильтр по системе),
    /// вкладка 2 - параметры помещений и пространств (Пространства, Анализ пространств), вкладка 3 - параметры подвесов
    /// </summary>
    public partial class FrmIOSSetting : BimForm
    {
        Document doc;

        public FrmIOSSetting(Document _doc)
        {
            _designerSize = new System.Drawing.Size(520, 480);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            doc = _doc;

            //параметры проекта и текстовые параметры ФОП
            List<string> names = new FilteredElementCollector(doc).OfClass(typeof(ParameterElement)).ToElements().Select(x => x.Name).ToList();
            try
            {
                DefinitionFile fop = doc.Application.OpenSharedParameterFile();
                if (fop != null)
                    foreach (DefinitionGroup dfg in fop.Groups)
                        foreach (Definition df in dfg.Definitions)
                            if (df.GetDataType() == SpecTypeId.String.Text) names.Add(df.Name);
            }
            catch { }
            names = names.Distinct().ToList();
            names.Sort(new NameComparer());

            GARDELIX.Config config = new GARDELIX.Config("");
            foreach (KeyValuePair<string, ComboBox> item in Keys())
            {
                item.Value.Items.AddRange(names.ToArray());
                item.Value.Text = config.Read(item.Key, "");
                HelpForms.AutoSizeCombobox(item.Value);
            }
            chbxSetParametersDorriTiaSystems.Checked = config.Read("FrmSettingIOSchbxSetParametersDorriTiaSystems", "Нет") == "Да";
            nud1.Value = Math.Max(nud1.Minimum, Math.Min(nud1.Maximum, (decimal)SleevesParamInfo.ToDouble(config.Read("FrmSettingIOStp2nud1", "0"))));
            chbxSetParBSSuspension.Checked = config.Read("FrmSettingtp3chbxSetParBSSuspension", "Нет") == "Да";
        }

        //ключи настроек и их выпадающие списки
        Dictionary<string, ComboBox> Keys()
        {
            Dictionary<string, ComboBox> keys = new Dictionary<string, ComboBox>
            {
                { "FrmSettingIOStp1cbx1Text", tp1cbx1 },
                { "FrmSettingIOStp1cbx4Text", tp1cbx4 },
                { "FrmSettingIOStp2cbx2Text", tp2cbx2 },
                { "FrmSettingIOStp2cbx3Text", tp2cbx3 },
                { "FrmSettingIOStp2cbx4Text", tp2cbx4 },
                { "FrmSettingIOStp2cbx5Text", tp2cbx5 }
            };
            for (int i = 0; i < tp3cbx.Length; i++)
                keys.Add("FrmSettingtp3cbx" + (i + 1), tp3cbx[i]);
            return keys;
        }

        private void FrmIOSSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            foreach (KeyValuePair<string, ComboBox> item in Keys())
                config.Write(item.Key, item.Value.Text);
            config.Write("FrmSettingIOSchbxSetParametersDorriTiaSystems", chbxSetParametersDorriTiaSystems.Checked ? "Да" : "Нет");
            config.Write("FrmSettingIOStp2nud1", Convert.ToInt32(nud1.Value).ToString());
            config.Write("FrmSettingtp3chbxSetParBSSuspension", chbxSetParBSSuspension.Checked ? "Да" : "Нет");
        }
    }
}
