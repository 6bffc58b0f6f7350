using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Параметры семейства: группа и "по экземпляру". В таблице параметры пользователя из групп
    /// HelpAddParameters.validGroups и из группы "Прочее" (INVALID)
    /// </summary>
    public partial class FrmFamilyManager : BimForm
    {
        public FrmFamilyManager(Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            string otherGroup = LabelUtils.GetLabelFor(BuiltInParameterGroup.INVALID);
            group.Items.AddRange(HelpAddParameters.validGroupsNames.ToArray());
            group.Items.Add(otherGroup);
            List<FamilyParameter> pars = doc.FamilyManager.GetParameters()
                .Where(x => ((InternalDefinition)x.Definition).BuiltInParameter == BuiltInParameter.INVALID
                    && (x.Definition.ParameterGroup == BuiltInParameterGroup.INVALID || HelpAddParameters.validGroups.Contains(x.Definition.ParameterGroup)))
                .OrderBy(x => x.Definition.Name).ToList();
            foreach (FamilyParameter fp in pars)
            {
                int index = HelpAddParameters.validGroups.IndexOf(fp.Definition.ParameterGroup);
                dgv1.Rows.Add(fp.Definition.Name, index < 0 ? otherGroup : HelpAddParameters.validGroupsNames[index], fp.IsInstance);
            }
            FormClosing += (sender, e) =>
            {
                Config config = new Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }
    }
}
