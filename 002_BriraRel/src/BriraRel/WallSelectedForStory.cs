/*
 * Keeps a per-wall mapping of replacement values in one config entry and merges edits from three
 * grids into it. GetWallSelectedForStory parses the stored text into a list of records.
 * SaveStoryWallSelected loads that list, updates or appends records from the grids by wall name,
 * then writes the whole list back under the same key. Records are separated by "###" and fields by
 * "%%%", in the order nameWall, newWall, newWall1, newWall2, newWallUnceiling. Stored records that
 * no grid row names are kept unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARDELIX;

namespace BriraRel;

[Serializable]
public class WallSelectedForStory
{
    public WallSelectedForStory()
    {
    }
    public WallSelectedForStory(string nameWall, string newWall, string newWall1, string newWall2, string newWallUnceiling)
    {
        this.nameWall = nameWall;
        this.newWall = newWall;
        this.newWall1 = newWall1;
        this.newWall2 = newWall2;
        this.newWallUnceiling = newWallUnceiling;
    }
    public string nameWall { get; set; }
    public string newWall { get; set; }
    public string newWall1 { get; set; }
    public string newWall2 { get; set; }
    public string newWallUnceiling { get; set; }
    /// <summary>
    /// Builds the list from the stored text; an empty entry yields an empty list, because splitting
    /// it gives one empty piece, which is skipped.
    /// </summary>
    public List<WallSelectedForStory> GetWallSelectedForStory()
    {
        var listStory = new List<WallSelectedForStory>();

        var config = new Config("");
        var concat = config.Read(@"FrmStoryAboutAllFinishingMapping", "");

        var pairs = concat.Split(new string[] { "###" }, StringSplitOptions.None);

        foreach (var pair in pairs)
        {
            if (string.IsNullOrEmpty(pair))
                continue;

            var parts = pair.Split(new string[] { "%%%" }, StringSplitOptions.None);
            if (parts.Length < 1)
                continue;

            var nameWall = parts[0];
            var newWall = "";
            var newWall1 = "";
            var newWall2 = "";
            var newWallUnceiling = "";

            // Fields missing from a short record stay empty, so "A%%%x%%%y" gives nameWall A,
            // newWall x, newWall1 y and empty newWall2 and newWallUnceiling.
            if (parts.Length > 1) newWall = parts[1];
            if (parts.Length > 2) newWall1 = parts[2];
            if (parts.Length > 3) newWall2 = parts[3];
            if (parts.Length > 4) newWallUnceiling = parts[4];

            var wall = new WallSelectedForStory(nameWall, newWall, newWall1, newWall2, newWallUnceiling);
            listStory.Add(wall);
        }

        return listStory;
    }
    /// <summary>
    /// Rows are paired by index: row i of dgv2 and dgvUnceiling belongs to row i of dgv1, so both
    /// grids need at least as many rows as dgv1.
    /// </summary>
    public void SaveStoryWallSelected(DataGridView dgv1, DataGridView dgv2, DataGridView dgvUnceiling)
    {
        var listStory = GetWallSelectedForStory();

        int countRowsDgv1 = dgv1.Rows.Count;
        for (int i = 0; i < countRowsDgv1; i++)
        {
            string nameWall = HelpWorkDGV.GetValueFromDGV(dgv1.Rows[i].Cells[0].Value);
            string newWall = HelpWorkDGV.GetValueFromDGV(dgv1.Rows[i].Cells[1].Value);

            string newWall1 = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells[1].Value);
            string newWall2 = HelpWorkDGV.GetValueFromDGV(dgv2.Rows[i].Cells[2].Value);

            string newWallUnceiling = HelpWorkDGV.GetValueFromDGV(dgvUnceiling.Rows[i].Cells[1].Value);

            // Rows without a wall name are skipped. For a name already stored, the first matching
            // record has its four values overwritten; otherwise a new record is appended.
            if (!string.IsNullOrEmpty(nameWall))
            {
                var existing = listStory.Where(x => x.nameWall == nameWall).FirstOrDefault();
                if (existing != null)
                {
                    existing.newWall = newWall;
                    existing.newWall1 = newWall1;
                    existing.newWall2 = newWall2;
                    existing.newWallUnceiling = newWallUnceiling;
                }
                else
                {
                    var wall = new WallSelectedForStory(nameWall, newWall, newWall1, newWall2, newWallUnceiling);
                    listStory.Add(wall);
                }
            }
        }

        // Rebuilds the text in the format GetWallSelectedForStory parses, writing all five fields
        // of every record so empty values keep their positions.
        var concat = "";
        foreach (var item in listStory)
        {
            var oneStore = item.nameWall + "%%%" + item.newWall + "%%%" + item.newWall1 + "%%%" + item.newWall2 + "%%%" + item.newWallUnceiling;
            if (string.IsNullOrEmpty(concat))
                concat = oneStore;
            else
                concat += "###" + oneStore;
        }

        var config = new Config("");
        config.Write(@"FrmStoryAboutAllFinishingMapping", concat);
    }
}
