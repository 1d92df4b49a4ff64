/*
 * Keeps a local SQLite cache of two kinds of records and drains it later: scene templates stored
 * as JSON in IdentityCache, and bitmaps stored as Base64 JPEG text in PrinterCache. Callers reach
 * the single instance through GetInstance, and each database method opens and closes its own
 * connection from the Connection string, so the instance keeps no open connection between calls.
 * Identity rows are written by SaveIdentityData and removed by UploadIdentityData only after the
 * remote endpoint answers with ResultCode 0. Printer rows are written by WritePrintData and
 * removed by ReadPrinterCache as soon as their images are read back.
 */
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Vellevia.LibCore.Utils
{
    public class LocalDataUtil
    {
        private LocalDataUtil()
        {

        }
        /// <summary>
        /// Double-checked locking: the outer null test skips the lock once the instance exists, and
        /// the inner test stops two threads that both saw null from each creating an instance.
        /// </summary>
        public static LocalDataUtil GetInstance()
        {
            if (_localDataUtil == null)
            {
                lock (obj)
                {
                    if (_localDataUtil == null)
                    {
                        _localDataUtil = new LocalDataUtil();
                    }
                }
            }
            return _localDataUtil;
        }

        /// <summary>
        /// The data source is a relative path, so the database file is resolved against the process
        /// working directory; changing this field redirects every later call.
        /// </summary>
        public string Connection = "Data Source=localdb.s3db;Pooling=true";

        private static LocalDataUtil _localDataUtil = null;
        private static object obj = new object();

        #region 场景版

        /// <summary>
        /// 写入场景数据
        /// </summary>
        /// <param name="sceneTemplates"></param>
        /// <returns></returns>
        public bool SaveIdentityData(List<SceneTemplate> sceneTemplates, string deviceSn = "")
        {
            try
            {
                // The Id column gets a fresh GUID rather than anything from the template, so
                // saving the same template twice stores two rows.
                string insertSql = $@"Insert Into [IdentityCache](Content, DeviceSN, CreateTime, Id)
                                                         Values(@Content, @DeviceSN, @CreateTime,@Id)";
                using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                {
                    conn.Open();

                    // No transaction wraps the loop: if the third of five inserts throws, the
                    // first two rows stay stored and the method returns false.
                    foreach (var item in sceneTemplates)
                    {
                        SQLiteCommand cmd = conn.CreateCommand();
                        SQLiteParameter[] parameters =
                        {
                            new SQLiteParameter("@Id",System.Data.DbType.String),
                            new SQLiteParameter("@Content",System.Data.DbType.String),
                            new SQLiteParameter("@DeviceSN",System.Data.DbType.String),
                            new SQLiteParameter("@CreateTime",System.Data.DbType.String)
                        };
                        parameters[0].Value = Guid.NewGuid().ToString();
                        parameters[1].Value = JsonConvert.SerializeObject(item);
                        parameters[2].Value = deviceSn;
                        // CreateTime is local time as text in a fixed yyyy-MM-dd HH:mm:ss pattern,
                        // which sorts correctly as a string.
                        parameters[3].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        cmd.CommandText = insertSql;
                        cmd.Parameters.AddRange(parameters);
                        cmd.ExecuteNonQuery();
                    }
                    conn.Close();

                }
                // An empty list just opens and closes the connection and returns true.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 上传身份数据
        /// </summary>
        public void UploadIdentityData()
        {
            try
            {
                // Contents and Ids go into separate lists, so a row with null Content still
                // contributes its Id and is deleted with the others once an upload succeeds.
                List<SceneTemplate> scnes = new List<SceneTemplate>();
                List<string> sceneids = new List<string>();
                using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                {
                        
                    // Every cached row is read at once; rows inserted after this read are not in
                    // sceneids and survive the delete below.
                    string sql = "select  * from IdentityCache";
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        if (DBNull.Value != reader["Content"])
                        {
                            scnes.Add(JsonConvert.DeserializeObject< SceneTemplate>(reader["Content"].ToString()));
                        }
                        if (DBNull.Value != reader["Id"])
                        {
                            sceneids.Add(reader["Id"].ToString());
                        }
                    }
                    conn.Close();
                }
                if (scnes.Count > 0&&sceneids.Count>0)
                {
                    // Each template is projected through GetScenegonyema, and the whole list is
                    // posted as one JSON array, so a single reply decides the fate of all rows
                    // read.
                    var submitdata = scnes.Select(g => g.GetScenegonyema()).ToList();
                    string reslutstr = WebApiUtils.HttpPost("https://daq.labelcloud.example:8989/common/ApiIdentityRegistration", JsonConvert.SerializeObject(submitdata));
                    Result result = JsonConvert.DeserializeObject<Result>(reslutstr);
                    // Rows are deleted only when the reply parses and has ResultCode 0; a null
                    // reply, any other code, or an exception from the post leaves the cache for
                    // the next call.
                    if (result!=null&&result.ResultCode==0)
                    {
                        using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                        {
                            string delsql = "delete from IdentityCache where Id = @Id";
                            conn.Open();
                            // One delete per Id read earlier; if a delete throws, the outer catch
                            // ends the loop and the remaining rows are sent again on the next
                            // upload.
                            foreach (string id in sceneids)
                            {
                                SQLiteCommand cmd = conn.CreateCommand();
                                cmd.CommandText = delsql;
                                cmd.Parameters.AddWithValue("@Id", id);
                                cmd.ExecuteNonQuery();
                            }
                            conn.Close();
                        }
                    }
                }
            }
            catch (Exception)
            {
                
            }
        }

        #endregion

        #region 打印机版
        /// <summary>
        /// 写入打印数据
        /// </summary>
        /// <param name="bitmaps"></param>
        /// <returns></returns>
        public bool WritePrintData(List<Bitmap> bitmaps, string deviceSn = "",string devicepath="")
        {
            try
            {
                // Same pattern as the identity cache plus the DevicePath column; each bitmap
                // becomes its own row with a fresh GUID.
                string insertSql = @"Insert Into[PrinterCache](DevicePath,Content, DeviceSN, CreateTime, Id) Values(@DevicePath,@Content, @DeviceSN, @CreateTime,@Id)";
                using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                {
                    conn.Open();

                    foreach (var item in bitmaps)
                    {
                        // ToBase64 returns an empty string when encoding fails, and such a bitmap
                        // is skipped without failing the batch or changing the return value.
                        string base64string = this.ToBase64(item);
                        if (!string.IsNullOrEmpty(base64string))
                        {
                            SQLiteCommand cmd = conn.CreateCommand();
                            SQLiteParameter[] parameters =
                            {
                            new SQLiteParameter("@Id",System.Data.DbType.String),
                            new SQLiteParameter("@Content",System.Data.DbType.String),
                            new SQLiteParameter("@DeviceSN",System.Data.DbType.String),
                            new SQLiteParameter("@CreateTime",System.Data.DbType.String),
                            new SQLiteParameter("@DevicePath",System.Data.DbType.String)
                        };
                            parameters[0].Value = Guid.NewGuid().ToString();
                            parameters[1].Value = this.ToBase64(item);
                            parameters[2].Value = deviceSn;
                            parameters[3].Value = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            parameters[4].Value = devicepath;
                            cmd.CommandText = insertSql;
                            cmd.Parameters.AddRange(parameters);
                            cmd.ExecuteNonQuery();
                        }

                    }
                    conn.Close();

                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 读取打印数据缓存
        /// </summary>
        /// <returns></returns>
        public List<Bitmap> ReadPrinterCache()
        {
            try
            {
                List<Bitmap> bitmaps = new List<Bitmap>();
                List<string> ids = new List<string>();
                using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                {

                    // At most 100 rows are taken per call, so a larger cache drains over several
                    // calls; with no ORDER BY, the choice of rows is left to SQLite.
                    string sql = "select * from PrinterCache limit 100";
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Bitmap bitmap = null;
                        if (DBNull.Value != reader["Content"])
                        {
                            bitmap = Base64StringToImage(reader["Content"].ToString());
                        }
                        // Only Ids of rows that decoded into a bitmap are collected, so a row
                        // whose Content is null or not a valid image is never deleted and is read
                        // and skipped again on each call.
                        if (bitmap != null)
                        {
                            bitmaps.Add(bitmap);
                            if (DBNull.Value != reader["Id"])
                            {
                                ids.Add(reader["Id"].ToString());
                            }
                        }
                    }
                    conn.Close();
                }
                // Rows are deleted right after reading, before the caller uses the images, so the
                // returned list is the only remaining copy.
                if (bitmaps.Count > 0 && ids.Count > 0)
                {
                    try
                    {
                    using (SQLiteConnection conn = new SQLiteConnection(this.Connection))
                    {
                        string delsql = "delete from PrinterCache where Id = @Id";

                        conn.Open();
                        foreach (string id in ids)
                        {
                            SQLiteCommand cmd = conn.CreateCommand();
                            cmd.CommandText = delsql;
                            cmd.Parameters.AddWithValue("@Id", id);
                            cmd.ExecuteNonQuery();
                        }
                        conn.Close();
                    }
                    }
                    catch
                    {
                        // Rows not yet deleted stay cached; the images already read are still returned.
                    }
                }

                // An empty cache gives an empty list, while an error during the read gives null,
                // so callers must handle both.
                return bitmaps;
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region 将Bitmap转换为Base64编码字符串

        /// <summary>
        /// Encodes as JPEG whatever the bitmap's source format, so the stored image is lossy and
        /// has no alpha; the bytes are copied out by rewinding the stream and reading its full
        /// length.
        /// </summary>
        private string ToBase64(Bitmap bmp)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                ms.Close();
                return Convert.ToBase64String(arr);
            }
            catch
            {
                return "";
            }
        }
        #endregion
        #region 将Base64编码字符串转换为Bitmap

        private Bitmap Base64StringToImage(string inputStr)
        {
            try
            {
                // Invalid Base64, or bytes that are not an image, throw here and come back as
                // null, which ReadPrinterCache treats as a row to skip.
                byte[] arr = Convert.FromBase64String(inputStr);
                MemoryStream ms = new MemoryStream(arr);
                // GDI+ may still read from the stream, so the Bitmap is copied before the stream
                // is closed and the copy is returned.
                Bitmap bmp;
                using (Bitmap tmp = new Bitmap(ms))
                {
                    bmp = new Bitmap(tmp);
                }
                ms.Close();
                return bmp;
            }
            catch 
            {
                return null;
            }
        }
        #endregion
    }
}
