/*
 * Shows one task, found by model guid and number, and lets the user edit its comment, assignee and
 * completion date. UpdateAll loads the task and its history into the controls. btnSave_Click
 * reloads the task and compares each edited field with it. Each changed field gets its own
 * database update and its own history record signed with fio. It then calls UpdateAll again, so
 * the history box also lists the new records. The window position is saved to config on closing.
 */
using PrisaVio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmCardPometka : BimForm
    {
        // Имя редактирующего для истории, как его пишут пометки (FrmNotes, FrmNoteRevitByPoint)
        private string fio;
        public FrmCardPometka(string _guidModel, string _nomer)
        {
            _designerSize = new Size(372, 619);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            guidModel = _guidModel;
            nomer = _nomer;
            GARDELIX.Config cf = new GARDELIX.Config("");
            // The default is an empty string, so if this key was never written, history records
            // carry an empty editor name.
            fio = cf.Read("FrmNoteRevitByPointT_fio", "");
            cbxFIOWorker.Items.AddRange(PrisaVio.DB.GetAllUsers("guid='" + Sql(guidModel) + "'").ToArray());
            UpdateAll();
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string Sql(string value)
        {
            return value?.Replace("'", "''");
        }
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cf = new GARDELIX.Config("");
            cf.Write("X", Location.X.ToString());
            cf.Write("Y", Location.Y.ToString());
        }
        private void UpdateAll()
        {
            // First throws InvalidOperationException when no task matches guid and number.
            var task = PrisaVio.DB.GetTasks("guid='" + Sql(guidModel) + "' AND num='" + Sql(nomer) + "'").First();
            string status = task.status;
            // Statuses are compared with their translated text; any other status leaves the panel
            // colour unchanged.
            if (status == TR.GT("Создано"))
            {
                plStatus.BackColor = Color.FromArgb(233, 150, 122);
            }
            if (status == TR.GT("Выполнено"))
            {
                plStatus.BackColor = Color.FromArgb(144, 238, 144);
            }
            tbxNameUser.Text = task.fio;
            // dcreate and dend are nullable; a missing date is left blank or unchanged.
            tbxDate.Text = task.dcreate?.ToShortDateString();
            tbxComment.Text = task.comment;
            cbxFIOWorker.Text = task.fioto;
            // When dend is null the picker keeps whatever value it already had.
            if (task.dend != null) tbxDateCompleted.Value = task.dend.Value;
            var hist = PrisaVio.DB.GetHistorys("taskid=" + task.id.ToString());
            tbxStory.Clear();
            foreach (var h in hist)
            {
                tbxStory.AppendText(h.comment + "\r\n");
            }

        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The task is fetched fresh rather than reused from UpdateAll, so comparisons run
            // against the stored values.
            var task = PrisaVio.DB.GetTasks("guid='" + Sql(guidModel) + "' AND num='" + Sql(nomer) + "'").First();
            if (task.comment != tbxComment.Text)
            {
                task.comment = tbxComment.Text;
                PrisaVio.DB.UpdateTaskComment(task.id, tbxComment.Text);
                History hs = new History();
                hs.comment = DateTime.Now.Date.ToString("dd.MM.yyyy") + "/" + fio + TR.GT(" изменил комментарий на ") + tbxComment.Text;
                hs.dcreate = DateTime.Now.Date;
                hs.taskid = task.id;
                hs.user = fio;
                PrisaVio.DB.SaveHistory(hs);
            }
            if (task.fioto != cbxFIOWorker.Text)
            {
                // The old assignee is kept before the overwrite so the history text can show both
                // the old and the new name.
                string wasFIO = task.fioto;
                task.fioto = cbxFIOWorker.Text;
                PrisaVio.DB.UpdateTaskWhom(task.id, cbxFIOWorker.Text);
                History hs = new History();
                hs.comment = DateTime.Now.Date.ToString("dd.MM.yyyy") + "/" + fio + TR.GT(" изменил исполнителя с ") + wasFIO + TR.GT(" на ") + cbxFIOWorker.Text;
                hs.dcreate = DateTime.Now.Date;
                hs.taskid = task.id;
                hs.user = fio;
                PrisaVio.DB.SaveHistory(hs);
            }
            // A null dend never equals the picker's DateTime, so the first save of a task without
            // a date always writes one and logs an empty previous date.
            if (task.dend != tbxDateCompleted.Value)
            {
                string wasDate = task.dend?.ToShortDateString();
                task.dend = tbxDateCompleted.Value;
                PrisaVio.DB.UpdateTaskDate(task.id, tbxDateCompleted.Value);
                History hs = new History();
                hs.comment = DateTime.Now.Date.ToString("dd.MM.yyyy") + "/" + fio + TR.GT(" изменил дату выполнения с ") + wasDate + TR.GT(" на ") + tbxDateCompleted.Value.ToShortDateString();
                hs.dcreate = DateTime.Now.Date;
                hs.taskid = task.id;
                hs.user = fio;
                PrisaVio.DB.SaveHistory(hs);
            }
            // Reloading refreshes all fields and rebuilds the history list from the database.
            UpdateAll();
        }
    }
}
