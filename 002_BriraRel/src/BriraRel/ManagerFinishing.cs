/*
 * Opens the finishing manager as a modeless window for the active Revit document and routes its
 * grid and button actions into Revit through an external event. The ManagerFinishing command
 * checks the licence result, saves a usage record, then builds ManagerFinishingManager. Its
 * constructor creates the request handler and ExternalEvent, then either focuses a form already
 * open for this document or creates, places and shows a new one. Each UI handler stores form data
 * in the handler, sets a request id and raises the event, so Revit runs the handler later with
 * that data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace BriraRel
{
    class ManagerFinishingManager
    {
        /// <summary>
        /// Only set when a new form is created; the button and grid handlers pass it to the
        /// handler.
        /// </summary>
        ManagerFinishingFrm f1;

        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        IntPtr hwnd;

        /// <summary>
        /// Переменная ExternalEvent
        /// </summary>
        public ExternalEvent exEvent { get; set; }

        /// <summary>
        /// Переменная обработчика запроса к Revit
        /// </summary>
        public RequestHandlerManagerFinishing handler { get; set; }

        /// <summary>
        /// Переменная результата работы формы
        /// </summary>
        public DialogResult DR { get; set; }

        /// <summary>
        /// Список существующих линий в моделировании
        /// </summary>
        public List<Element> ExistedModelLines { get; set; }

        /// <summary>
        /// Заголовок окна
        /// </summary>
        public string FORM_TITLE = "Менеджер отделки";
        /// <summary>
        /// Zero height means no matching window has been measured yet; after the loop it holds the
        /// window the new form is offset from.
        /// </summary>
        Rectangle rectLast = new Rectangle(0, 0, 0, 0);

        /// <summary>
        /// Конструктор основного окна
        /// </summary>
        /// <param name="UIapp">Ссылка на UIApplication</param>
        public ManagerFinishingManager(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            FORM_TITLE = TR.GT(FORM_TITLE);

            #region Обработчик
            // Created before any window check, so the handler and event exist even when the
            // constructor returns early or only focuses an existing window.
            handler = new RequestHandlerManagerFinishing();
            // Создаем обработчик для внешнего события
            exEvent = ExternalEvent.Create(handler);
            #endregion

            #region Позиция диалогового окна
            IEnumerable<IntPtr> windows = Util.FindWindowsWithText(FORM_TITLE + ": "); // массив всех дескрипторов окон, в заголовке которых есть указанный текст
            if (windows.Count() != 0) // если такие окна есть
            {
                foreach (var item in windows)
                {
                    Rectangle rectTemp = new Rectangle();
                    // If any window rectangle cannot be read, the constructor stops here: no form
                    // is shown and no UI handlers are attached.
                    if (!Util.GetWindowRect(new HandleRef(this, item), out rectTemp)) // если не удалось получить позицию окна
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                        return;
                    }
                    if (rectLast.Height == 0)
                        rectLast = rectTemp;
                    else
                    {
                        // A window replaces the kept one if it lies further left or has a smaller
                        // bottom; e.g. kept Left 100, Bottom 500 and next Left 50, Bottom 600
                        // keeps the second.
                        if (rectTemp.Left < rectLast.Left)
                            rectLast = rectTemp;
                        if (rectTemp.Bottom < rectLast.Bottom)
                            rectLast = rectTemp;
                    }
                }
            }
            #endregion

            // поиск дескриптора диалогового окна с именем, содержащим имя документа Revit
            hwnd = Util.FindWindow(null, FORM_TITLE + ": " + doc.Title);
            // The exact title includes the document title, so a second run for the same document
            // focuses the open form instead of creating another.
            if (hwnd == IntPtr.Zero) // если окно не найдено
            {
                f1 = new ManagerFinishingFrm(doc, handler, exEvent); // создаем экземпляр окна
                f1.Text = FORM_TITLE + ": " + doc.Title; // делаем заголовок окна уникальным
                                                                            // позиция окна:
                if (rectLast.Height != 0)
                {
                    // Places the new form 20 pixels left of and 20 pixels below the chosen
                    // window's top-left corner.
                    f1.Location = new Point(rectLast.Location.X - 20, rectLast.Location.Y + 20); // позиция окна
                }

                #region Обработка событий
                f1.dgvFinishingTypes.CellValueChanged +=
                    new System.Windows.Forms.DataGridViewCellEventHandler(dgvWall_CellValueChanged);
                f1.btnSelect.Click +=
                    new System.EventHandler(btnSelect_Clic);
                f1.btnDelete.Click +=
                    new System.EventHandler(btnDelete_Clic);
                #endregion

                // показываем окно
                f1.Show();
            }
            else // если окно найдено
            {
                Util.SetFocusToWindow(hwnd); // устанавливает фокус на заданное окно
            }
        }

        private void dgvWall_CellValueChanged(object sender,
            DataGridViewCellEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            // One entry per selected cell, so a row with several selected cells appears several
            // times; the rows come from the selection, not from e.RowIndex.
            List<int> rowIndexes = dgv.SelectedCells.Cast<DataGridViewCell>().ToList().
                Select(x => x.RowIndex).ToList();

            var row = e.RowIndex;
            if (row < 0)
                return;

            #region Настройка запроса
            // Data and request id must be set before Raise, because Raise only queues the event
            // and the handler reads them when Revit later calls its Execute.
            this.handler.InputData(this.f1, rowIndexes);

            // Задаем свойство обработчика запросов
            handler.Request.Make(RequestIdManagerFinishing.CheckViewFinishingType);
            #endregion

            exEvent.Raise(); // запускает событие Revit в соответствии с параметрами заданными обработчиком, при этом обработчик вызовет обработчик запросов и метод Execute у него
        }

        private void btnSelect_Clic(object sender, EventArgs e)
        {
            #region Настройка запроса
            // Same order as the grid handler, but no row list is passed.
            this.handler.InputData(this.f1);

            handler.Request.Make(RequestIdManagerFinishing.Select);
            #endregion

            exEvent.Raise();
        }

        private void btnDelete_Clic(object sender, EventArgs e)
        {
            #region Настройка запроса
            this.handler.InputData(this.f1);

            handler.Request.Make(RequestIdManagerFinishing.Delete);
            #endregion

            exEvent.Raise();
        }
    }

    /// <summary>
    /// Manual mode means Revit opens no transaction for this command; any model change must open
    /// its own.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class ManagerFinishing : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;

        ManagerFinishingFrm f1;
        public Result Execute(ExternalCommandData commandData,
            ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            #region Проверка лицензии
            string productName = "BriraRel";
            int c = Torrefen.LicWorker.IsLicValid(productName);
            // Only results 1, -1, 2 and 3 let the command continue; any other shows the activation
            // dialog and fails the command.
            if (Math.Abs(c) != 1 && c != 2 && c != 3)
            {
                Torrefen.FActivateN FAN = new Torrefen.FActivateN(productName);
                FAN.ShowDialog();
                FAN.Dispose();
                return Result.Failed;
            }
            #endregion

            #region Статистика 2
            ElriBex.StatPlugin statplugin = new ElriBex.StatPlugin();
            // Stores today's date with no time part, one record per run.
            statplugin.dat = DateTime.Now.Date;
            statplugin.cnt = 1;
            statplugin.pluginname = "2.Архитектура: Отделка.Менеджер отделки";
            ElriBex.DBStat.SaveStatPlugin(statplugin);
            #endregion

            // The instance is not kept; its form stays open after Execute returns, and later
            // requests go through the external event.
            ManagerFinishingManager mef = new ManagerFinishingManager(uiapp);

            return Result.Succeeded;
        }
    }
}
