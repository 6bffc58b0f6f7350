/*
 * Shows a dialog where the user picks duct and pipe element groups, a parameter on those elements,
 * a parameter on their insulation, and a coefficient. The constructor restores every checkbox,
 * both combo box texts and the coefficient from a string-keyed config store. It then fills both
 * combo boxes once and subscribes UpdateParameters to each checkbox. FormClosing writes the same
 * keys back, plus the window position. UpdateParameters rebuilds both lists from the checked
 * categories and keeps an earlier choice only while it is still offered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
  public partial class FrmWriteToIsolate : BimForm
  {
    // Экземпляр класса с ссылкой на текущий документ
    private Document doc;
    /// <summary>
    /// Passed to the help helpers as the key for the video link, the button hover handling and the
    /// instruction to open.
    /// </summary>
    private string namePlug = "Запись в изоляцию";

    // Конструктор класса - получает текущий документ
    public FrmWriteToIsolate(Document _doc)
    {
      // Matches the ClientSize that InitializeComponent assigns, 293 by 390.
      _designerSize = new System.Drawing.Size(293, 390);
      InitializeComponent();
      // Горячие клавиши
      KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
      FormClosing += FrmWriteToIsolate_FormClosing;
      btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
      btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
      btnYouTube.MouseLeave += (sender, e) => HelpForms.btnYouTube_MouseLeave(sender, e);
      // Replaces the image set in InitializeComponent with a grey variant; btnGuide gets the same
      // treatment below.
      btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
      btnGuide.MouseEnter += (sender, e) => HelpForms.btnGuide_MouseEnter(sender, e);
      btnGuide.MouseLeave += (sender, e) => HelpForms.btnGuide_MouseLeave(sender, e);
      btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
      btnGuide.Image = new Bitmap(Properties.Resources._BS_info_grey_24);

      // Позиция окна
      Location = HelpForms.Position();
      TR.TranslateForm(this);
      // Присвоение переменной для внутреннего класса
      doc = _doc;
      // Checkboxes are stored as the strings "Да" or "Нет". Any value other than "Да", including
      // the "Нет" default for a missing key, leaves the box unchecked.
      GARDELIX.Config config = new(String.Empty);
      string isoDukt = config.Read("FrmWriteToIsolatechbxIsolateDuct", "Нет");
      if (isoDukt == "Да") chbxIsolateDuct.Checked = true;
      else chbxIsolateDuct.Checked = false;
      string isoTrub = config.Read("FrmWriteToIsolatechbxIsolatePipe", "Нет");
      if (isoTrub == "Да") chbxIsolatePipe.Checked = true;
      else chbxIsolatePipe.Checked = false;
      string isoDuktFitting = config.Read("FrmWriteToIsolatechbxIsolateDuctFittings", "Нет");
      if (isoDuktFitting == "Да") chbxIsolateDuctFittings.Checked = true;
      else chbxIsolateDuctFittings.Checked = false;
      string isoTrubFitting = config.Read("FrmWriteToIsolatechbxIsolatePipeFitting", "Нет");
      if (isoTrubFitting == "Да") chbxIsolatePipeFitting.Checked = true;
      else chbxIsolatePipeFitting.Checked = false;
      string isoTrubArm = config.Read("FrmWriteToIsolatechbxIsolatePipeArm", "Нет");
      if (isoTrubArm == "Да") chbxIsolatePipeArm.Checked = true;
      else chbxIsolatePipeArm.Checked = false;
      string isoDuktArm = config.Read("FrmWriteToIsolatechbxIsolateDuctArm", "Нет");
      if (isoDuktArm == "Да") chbxIsolateDuctArm.Checked = true;
      else chbxIsolateDuctArm.Checked = false;
      cbxCommunParameter.Text = config.Read("FrmWriteToIsolatecbxCommunParameter", "");
      cbxIsolateParameters.Text = config.Read("FrmWriteToIsolatecbxIsolateParameters", "");
      // The coefficient uses a key with the FrmTransferParameter prefix, not FrmWriteToIsolate.
      // FormClosing writes the same key, and a missing key yields "1".
      tbxKoeff.Text = config.Read("FrmTransferParametertbxKoeff", "1");
      //обновление параметров
      UpdateParameters();
      chbxIsolateDuct.CheckedChanged += (sender, e) => UpdateParameters();
      chbxIsolatePipe.CheckedChanged += (sender, e) => UpdateParameters();
      chbxIsolateDuctFittings.CheckedChanged += (sender, e) => UpdateParameters();
      chbxIsolatePipeFitting.CheckedChanged += (sender, e) => UpdateParameters();
      chbxIsolatePipeArm.CheckedChanged += (sender, e) => UpdateParameters();
      chbxIsolateDuctArm.CheckedChanged += (sender, e) => UpdateParameters();
    }
    /// <summary>
    /// Saves the window position under the plain keys X and Y and every control state under the
    /// keys the constructor reads. Combo and coefficient texts are stored as typed, without
    /// validation.
    /// </summary>
    void FrmWriteToIsolate_FormClosing(object sender, FormClosingEventArgs e)
    {
      GARDELIX.Config config = new(String.Empty);
      config.Write("X", this.Location.X.ToString());
      config.Write("Y", this.Location.Y.ToString());
      if (chbxIsolateDuct.Checked) config.Write("FrmWriteToIsolatechbxIsolateDuct", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolateDuct", "Нет");
      if (chbxIsolatePipe.Checked) config.Write("FrmWriteToIsolatechbxIsolatePipe", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolatePipe", "Нет");
      config.Write("FrmWriteToIsolatecbxCommunParameter", cbxCommunParameter.Text);
      config.Write("FrmWriteToIsolatecbxIsolateParameters", cbxIsolateParameters.Text);
      if (chbxIsolateDuctFittings.Checked) config.Write("FrmWriteToIsolatechbxIsolateDuctFittings", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolateDuctFittings", "Нет");
      if (chbxIsolatePipeFitting.Checked) config.Write("FrmWriteToIsolatechbxIsolatePipeFitting", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolatePipeFitting", "Нет");
      config.Write("FrmTransferParametertbxKoeff", tbxKoeff.Text);
      if (chbxIsolatePipeArm.Checked) config.Write("FrmWriteToIsolatechbxIsolatePipeArm", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolatePipeArm", "Нет");
      if (chbxIsolateDuctArm.Checked) config.Write("FrmWriteToIsolatechbxIsolateDuctArm", "Да");
      else config.Write("FrmWriteToIsolatechbxIsolateDuctArm", "Нет");
    }
    private void UpdateParameters()
    {
      // Captures the current texts before the item lists are cleared, so a still-valid choice can
      // be put back afterwards.
      string commonPar = cbxCommunParameter.Text;
      string isolatePar = cbxIsolateParameters.Text;
      cbxCommunParameter.Items.Clear();
      cbxIsolateParameters.Items.Clear();
      // Element categories to query. Ducts bring flex ducts along and pipes bring flex pipes.
      List<ElementId> cats = new();
      if (chbxIsolateDuct.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_DuctCurves));
        cats.Add(new ElementId(BuiltInCategory.OST_FlexDuctCurves));
      }
      if (chbxIsolateDuctFittings.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_DuctFitting));
      }
      if (chbxIsolatePipe.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_PipeCurves));
        cats.Add(new ElementId(BuiltInCategory.OST_FlexPipeCurves));
      }
      if (chbxIsolatePipeFitting.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_PipeFitting));
      }
      if (chbxIsolatePipeArm.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_PipeAccessory));
      }
      if (chbxIsolateDuctArm.Checked)
      {
        cats.Add(new ElementId(BuiltInCategory.OST_DuctAccessory));
      }
      // Insulation categories: duct insulation if any duct-side box is checked, pipe insulation if
      // any pipe-side box is. For example, with only chbxIsolatePipeArm checked, cats holds
      // OST_PipeAccessory and cats2 holds OST_PipeInsulations.
      List<ElementId> cats2 = new();
      if (chbxIsolateDuct.Checked || chbxIsolateDuctFittings.Checked || chbxIsolateDuctArm.Checked)
      {
        cats2.Add(new ElementId(BuiltInCategory.OST_DuctInsulations));
      }
      if (chbxIsolatePipe.Checked || chbxIsolatePipeFitting.Checked || chbxIsolatePipeArm.Checked)
      {
        cats2.Add(new ElementId(BuiltInCategory.OST_PipeInsulations));
      }
      // Turns the ElementIds back into BuiltInCategory values through Value, then sorts the
      // returned names alphabetically for the drop-down.
      List<string> categoryParNames = GetAnything.GetUniqParametersSelectCategories(doc, cats.Select(x => (BuiltInCategory)x.Value).ToList(), new List<StorageType>() { }, true, true);
      categoryParNames.Sort();
      List<string> categoryParNames2 = GetAnything.GetUniqParametersSelectCategories(doc, cats2.Select(x => (BuiltInCategory)x.Value).ToList(), new List<StorageType>() { }, true, true);
      categoryParNames2.Sort();
      cbxCommunParameter.Items.AddRange(categoryParNames.ToArray());
      cbxIsolateParameters.Items.AddRange(categoryParNames2.ToArray());
      // Keeps a previous choice only if the rebuilt list still contains it, otherwise blanks it.
      // Unchecking every pipe box, for example, clears a parameter that only pipes had.
      if (categoryParNames.Contains(commonPar))
      {
        cbxCommunParameter.Text = commonPar;
      }
      else cbxCommunParameter.Text = "";
      if (categoryParNames2.Contains(isolatePar))
      {
        cbxIsolateParameters.Text = isolatePar;
      }
      else cbxIsolateParameters.Text = "";
    }
  }
}
