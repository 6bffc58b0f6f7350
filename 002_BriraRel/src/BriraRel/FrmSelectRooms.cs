/*
 * Fills a Revit room-picker dialog and keeps it in step with the user's choices. The constructor
 * loads the link list, wires change handlers, then restores saved choices through a Config object;
 * each restored radio choice fires those handlers. Every refresh goes through GetDocument, which
 * picks the current model or the chosen link's document (via GetRLI) and records it in selectDoc.
 * UpdateListRooms filters rooms by scope, phase and level, then shows their distinct numbers and
 * rebuilds ListRoomsInfo. Phase and level lists must be refreshed before rooms, because the room
 * filter reads their combo box text. Choices are written back when the form closes.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

using BriraRel;

using Document = Autodesk.Revit.DB.Document;
using View = Autodesk.Revit.DB.View;

using GARDELIX;

#endregion

namespace BriraRel;

public partial class FrmSelectRooms : BimForm
{
    private Document _doc;
    /// <summary>
    /// Rebuilt on every room refresh from all rooms that passed the filters, not just the numbers
    /// ticked in chbx1; it is empty when the filter finds nothing.
    /// </summary>
    public List<RoomInfo> ListRoomsInfo;
    private UIDocument _uidoc;
    /// <summary>
    /// Holds whichever document GetDocument last returned, either the current model or a link
    /// document.
    /// </summary>
    public Document selectDoc;
    public FrmSelectRooms(Document doc, UIDocument uidoc)
    {
        InitializeComponent();
        _doc = doc;
        _uidoc = uidoc;
        // Runs before any handler is attached, so forcing rbtRoomInModel on here when there are no
        // links triggers no refresh.
        UpdateLinks();
        this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
        Location = HelpForms.Position();
        checkBox1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox1, chbx1);
        rbtRoomsOnView.CheckedChanged += (sender, e) => EnableControls();
        rbtAllRoomsInModel.CheckedChanged += (sender, e) => EnableControls();
        rbtAllRoomsInLevel.CheckedChanged += (sender, e) => EnableControls();
        rbtRoomInModel.CheckedChanged += (sender, e) => EnableControls();
        rbtRoomInLink.CheckedChanged += (sender, e) => EnableControls();
        // Subscribed before the UpdateListRooms handler on the same button, so levels are refilled
        // before rooms are filtered by level; handlers run in subscription order.
        rbtAllRoomsInLevel.CheckedChanged += (sender, e) => UpdateListLevels();
        rbtRoomsOnView.CheckedChanged += (sender, e) => UpdateListRooms();
        rbtAllRoomsInModel.CheckedChanged += (sender, e) => UpdateListRooms();
        rbtAllRoomsInLevel.CheckedChanged += (sender, e) => UpdateListRooms();
        // Switching documents changes the phase and level names, so phases and, in level mode,
        // levels are reloaded before rooms are filtered by them.
        rbtRoomInModel.CheckedChanged += (sender, e) => { UpdateListPhases(); if (rbtAllRoomsInLevel.Checked) UpdateListLevels(); UpdateListRooms(); };
        rbtRoomInLink.CheckedChanged += (sender, e) => { UpdateListPhases(); if (rbtAllRoomsInLevel.Checked) UpdateListLevels(); UpdateListRooms(); };
        TR.TranslateForm(this);
        Config config = new Config("");
        string rbt1 = config.Read("FrmSelectRoomsType", "rbtRoomsOnView");
        // A saved value that matches none of the three names leaves every scope button unchecked
        // and the room list empty.
        if (rbt1 == "rbtRoomsOnView")
        {
            rbtRoomsOnView.Checked = true;
        }

        if (rbt1 == "rbtAllRoomsInModel")
        {
            rbtAllRoomsInModel.Checked = true;
        }

        if (rbt1 == "rbtAllRoomsInLevel")
        {
            rbtAllRoomsInLevel.Checked = true;
        }

        string rbt2 = config.Read("FrmSelectRoomsTypeDocument", "rbtRoomInModel");
        if (rbt2 == "rbtRoomInModel")
        {
            rbtRoomInModel.Checked = true;
        }

        if (rbt2 == "rbtRoomInLink")
        {
            rbtRoomInLink.Checked = true;
        }

        // cbxListLevels is filled only by UpdateListLevels, which runs only when level mode gets
        // switched on. In any other scope it has no items and no level is selected.
        string level = config.Read("FrmSelectRoomsLevel", "");
        if (cbxListLevels.Items.Contains(level))
            cbxListLevels.Text = level;
        else
        {
            if (cbxListLevels.Items.Count > 0)
                cbxListLevels.Text = cbxListLevels.Items.Cast<string>().First();
        }

        string stad = config.Read("FrmSelectRoomsStadia", "");
        // Called directly because re-checking an already checked rbtRoomInModel raises no
        // CheckedChanged, so phases might otherwise never load.
        UpdateListPhases();
        if (cbxStadia.Items.Contains(stad))
            cbxStadia.Text = stad;
        else
        {
            if (cbxStadia.Items.Count > 0)
                cbxStadia.Text = cbxStadia.Items.Cast<string>().First();
        }

        // Final refresh, so the list reflects the restored phase and level rather than the values
        // in place when the radio handlers fired.
        UpdateListRooms();
    }

    private void FrmSettingFinishing_FormClosed(object sender, FormClosedEventArgs e)
    {
        Config config = new Config("");
        config.Write("X", Location.X.ToString());
        config.Write("Y", Location.Y.ToString());
        // Only the checked button writes its key. If none is checked, the earlier saved value
        // stays.
        if (rbtRoomsOnView.Checked)
        {
            config.Write("FrmSelectRoomsType", "rbtRoomsOnView");
        }

        if (rbtAllRoomsInModel.Checked)
        {
            config.Write("FrmSelectRoomsType", "rbtAllRoomsInModel");
        }

        if (rbtAllRoomsInLevel.Checked)
        {
            config.Write("FrmSelectRoomsType", "rbtAllRoomsInLevel");
        }

        config.Write("FrmSelectRoomsLevel", cbxListLevels.Text);
        if (rbtRoomInModel.Checked)
        {
            config.Write("FrmSelectRoomsTypeDocument", "rbtRoomInModel");
        }

        if (rbtRoomInLink.Checked)
        {
            config.Write("FrmSelectRoomsTypeDocument", "rbtRoomInLink");
        }

        config.Write("FrmSelectRoomsStadia", cbxStadia.Text);
        config.Write("FrmSelectRoomsLink", cbxLinks.Text);
    }

    private void UpdateListRooms()
    {
        // Cleared first, so a scope that yields nothing leaves the list empty.
        chbx1.Items.Clear();
        // GetDocument may fall back to the current model and check rbtRoomInModel, which fires the
        // document-change handlers again.
        Document docWork = GetDocument();
        List<Element> list = new List<Element>();
        RevitLinkInstance ArLink = GetRLI();
        if (rbtRoomsOnView.Checked)
        {
            // In view scope, rooms are collected only from the current model. When a link is
            // chosen, docWork differs from _doc and the list stays empty.
            if (_doc.ActiveView != null && docWork.Equals(_doc))
            {
                // View scope keeps any room with area above 0.0, while the model and level scopes
                // below need more than 0.1. In every scope the room's phase text must equal
                // cbxStadia.Text.
                list = new FilteredElementCollector(docWork, _doc.ActiveView.Id)
                    .OfCategory(BuiltInCategory.OST_Rooms)
                    .WhereElementIsNotElementType()
                    .ToElements()
                    .ToList()
                    .Where(x => x is Room && x.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() > 0.0 &&
                                x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString() ==
                                cbxStadia.Text)
                    .Select(x => (Element)x)
                    .ToList();

                // Shows room numbers, not element names. Rooms sharing a number appear once, and
                // rooms with no number are dropped.
                var nameRooms = list
                    .Select(x => ((Room)x).get_Parameter(BuiltInParameter.ROOM_NUMBER).AsString())
                    .Distinct()
                    .ToList()
                    .Where(x => x != null)
                    .ToList();
                // Default string order, not numeric: numbers "2" and "10" are listed as "10", "2".
                nameRooms.Sort();
                chbx1.Items.AddRange(nameRooms.ToArray());
            }
        }

        if (rbtAllRoomsInModel.Checked)
        {
            list = new FilteredElementCollector(docWork)
                .OfCategory(BuiltInCategory.OST_Rooms)
                .WhereElementIsNotElementType()
                .ToElements()
                .ToList()
                .Where(x => x is Room && x.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() > 0.1 &&
                            x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString() == cbxStadia.Text)
                .Select(x => (Element)x)
                .ToList();
            var nameRooms = list.Select(x => ((Room)x).get_Parameter(BuiltInParameter.ROOM_NUMBER).AsString())
                .Distinct()
                .ToList()
                .Where(x => x != null)
                .ToList();
            nameRooms.Sort();
            chbx1.Items.AddRange(nameRooms.ToArray());
        }

        if (rbtAllRoomsInLevel.Checked)
        {
            list = new FilteredElementCollector(docWork)
                .OfCategory(BuiltInCategory.OST_Rooms)
                .WhereElementIsNotElementType()
                .ToElements()
                .ToList()
                .Where(x => x is Room && x.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() > 0.1 &&
                            x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString() == cbxStadia.Text &&
                            docWork.GetElement(x.LevelId).Name == cbxListLevels.Text)
                .Select(x => (Element)x)
                .ToList();
            var nameRooms = list.Select(x => ((Room)x).get_Parameter(BuiltInParameter.ROOM_NUMBER).AsString())
                .Distinct()
                .ToList()
                .Where(x => x != null)
                .ToList();
            nameRooms.Sort();
            chbx1.Items.AddRange(nameRooms.ToArray());
        }

        // For link rooms the link instance is passed along with the link document; rooms of the
        // current model get null instead.
        if (rbtRoomInLink.Checked)
            ListRoomsInfo = list.Where(x => x is Room)
                .Select(x => new RoomInfo((Room)x, ArLink, docWork))
                .ToList();
        else
        {
            ListRoomsInfo = list.Where(x => x is Room)
                .Select(x => new RoomInfo((Room)x, null, docWork))
                .ToList();
        }
    }

    private void UpdateListLevels()
    {
        // The previous selection is kept so it survives the refill. For example, levels "L1" and
        // "L2" with "L2" selected stay on "L2"; if "L2" disappears, the first sorted name is
        // chosen.
        string level = cbxListLevels.Text;
        cbxListLevels.Items.Clear();

        Document docWork = GetDocument();
        var nameRooms = new FilteredElementCollector(docWork)
            .OfCategory(BuiltInCategory.OST_Levels)
            .WhereElementIsNotElementType()
            .ToElements()
            .ToList()
            .Select(x => x.Name)
            .ToList();
        nameRooms.Sort();
        cbxListLevels.Items.AddRange(nameRooms.ToArray());
        if (cbxListLevels.Items.Count > 0)
        {
            if (nameRooms.Contains(level))
                cbxListLevels.Text = level;
            else
                cbxListLevels.Text = nameRooms[0];
        }

        HelpForms.AutoSizeCombobox(cbxListLevels);
    }

    private Document GetDocument()
    {
        Document doc = _doc;
        // Falls back to the current model when the named link is no longer found, and checks
        // rbtRoomInModel so the buttons agree with the returned document.
        if (rbtRoomInLink.Checked)
        {
            RevitLinkInstance ArLink = GetRLI();
            if (ArLink != null)
            {
                Document docWork = ArLink.GetLinkDocument();
                selectDoc = docWork;
                return docWork;
            }
            else
            {
                rbtRoomInModel.Checked = true;
            }
        }

        selectDoc = _doc;
        return _doc;
    }

    private RevitLinkInstance GetRLI()
    {
        IList<Element> collector = new FilteredElementCollector(_doc)
            .OfClass(typeof(RevitLinkInstance))
            .WhereElementIsNotElementType()
            .ToElements();

        // Links that are not loaded have no document and are skipped. If several instances share
        // the chosen title, the first one collected is used.
        RevitLinkInstance ArLink = collector
            .Where(x => x is RevitLinkInstance &&
                        ((RevitLinkInstance)x).GetLinkDocument() != null &&
                        ((RevitLinkInstance)x).GetLinkDocument().Title == cbxLinks.Text)
            .Select(x => (RevitLinkInstance)x).FirstOrDefault();
        if (ArLink != null)
        {
            return ArLink;
        }
        else return null;
    }

    private void UpdateListPhases()
    {
        // Phase names come only from rooms that carry a phase value, so phases with no rooms are
        // not offered. The current text is restored when it is still present, otherwise the first
        // sorted phase is chosen.
        string stadium = cbxStadia.Text;
        cbxStadia.Items.Clear();
        Document docWork = GetDocument();
        var stadia = new FilteredElementCollector(docWork)
            .OfCategory(BuiltInCategory.OST_Rooms)
            .WhereElementIsNotElementType()
            .ToElements()
            .ToList()
            .Where(x => x is Room && x.get_Parameter(BuiltInParameter.ROOM_PHASE) != null &&
                        x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString() != null)
            .Select(x => x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsValueString()).Distinct()
            .ToList();

        stadia.Sort();

        cbxStadia.Items.AddRange(stadia.ToArray());
        if (cbxStadia.Items.Count > 0)
        {
            if (stadia.Contains(stadium))
                cbxStadia.Text = stadium;
            else
                cbxStadia.Text = stadia[0];
        }

        HelpForms.AutoSizeCombobox(cbxStadia);
    }

    private void UpdateLinks()
    {
        IList<Element> collector = new FilteredElementCollector(_doc)
            .OfClass(typeof(RevitLinkInstance))
            .WhereElementIsNotElementType()
            .ToElements();
        List<string> nameLinks = new List<string>();
        // A link is offered only if it is loaded and holds at least one room instance; its
        // document title is what GetRLI later matches.
        foreach (Element x in collector)
        {
            RevitLinkInstance rl = (RevitLinkInstance)x;
            if (rl.GetLinkDocument() != null)
            {
                Document linkDoc = rl.GetLinkDocument();
                List<Element> rooms = new FilteredElementCollector(linkDoc)
                    .OfCategory(BuiltInCategory.OST_Rooms)
                    .WhereElementIsNotElementType()
                    .ToElements().ToList();
                if (rooms.Count > 0)
                    nameLinks.Add(rl.GetLinkDocument().Title);
            }
        }

        nameLinks.Sort();

        cbxLinks.Items.AddRange(nameLinks.ToArray());

        Config _config = new Config("");
        string link = _config.Read("FrmSelectRoomsLink", "");
        // The saved link is restored if still offered, otherwise the first title, so a stale saved
        // name does not leave the box empty while links exist.
        if (cbxLinks.Items.Contains(link))
            cbxLinks.Text = link;
        else
        {
            if (cbxLinks.Items.Count > 0)
                cbxLinks.Text = cbxLinks.Items.Cast<string>().First();
        }

        HelpForms.AutoSizeCombobox(cbxLinks);
        // With no usable links, the document choice is fixed to the current model and all link
        // controls are hidden.
        if (nameLinks.Count == 0)
        {
            rbtRoomInModel.Checked = true;
            rbtRoomInLink.Enabled = false;
            cbxLinks.Enabled = false;
            rbtRoomInLink.Visible = false;
            cbxLinks.Visible = false;
            rbtRoomInModel.Visible = false;
            label3.Visible = false;
        }
    }

    private void EnableControls()
    {
        // The level box is usable only in level scope, and the link box only in link mode.
        if (!rbtAllRoomsInLevel.Checked)
            cbxListLevels.Enabled = false;
        else
            cbxListLevels.Enabled = true;
        if (!rbtRoomInLink.Checked)
            cbxLinks.Enabled = false;
        else
            cbxLinks.Enabled = true;
    }
}
