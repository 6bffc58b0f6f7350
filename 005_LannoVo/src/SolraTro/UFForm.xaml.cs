/*
 * The dockable Revit pane lists family records page by page, using the filter fields as
 * conditions. It shows thumbnails downloaded to the temp folder and a floating description window
 * on hover. A double click goes through a registry-backed trial counter when the licence check
 * returns -1. It then downloads the .rfa file, plus its type table if there is one, and records a
 * statistic. The click handler only stores the file path. The Idling handler opens that file and
 * shows the add dialog, so the handoff is the pair pathFamily and parNames.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using LannoVo;
using Torrefen;
using Microsoft.Win32;
using GARDELIX;
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace SolraTro
{
    public partial class UFForm : Page, IDockablePaneProvider
    {
        /// <summary>
        /// These are kept for the pane's lifetime. _application must already be set by the
        /// constructor before Revit calls SetupDockablePane, because that method subscribes to its
        /// Idling event.
        /// </summary>
        private DockablePaneProviderData _data;
        private UIControlledApplication _application;

        public void SetupDockablePane(DockablePaneProviderData data)
        {
            _data = data;
            data.FrameworkElement = this; // this page is also a FrameworkElement
            DockablePaneState state = new DockablePaneState
            {
                DockPosition = DockPosition.Left
            };
            data.InitialState = state;
            // Idling is where the downloaded family is opened. Revit API calls such as
            // OpenDocumentFile are allowed there, but not directly from a WPF click handler.
            _application.Idling += Idling;
        }

        private string pathFamily;
        private string parNames;
        /// <summary>
        /// Rows per page. It is used both for the FdataTable limit and for working out the page
        /// count.
        /// </summary>
        int limit = 10;
        //создаем переменную чтобы не перезагружать данные с сервера
        private bool IsUpdate = false;
        FrmAddFamiliesDorriTia f1;
        UDescForm descform;
        private string spath_image = "public/BS_Families/Images/";
        private string spath_family = "public/BS_Families/Families/";
        private string spath_table = "public/BS_Families/Tables/";
        //папка для записи файлов семейств, которые скачали по кнопке. Все остальное будет записываться в 
        // устанвленную временную папку пользователя
        private string spath_local = "";

        /// <summary>
        /// The path is trimmed and given a trailing backslash, so that file names can be appended
        /// directly. For example, "D:\Fam" becomes "D:\Fam\". An empty or blank string leaves
        /// spath_local empty, and downloads then go to the configured or temp folder.
        /// </summary>
        public void SetLocalPath(string s)
        {
            string snew = s;
            snew = snew.Trim();
            if (snew.Length > 0 && snew.Last() != '\\')
                snew = snew + "\\";
            spath_local = snew;
        }
        public UFForm(UIControlledApplication application)
        {
            InitializeComponent();

            descform = new UDescForm();
            _application = application;

            Init();

        }
        public void Init()
        {
            //загружаем все категории и производителей
            FdataTable fdt = new FdataTable("");

            category.Items.Clear();
            manufacturer.Items.Clear();

            // The translated "Все" item is added first, so index 0 means no filter. GetWhere skips
            // a combo whose text equals it. Empty category or manufacturer values from the table
            // are not listed.
            this.category.Items.Add(TR.GT("Все"));
            foreach (string item in fdt.list_category)
                if (item.Length > 0)
                    category.Items.Add(item);

            this.manufacturer.Items.Add(TR.GT("Все"));
            foreach (string item in fdt.list_manufacturer)
                if (item.Length > 0)
                    this.manufacturer.Items.Add(item);

            this.category.SelectedIndex = 0;
            this.manufacturer.SelectedIndex = 0;

            //грузим все семейства с 1-й страницы
            DoData(1);
        }

        private void Bload_Click(object sender, RoutedEventArgs e)
        {
            //отбор по введенным данным
            DoData(1);
        }
        private void NPage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // IsUpdate is false while DoData rebuilds the NPage items. This ignores the
            // SelectionChanged events raised by that rebuild, which would otherwise call DoData
            // again.
            if (!IsUpdate) return;
            if (NPage.SelectedItem == null) return;

            DoData((int)NPage.SelectedItem);
        }
        private void DoData(int npage)
        {
            IsUpdate = false;
            string swhere = GetWhere();

            FdataTable fdt = new FdataTable(swhere);
            fdt.SetLimit(limit);
            fdt.SetPage(npage);

            // The page count is Count divided by limit, rounded up. For example, 23 rows with a
            // limit of 10 gives 2.3, which becomes 3 pages. Zero rows gives 0, and this is raised
            // to 1 so the pager still shows one page.
            double d1 = fdt.Count;
            d1 = d1 / limit;
            int nmax = (int)(Math.Ceiling(d1)); ;
            if (nmax == 0) nmax++;

            NPage.Items.Clear();
            for (int i = 1; i <= nmax; i++)
            {
                NPage.Items.Add(i);
            }
            labelCount.Content = TR.GT("из ") + Convert.ToString(nmax);
            // If the requested page is beyond the new page count, no page is selected.
            if (npage <= nmax)
                NPage.SelectedIndex = npage - 1;

            ListPic.Items.Clear();
            FDataImage fdic;
            foreach (Fdata fdata in fdt.list)
            {
                //котрока списка
                fdic = new FDataImage();
                fdic.Name = fdata.familyname;
                fdic.Category = fdata.familyname + "\r\n" + fdata.category;
                fdic.fdata = fdata;
                // Any failure while getting a thumbnail is swallowed. The row is still added, just
                // without an image.
                try
                {
                    if (fdata.image.Length > 0)
                    {
                        // The image is written only if the joined temp path still resolves inside
                        // the temp folder. This stops a name containing ".." or a rooted path from
                        // pointing the download elsewhere.
                        string imagePath = Path.GetTempPath() + fdata.image;
                        //файлы картинок с сервера у нас грузятся в папку temp
                        if (IsInsideFolder(Path.GetTempPath(), imagePath) && DB.DownloadFile(spath_image + fdata.image, imagePath, false))
                        {
                            fdic.Img = new System.Windows.Media.Imaging.BitmapImage(new Uri(imagePath));
                        }
                    }
                }
                catch { }
                ListPic.Items.Add(fdic);
            }
            IsUpdate = true;
        }
        /// <summary>
        /// Builds the condition text from the non-empty filters, joined with " and ". Name fields
        /// use a like '%…%' contains match, and category and manufacturer use equality. Each value
        /// passes through DB.ReplaceSQLChars first. With no filters set, it returns an empty
        /// string.
        /// </summary>
        private string GetWhere()
        {
            string s="";

            if (this.familyname.Text.Trim().Length > 0)
            {
                if (s.Length > 0) s = s + " and ";
                s = s + " familyname like '%" + DB.ReplaceSQLChars(familyname.Text) + "%' ";
            }

            if (this.name.Text.Trim().Length>0)
            {
                if (s.Length > 0) s = s + " and ";
                s = s + " name like '%" + DB.ReplaceSQLChars(name.Text) + "%' ";
            }
            if ((category.Text.Trim().Length > 0) && (category.Text != TR.GT("Все")))
            {
                if (s.Length > 0) s = s + " and ";
                s = s + " category='" + DB.ReplaceSQLChars(category.Text) + "' ";
            }

            if ((manufacturer.Text.Trim().Length > 0) && (manufacturer.Text != TR.GT("Все")))
            {
                if (s.Length > 0) s = s + " and ";
                s = s + " manufacturer='" + DB.ReplaceSQLChars(manufacturer.Text) + "' ";
            }


            return s;
        }


        private void listpic_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (ListPic.SelectedItem != null)
            {
                string licps = "LannoVo";
                // The trial counter below runs only when IsLicValid returns -1. Any other result
                // goes straight to the download.
                int lr = LicWorker.IsLicValid(licps);
                if (lr == -1)
                {
                    // The counter is stored as a string in the current user's registry. A stored
                    // value above 9 blocks the download. Otherwise the value is incremented and
                    // the remainder is shown. For example, a stored 3 is saved as 4, and the
                    // message says 10 − 3 − 1 = 6 are left. With no value yet, 1 is saved and 9
                    // are reported.
                    string s2 = GetLicR();
                    if (!string.IsNullOrEmpty(s2))
                    {
                        //мы сохранили предыдущее значение - проверим, не прошло ли ограничение
                        if (Convert.ToInt32(s2) > 9)
                        {
                            System.Windows.MessageBox.Show(TR.GT("Вы скачали на триальной лицензии более 10 семейств!"));
                            return;
                        }
                        else
                        {
                            //добавляем еще 1 скачанную семейство
                            SaveLicR(Convert.ToString(Convert.ToInt32(s2) + 1));
                            System.Windows.MessageBox.Show(TR.GT("Триальная версия лицензии! Осталось скачать бесплатно ") + Convert.ToString(10 - Convert.ToInt32(s2) - 1) + TR.GT(" семейств!"));

                        }

                    }
                    if (string.IsNullOrEmpty(s2))
                    {
                        SaveLicR(Convert.ToString(1));
                        s2 = GetLicR();
                        System.Windows.MessageBox.Show(TR.GT("Триальная версия лицензии! Осталось скачать бесплатно 9 семейств!"));
                    }
                }
                try
                {
                    FDataImage fdis = ListPic.SelectedItem as FDataImage;
                    string snewpath = "";
                    if (fdis.fdata.familyname.Length > 0)
                    {
                        // The target folder is the configured folder with a backslash appended, or
                        // the temp path if none is configured. A non-existing configured folder
                        // stops the download with a message.
                        Config cfg = new Config("");
                        snewpath = cfg.Read("FrmSettingsBSCommon", "");
                        if (string.IsNullOrEmpty(snewpath))
                        {
                            snewpath = Path.GetTempPath();
                        }
                        else
                        {
                            snewpath = snewpath + "\\";
                        }
                        if (!Directory.Exists(snewpath))
                        {
                            MessageBox.Show(TR.GT("Не существует директория ") + snewpath + TR.GT("\nВыберите в настройках другую папку!"));
                            return;
                        }

                        // A non-empty spath_local overrides that folder. It is used only if
                        // CreateDirectory succeeds; on failure the earlier choice is kept.
                        if (spath_local.Length > 0)
                        {
                            //указанная папка для семейств
                            try
                            {
                                Directory.CreateDirectory(spath_local);
                                snewpath = spath_local;
                            }
                            catch { }

                        }
                        // Both target files are built from familyname. If either one resolves
                        // outside the chosen folder, the download is refused.
                        if (!IsInsideFolder(snewpath, snewpath + fdis.fdata.familyname + ".rfa") ||
                            !IsInsideFolder(snewpath, snewpath + fdis.fdata.familyname + ".txt"))
                        {
                            MessageBox.Show(TR.GT("Ошибка при скачивании файла семейства"), TR.GT("Внимание!"));
                            return;
                        }
                        //скачиваем на компьютер семейство
                        //сначало проверим, если есть типоразмеры - берем его
                        if (fdis.fdata.istypetable == 1)
                        {
                            //если типоразмер есть - грузим
                            DB.DownloadFile(spath_table + fdis.fdata.familyname + ".txt", snewpath + fdis.fdata.familyname + ".txt", true);
                        }

                        // The statistic and the hand-off to Idling happen only when the .rfa
                        // download succeeds. The result of the type table download is not checked.
                        if (DB.DownloadFile(spath_family + fdis.fdata.familyname + ".rfa", snewpath + fdis.fdata.familyname + ".rfa", true))
                        {
                            //если все загрузилось - заносим в статистику скачивание 
                            Stat newstat = new Stat();
                            newstat.familyname = fdis.fdata.familyname;
                            newstat.manufacturer = fdis.fdata.manufacturer;
                            newstat.cnt = 1;
                            newstat.dat = DateTime.Now.Date;
                            DB.SaveStat(newstat, false);
                            // Setting pathFamily last is the signal for Idling to act. parNames
                            // must therefore be assigned before it.
                            this.parNames = fdis.fdata.parnames;
                            pathFamily = snewpath + fdis.fdata.familyname + ".rfa";
                        }

                        else
                            MessageBox.Show(TR.GT("Ошибка при скачивании файла семейства"), TR.GT("Внимание!"));

                    }
                }
                catch
                {
                    MessageBox.Show(TR.GT("Ошибка при скачивании файла семейства"), TR.GT("Внимание!"));
                }


            }
        }

        /// <summary>
        /// pathFamily is cleared before OpenDocumentFile is called. If opening throws, the same
        /// file is not retried on every later idle tick.
        /// </summary>
        private void Idling(object sender, IdlingEventArgs e)
        {
            UIApplication uiApp = sender as UIApplication;
            if (!string.IsNullOrEmpty(pathFamily))
            {
                string path1 = pathFamily;
                pathFamily = "";
                Autodesk.Revit.DB.Document family1 = uiApp.Application.OpenDocumentFile(path1);
                f1 = new FrmAddFamiliesDorriTia(uiApp.ActiveUIDocument.Document, family1, this.parNames);
                f1.ShowDialog();
            }
        }

        /// <summary>
        /// Compares full, normalised paths without regard to case. A trailing separator is added to
        /// the folder first, so that "C:\a" does not match "C:\ab\file".
        /// </summary>
        private static bool IsInsideFolder(string folder, string file)
        {
            string baseFull = Path.GetFullPath(folder);
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            string fileFull = Path.GetFullPath(file);
            return fileFull.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        //сохранение и чтение значения количества загруженных семейств
        private static string GetLicR()
        {
            // Returns an empty string when the key or the value is absent. The caller treats that
            // as "no downloads counted yet".
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Shared", false);
            if (rk == null) return "";
            object o1 = rk.GetValue("OfficeBalancedCount");
            if (o1 == null) return "";
            return o1.ToString();
        }
        /// <summary>
        /// Result codes: −1 for an empty input, −2 when the key cannot be opened or created, −3
        /// when writing fails, and 1 on success.
        /// </summary>
        private static int SaveLicR(string slic)
        {
            if (slic.Length == 0) { return -1; }

            RegistryKey rk;
            try
            {
                rk = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Shared", true);
                if (rk == null)
                {
                    return -2;
                }
            }
            catch
            {
                return -2;
            }
            try
            {
                rk.SetValue("OfficeBalancedCount", slic);
            }
            catch
            {
                return -3;
            }
            return 1;
        }

        private void ListPic_MouseUp(object sender, MouseButtonEventArgs e)
        {
            //если выбран
            if (ListPic.SelectedItem != null)
            {
                // A click and a hover both end in ShowData, so the description window follows
                // either the selection or the pointer.
                FDataImage fdic = ListPic.SelectedItem as FDataImage;
                ShowData(fdic);

            }
        }

        private void OnMouseEnterItem(object sender, MouseEventArgs e)
        {
            if (sender is ListViewItem item)
            {
                var fdataimg = item.Content as FDataImage;
                ShowData(fdataimg);
            }
        }

        /// <summary>
        /// Fills and positions the description window. Any exception is swallowed, so a record with
        /// missing data, such as a null dcreate or dedit, simply leaves the window as it was.
        /// </summary>
        private void ShowData(FDataImage fdataimg)
        {
            try
            {
                string stext = "";
                descform.Title = fdataimg.fdata.familyname;
                descform.image.Source = fdataimg.Img;
                stext = stext + TR.GT("Имя: ") + fdataimg.fdata.familyname + "\r\n";
                stext = stext + TR.GT("Краткое имя: ") + fdataimg.fdata.name + "\r\n";
                stext = stext + TR.GT("Категория: ") + fdataimg.fdata.category + "\r\n";
                stext = stext + TR.GT("Производитель: ") + fdataimg.fdata.manufacturer + "\r\n";
                stext = stext + TR.GT("Код: ") + fdataimg.fdata.code + "\r\n";
                stext = stext + TR.GT("Версия: ") + fdataimg.fdata.version.ToString() + "\r\n";
                stext = stext + TR.GT("Версия ревита: ") + fdataimg.fdata.revitversion + "\r\n";
                stext = stext + TR.GT("Типоразмеры: ") + (fdataimg.fdata.istypetable == 1 ? TR.GT("Есть") : TR.GT("Нет")) + "\r\n";
                stext = stext + TR.GT("Вложенные семейства: ") + (fdataimg.fdata.familyinner.Length > 0 ? TR.GT("Есть") : TR.GT("Нет")) + "\r\n";
                stext = stext + TR.GT("Дата создания: ") + fdataimg.fdata.dcreate.Value.Date.ToString("dd.MM.yyyy") + "\r\n";
                stext = stext + TR.GT("Дата изменения: ") + fdataimg.fdata.dedit.Value.Date.ToString("dd.MM.yyyy");
                descform.text.Text = stext;
                // The window's top-left corner is placed at the list's top-right corner, converted
                // to screen coordinates. This puts it beside the pane.
                var point = ListPic.PointToScreen(new Point(ListPic.ActualWidth, 0));
                descform.Left = point.X;
                descform.Top = point.Y;
                // The window is hidden and then shown again, so that it shows once more after it
                // was hidden by MouseLeave.
                descform.Hide();
                descform.Show();
            }
            catch { }
        }

        private void ListPic_MouseLeave(object sender, MouseEventArgs e)
        {
            descform.Hide();
        }
    }
    //класс для описания всех фотографий в списке 
    public class FDataImage
    {
        public Fdata fdata;
        /// <summary>
        /// Category holds the family name and the category on two lines, not the category alone.
        /// </summary>
        public string Name { get; set; }
        public string Category { get; set; }
        public BitmapImage Img { get; set; }
    }

}
