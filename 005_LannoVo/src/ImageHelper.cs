/*
 * Stores and fetches clash comment images in one of two places. In SQL Server they are rows
 * holding the image bytes, the object name, both element ids and a generated name; otherwise they
 * are PNG files in a BSImagesWork subfolder of the shared path. GetListImages saves a batch for
 * one clash pair and returns the names that were actually stored. GetAllImages takes such names
 * and returns loaded Image objects. Both storage modes name images "id1-id2_N" using the lowest
 * free N.
 */
using Microsoft.Data.SqlClient;
using System;
using GARDELIX;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace LannoVo
{
    public class ImageHelper
    {
        /// <summary>
        /// Subfolder name under the shared path, used by both saving and loading in folder mode.
        /// </summary>
        public static string nameFolderImages = "BSImagesWork";

        /// <summary>
        /// Returns only the names of images that were stored. An image whose insert or save throws
        /// is skipped without a message, so the result can be shorter than ListImages. In server
        /// mode, a failed connection (intOpenConnect == 1) shows a message and returns an empty
        /// list.
        /// </summary>
        public static List<string> GetListImages(List<Image> ListImages, string path, string id1, string id2, bool server, FrmClash f1)
        {
            List<string> names = new List<string>();

            if (server)
            {
                int intOpenConnect = 0;

                string nameDB = f1.connectionString + " Initial Catalog=" + DataBase.nameDBClash + ";";

                SqlConnection conn = DataBase.OpenConnectDB(nameDB, ref intOpenConnect);
                if (intOpenConnect == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return names;
                }

                for (int i = 0; i < ListImages.Count; i++)
                {
                    // A free name is looked up separately for each image. For ids 12 and 34 on an
                    // empty table, a batch of two gets 12-34_1 and then 12-34_2, because the first
                    // row is inserted before the second lookup.
                    string name = ImageHelper.GetUniqueFileName(nameDB, id1, id2, conn);
                    byte[] imageBytes = SaveImageToTemp(ListImages[i]);

                    try
                    {
                        using (SqlCommand cmd = new SqlCommand($"INSERT INTO [{DataBase.nameTableImages}] (nameObject, id1, id2, name, image) VALUES (@nameObject, @id1, @id2, @name, @image)", conn))
                        {
                            cmd.Parameters.AddWithValue("@nameObject", f1.cbxObjects.Text);
                            cmd.Parameters.AddWithValue("@id1", id1);
                            cmd.Parameters.AddWithValue("@id2", id2);
                            cmd.Parameters.AddWithValue("@name", name);
                            // If the temp save failed, the bytes are null and DBNull is stored in
                            // their place.
                            cmd.Parameters.AddWithValue("@image", (object)imageBytes ?? DBNull.Value);

                            int numberOfRows = cmd.ExecuteNonQuery();
                            if (numberOfRows != 1) System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));
                        }

                        names.Add(name);
                    }
                    catch (Exception)
                    {
                    }
                }

                DataBase.CloseConnectDB(conn);
            }
            else
            {
                // In folder mode the subfolder is created on first use. Stored names here include
                // the .png extension, while server-mode names have no extension.
                string pathToImageFiles = path + "\\" + nameFolderImages;
                if (!Directory.Exists(pathToImageFiles)) Directory.CreateDirectory(pathToImageFiles);

                for (int i = 0; i < ListImages.Count; i++)
                {
                    string baseFileName = id1 + "-" + id2;
                    string filePath = GetUniqueFilePath(pathToImageFiles, baseFileName, "png");

                    try
                    {
                        string fileName = Path.GetFileName(filePath);

                        ListImages[i].Save(filePath, ImageFormat.Png);
                        names.Add(fileName);
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return names;
        }


        /// <summary>
        /// Encodes an image as PNG bytes by saving it to a GUID-named temp file and reading that
        /// file back. Returns null if the save throws.
        /// </summary>
        public static byte[] SaveImageToTemp(Image image)
        {
            string tempPath = Path.GetTempPath();
            string path = Path.Combine(tempPath, $"temp_image_{Guid.NewGuid()}.png");

            try
            {
                image.Save(path, ImageFormat.Png);
            }
            catch (Exception)
            {
                return null;
            }

            byte[] encryptedBytes = File.ReadAllBytes(path);
            return encryptedBytes;
        }

        /// <summary>
        /// Counts up from 1 until the path is free. With 12-34_1.png and 12-34_2.png present it
        /// returns 12-34_3.png. Gaps are reused: if only _2 exists, _1 is returned.
        /// </summary>
        private static string GetUniqueFilePath(string folderPath, string baseFileName, string extension)
        {
            int counter = 1;
            string uniqueFilePath;

            do
            {
                uniqueFilePath = Path.Combine(folderPath, $"{baseFileName}_{counter}.{extension}");
                counter++;
            }
            while (File.Exists(uniqueFilePath));

            return uniqueFilePath;
        }

        /// <summary>
        /// Server counterpart of GetUniqueFilePath. For N = 1, 2 and so on, it counts rows named
        /// id1-id2_N in the DorriTiaCommentImages table and returns the first name with a count of
        /// zero. The queries run on the open conn passed in.
        /// </summary>
        public static string GetUniqueFileName(string connectionString, string id1, string id2, SqlConnection conn)
        {
            string baseFileName = id1 + "-" + id2;
            int counter = 1;
            string uniqueFileName;
            string checkQuery = "SELECT COUNT(*) FROM DorriTiaCommentImages WHERE name = @FileName";

            while (true)
            {
                uniqueFileName = $"{baseFileName}_{counter}";

                using (SqlCommand checkCmd = new SqlCommand(checkQuery, conn))
                {
                    checkCmd.Parameters.AddWithValue("@FileName", uniqueFileName);
                    int fileExists = (int)checkCmd.ExecuteScalar();

                    if (fileExists == 0)
                    {
                        break;
                    }
                }

                counter++;
            }

            return uniqueFileName;
        }

        public static List<Image> GetAllImages(bool server, FrmClash f1, List<string> ListNamesImages)
        {
            List<Image> images = new List<Image>();

            if (server)
            {
                int intOpenConnect = 0;

                string nameDB = f1.connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";

                SqlConnection conn = DataBase.OpenConnectDB(nameDB, ref intOpenConnect);
                if (intOpenConnect == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return images;
                }

                string names = "";
                List<string> nameValues = new List<string>();
                foreach (var item in ListNamesImages)
                {
                    if (string.IsNullOrEmpty(item)) continue;
                    string n = "@name" + nameValues.Count;
                    nameValues.Add(item);
                    if (string.IsNullOrEmpty(names)) names = n;
                    else names = names + "," + n;

                }

                if (nameValues.Count == 0)
                {
                    DataBase.CloseConnectDB(conn);
                    return images;
                }

                names = "(" + names + ")";

                SqlDataAdapter dataAdapter = null;

                dataAdapter = new SqlDataAdapter("SELECT image FROM " + DataBase.nameTableImages + " WHERE nameObject = @nameObject" + " AND name IN " + names, conn);
                dataAdapter.SelectCommand.Parameters.AddWithValue("@nameObject", f1.cbxObjects.Text);
                for (int p = 0; p < nameValues.Count; p++)
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@name" + p, nameValues[p]);

                DataSet ds = new DataSet();
                dataAdapter.Fill(ds);

                List<byte[]> ListBytes = new List<byte[]>();
                try
                {
                    // If there is no result table, or the column cannot be read as byte[], the
                    // exception is swallowed and the list stays empty.
                    ListBytes = ds.Tables[0].AsEnumerable().Select(n => n.Field<byte[]>(0)).ToList();
                }
                catch { }


                DataBase.CloseConnectDB(conn);

                if (ListBytes.Count != 0)
                {
                    // Each byte array is written to disk by DataBase.SaveImageToFile under the
                    // name at the same index in ListNamesImages. Only files that exist afterwards
                    // are loaded.
                    for (int j = 0; j < ListBytes.Count; j++)
                    {
                        byte[] b = ListBytes[j];
                        string name = ListNamesImages[j];

                        string path = DataBase.SaveImageToFile(b, name);
                        if (File.Exists(path))
                        {
                            Image img = Image.FromFile(path);
                            images.Add(img);
                        }
                    }
                }
            }
            else
            {
                // In folder mode, names with no matching file are skipped. Each file that is found
                // is loaded from its temp copy rather than from the shared folder.
                string pathToImageFiles = f1.pathSimplePath.Text + "\\" + nameFolderImages;
                if (Directory.Exists(pathToImageFiles))
                {
                    foreach (var item in ListNamesImages)
                    {
                        string fileToImageFiles = pathToImageFiles + "\\" + item;
                        if (File.Exists(fileToImageFiles))
                        {
                            string path = CopyImageToTemp(fileToImageFiles);

                            Image img = Image.FromFile(path);
                            images.Add(img);
                        }
                    }
                }
            }

            return images;
        }

        /// <summary>
        /// Copies the file to the temp folder under the same name, replacing any earlier copy.
        /// Errors are swallowed, and the destination path is returned whether or not the copy
        /// succeeded.
        /// </summary>
        public static string CopyImageToTemp(string sourceImagePath)
        {
            string tempPath = Path.GetTempPath();
            string fileName = Path.GetFileName(sourceImagePath);
            string destImagePath = Path.Combine(tempPath, fileName);

            try
            {
                if (File.Exists(destImagePath))
                    File.Delete(destImagePath);

                File.Copy(sourceImagePath, destImagePath, true);
            }
            catch (Exception)
            {

            }

            return destImagePath;
        }
    }
}
