/*
 * Keeps a local, encoded cache of a cloud table of print-head heat-time parameters and picks the
 * row that fits a consumable combination, device serial and print speed. The singleton loads the
 * cache file lazily, and Find starts a background Sync whenever NeedSync reports no usable table,
 * a different serial or an age of 24 hours or more. Sync first fetches a cloud digest and
 * downloads the full table only when it differs from the cached one. Resolve chains Find, a lookup
 * against the eight Temperatures bands through GetHeatTime, and optional clamped tuning through
 * TuneHeatTime. Shared state is _cache, replaced under a static lock, and the _syncing flag that
 * lets one background sync run at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.Utils;

namespace Vellevia.UsbDev
{
    /// <summary>
    /// 发热时间参数
    /// </summary>
    public class MatHeatParam
    {
        /// <summary>
        /// 标识
        /// </summary>
        public string ID { get; set; }
        /// <summary>
        /// 等级
        /// </summary>
        public int Grade { get; set; }
        /// <summary>
        /// 标签耗材的原厂ID
        /// </summary>
        public int LabelMedID { get; set; }
        /// <summary>
        /// 色带耗材的原厂ID
        /// </summary>
        public int RibbonMedID { get; set; }
        /// <summary>
        /// 凸点纸耗材的原厂ID
        /// </summary>
        public int LabelTapeMedID { get; set; }
        /// <summary>
        /// 机型的序列号前缀
        /// </summary>
        public string[] DeviceSnPrefixs { get; set; }
        /// <summary>
        /// 机型的序列号
        /// </summary>
        public string[] DeviceSns { get; set; }
        /// <summary>
        /// 打印速度
        /// </summary>
        public int Speed { get; set; }
        /// <summary>
        /// 压力
        /// </summary>
        public int Pressure { get; set; }
        /// <summary>
        /// 原厂规定的最大发热时间
        /// </summary>
        public int MaxHeatTime { get; set; }
        /// <summary>
        /// 发热时间列数
        /// </summary>
        public int HeatTimeCount { get; set; }
        /// <summary>
        /// 发热时间（按温度档位）
        /// </summary>
        public int[] HeatTimes { get; set; }
        /// <summary>
        /// 状态（2为生产）
        /// </summary>
        public int Status { get; set; }
    }

    /// <summary>
    /// 发热时间查询条件
    /// </summary>
    public class MatHeatQuery
    {
        /// <summary>
        /// 机型序列号
        /// </summary>
        public string DeviceSn { get; set; }
        /// <summary>
        /// 标签耗材原厂ID
        /// </summary>
        public int LabelMedID { get; set; }
        /// <summary>
        /// 色带耗材原厂ID
        /// </summary>
        public int RibbonMedID { get; set; }
        /// <summary>
        /// 凸点纸耗材原厂ID
        /// </summary>
        public int LabelTapeMedID { get; set; }
        /// <summary>
        /// 等级（0表示不限）
        /// </summary>
        public int Grade { get; set; }
        /// <summary>
        /// 打印速度（-1表示不限）
        /// </summary>
        public int Speed { get; set; } = -1;
    }

    /// <summary>
    /// 发热时间解析请求
    /// </summary>
    public class MatHeatRequest
    {
        /// <summary>
        /// 机型序列号
        /// </summary>
        public string DeviceSn { get; set; }
        /// <summary>
        /// 标签耗材原厂ID
        /// </summary>
        public int LabelMedID { get; set; }
        /// <summary>
        /// 色带耗材原厂ID
        /// </summary>
        public int RibbonMedID { get; set; }
        /// <summary>
        /// 凸点纸耗材原厂ID
        /// </summary>
        public int LabelTapeMedID { get; set; }
        /// <summary>
        /// 打印速度（-1表示不限）
        /// </summary>
        public int Speed { get; set; } = -1;
        /// <summary>
        /// 读打印头温度
        /// </summary>
        public Func<int?> ReadTemperature { get; set; }
        /// <summary>
        /// 是否做微调
        /// </summary>
        public bool Tune { get; set; }
        /// <summary>
        /// 微调量
        /// </summary>
        public int HeatOffset { get; set; }
    }

    /// <summary>
    /// 命中的发热参数与下发计算结果
    /// </summary>
    public class MatHeatResult
    {
        /// <summary>
        /// 命中的发热参数
        /// </summary>
        public MatHeatParam Param { get; set; }
        /// <summary>
        /// 按温度取的发热时间
        /// </summary>
        public int HeatTime { get; set; }
        /// <summary>
        /// 表上第一档的发热时间
        /// </summary>
        public int HeatTimeL { get; set; }
        /// <summary>
        /// 表上最后一档的发热时间
        /// </summary>
        public int HeatTimeH { get; set; }
        /// <summary>
        /// 打印速度
        /// </summary>
        public int Speed { get; set; }
    }

    /// <summary>
    /// 发热表缓存文件格式：摘要 + 发热表
    /// </summary>
    internal class MatHeatCacheFile
    {
        /// <summary>
        /// 云端摘要，判断云端表有没有变化
        /// </summary>
        public string Digest { get; set; }
        /// <summary>
        /// 上次取表的时间
        /// </summary>
        public DateTime SyncTime { get; set; }
        /// <summary>
        /// 取这张表时带的机型
        /// </summary>
        public string DeviceSn { get; set; }
        /// <summary>
        /// 发热表
        /// </summary>
        public List<MatHeatParam> Params { get; set; }
    }

    /// <summary>
    /// 发热时间表（单例）
    /// </summary>
    public class MatHeatTable
    {
        /// <summary>
        /// 同步间隔（小时）
        /// </summary>
        private const int SyncIntervalHours = 24;
        /// <summary>
        /// 生产状态
        /// </summary>
        private const int StatusProduction = 2;
        /// <summary>
        /// Whole cached table with its digest, sync time and serial; null when nothing was loaded,
        /// the file could not be read, or after Clear. Find reads it without taking the lock, while
        /// Sync replaces it under the lock.
        /// </summary>
        private MatHeatCacheFile _cache;
        /// <summary>
        /// Set once a file load has been attempted, whatever the outcome, so a bad file is not
        /// re-read on every call; Clear sets it too so a deleted file is not reloaded.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// 0 when idle and 1 while a background sync is queued or running; changed only through
        /// Interlocked.
        /// </summary>
        private int _syncing;

        /// <summary>
        /// Both the digest and the full-table endpoints are built from this base.
        /// </summary>
        private const string ApiBase = "http://localhost:55113/api/matanti/";

        /// <summary>
        /// Private so that _instance is the only object.
        /// </summary>
        private MatHeatTable() { }

        public static MatHeatTable Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 当前缓存的发热表条数
        /// </summary>
        public int Count
        {
            get
            {
                EnsureLoaded();
                // Counts every row, including the non-production ones that Find skips.
                return _cache != null && _cache.Params != null ? _cache.Params.Count : 0;
            }
        }

        /// <summary>
        /// 上次取表的时间
        /// </summary>
        public DateTime LastSyncTime
        {
            get
            {
                EnsureLoaded();
                // DateTime.MinValue signals that no cache exists.
                return _cache != null ? _cache.SyncTime : DateTime.MinValue;
            }
        }

        /// <summary>
        /// 缓存文件放在程序目录下
        /// </summary>
        private static string GetCachePath()
        {
            // The file sits beside the executable; failures to write it are swallowed in
            // SaveCache, which then returns false.
            return Path.Combine(Application.StartupPath, "matheat_cache.json");
        }

        private void EnsureLoaded()
        {
            // Double-checked: the unlocked test skips the lock after the first load, and the
            // second test inside it stops two threads from both reading the file.
            if (_loaded)
            {
                return;
            }
            lock (_lock)
            {
                if (_loaded)
                {
                    return;
                }
                try
                {
                    string path = GetCachePath();
                    if (File.Exists(path))
                    {
                        // The file holds the encoded text written by SaveCache; an empty decode,
                        // or any exception while reading, decoding or parsing, leaves _cache null,
                        // which NeedSync treats as needing a sync.
                        string json = SecurePayloadCodec.Decode(File.ReadAllText(path));
                        if (!string.IsNullOrEmpty(json))
                        {
                            _cache = JsonConvert.DeserializeObject<MatHeatCacheFile>(json);
                        }
                    }
                }
                catch
                {
                    _cache = null;
                }
                _loaded = true;
            }
        }

        /// <summary>
        /// 保存缓存，编码后写入文件
        /// </summary>
        private bool SaveCache()
        {
            try
            {
                // Serializes and encodes the whole _cache, digest and sync time included; both
                // callers in Sync hold _lock around it.
                File.WriteAllText(GetCachePath(), SecurePayloadCodec.Encode(JsonConvert.SerializeObject(_cache)));
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 清空缓存（删文件+内存）
        /// </summary>
        public void Clear()
        {
            lock (_lock)
            {
                _cache = null;
                // Marking the cache loaded keeps EnsureLoaded from restoring the old file if the
                // silent delete below fails.
                _loaded = true;
                try
                {
                    string path = GetCachePath();
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 是否需要同步：没有缓存、机型不同或超过同步间隔
        /// </summary>
        public bool NeedSync(string deviceSn)
        {
            EnsureLoaded();
            // Checks run in order: no usable table, then a serial mismatch, then age. An empty
            // deviceSn skips the serial check, so it can trigger a sync only through the other
            // two.
            if (_cache == null || _cache.Params == null || _cache.Params.Count == 0)
            {
                return true;
            }
            if (!string.IsNullOrEmpty(deviceSn)
                && !string.Equals(_cache.DeviceSn, deviceSn, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            // With a 24-hour interval, a cache synced 23.5 hours ago is fresh and one synced 24
            // hours ago is stale; a SyncTime in the future gives a negative span and stays fresh.
            return (DateTime.Now - _cache.SyncTime).TotalHours >= SyncIntervalHours;
        }

        /// <summary>
        /// 同步发热时间表
        /// </summary>
        /// <param name="deviceSn">机型序列号，用于云端过滤</param>
        /// <param name="errMsg">失败原因</param>
        /// <param name="force">强制重取，忽略同步间隔</param>
        public bool Sync(string deviceSn, out string errMsg, bool force = false)
        {
            errMsg = "";
            EnsureLoaded();
            // force skips only NeedSync; the digest check below still avoids a download when the
            // cloud table is unchanged.
            if (!force && !NeedSync(deviceSn))
            {
                return true;
            }

            try
            {
                // 本地缓存的摘要与云端一致就不重下，只刷新同步时间
                string remoteDigest = GetRemoteDigest(deviceSn, out errMsg);
                // Null means the digest request failed and errMsg is set; an empty digest is a
                // valid answer but never matches, so it leads to a full download.
                if (remoteDigest == null)
                {
                    return false;
                }
                string localDigest = _cache != null && _cache.Digest != null ? _cache.Digest : "";
                // The comparison ignores case, and an empty local digest never matches.
                if (!string.IsNullOrEmpty(localDigest) && string.Equals(localDigest, remoteDigest, StringComparison.OrdinalIgnoreCase))
                {
                    lock (_lock)
                    {
                        if (_cache != null)
                        {
                            _cache.SyncTime = DateTime.Now;
                            SaveCache();
                        }
                    }
                    return true;
                }

                // The serial is URL-escaped, with null sent as an empty value; the digest
                // parameter is left empty and grade is 0.
                string url = string.Format("{0}GetMatHeatParamAll?deviceSn={1}&digest=&grade=0", ApiBase, Uri.EscapeDataString(deviceSn ?? ""));
                string res = WebApiUtils.HttpGet(url);
                if (string.IsNullOrEmpty(res))
                {
                    errMsg = "取发热表失败";
                    return false;
                }
                Result result = JsonConvert.DeserializeObject<Result>(res);
                if (result == null || result.ResultCode != 0)
                {
                    errMsg = (result != null && !string.IsNullOrEmpty(result.ErrorMsg)) ? result.ErrorMsg : "取发热表失败";
                    return false;
                }
                // The table arrives as an encoded string in ResultValue; an empty value yields an
                // empty list, which is cached and saved like any other, so NeedSync will keep
                // asking for a sync.
                string b64 = result.ResultValue == null ? "" : result.ResultValue.ToString();
                List<MatHeatParam> list = new List<MatHeatParam>();
                if (!string.IsNullOrEmpty(b64))
                {
                    // A null decode fails the sync and leaves the existing cache untouched; a JSON
                    // "null" becomes an empty list.
                    string json = SecurePayloadCodec.Decode(b64);
                    if (json == null)
                    {
                        errMsg = "发热表报文解密失败";
                        return false;
                    }
                    list = JsonConvert.DeserializeObject<List<MatHeatParam>>(json);
                    if (list == null)
                    {
                        list = new List<MatHeatParam>();
                    }
                }
                lock (_lock)
                {
                    // The cache is replaced with a new object rather than edited in place, stamped
                    // with the requested serial and the new digest.
                    _cache = new MatHeatCacheFile{ Digest = remoteDigest, SyncTime = DateTime.Now, DeviceSn = deviceSn, Params = list };
                    SaveCache();
                }
                return true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 后台同步。同一时间只跑一个
        /// </summary>
        private void SyncInBackground(string deviceSn)
        {
            if (!NeedSync(deviceSn))
            {
                return;
            }
            // Only the caller that flips _syncing from 0 to 1 queues work; others return at once
            // without waiting, and the worker's finally resets the flag.
            if (Interlocked.CompareExchange(ref _syncing, 1, 0) != 0)
            {
                return;
            }
            // Sync errors and exceptions are discarded on the pool thread; callers see the outcome
            // only through later cache reads.
            ThreadPool.QueueUserWorkItem(delegate(object state)
            {
                try
                {
                    string errMsg;
                    Sync(deviceSn, out errMsg);
                }
                catch
                {
                }
                finally
                {
                    Interlocked.Exchange(ref _syncing, 0);
                }
            });
        }

        /// <summary>
        /// 预取：缓存过期时在后台同步
        /// </summary>
        public void Prefetch(string deviceSn)
        {
            // An empty serial skips prefetching entirely, whereas Find still starts a sync in that
            // case.
            if (string.IsNullOrEmpty(deviceSn))
            {
                return;
            }
            SyncInBackground(deviceSn);
        }

        /// <summary>
        /// 取云端发热表摘要
        /// </summary>
        private static string GetRemoteDigest(string deviceSn, out string errMsg)
        {
            errMsg = "";
            string url = string.Format("{0}GetMatHeatDigest?deviceSn={1}&grade=0", ApiBase, Uri.EscapeDataString(deviceSn ?? ""));
            string res = WebApiUtils.HttpGet(url);
            if (string.IsNullOrEmpty(res))
            {
                errMsg = "取发热表摘要失败";
                return null;
            }
            Result result = JsonConvert.DeserializeObject<Result>(res);
            if (result == null || result.ResultCode != 0)
            {
                errMsg = (result != null && !string.IsNullOrEmpty(result.ErrorMsg)) ? result.ErrorMsg : "取发热表摘要失败";
                return null;
            }
            // A null value becomes an empty string, which Sync treats as a digest that never
            // matches.
            return result.ResultValue == null ? "" : result.ResultValue.ToString();
        }

        /// <summary>
        /// 按耗材组合+打印速度+机型查发热表，取最匹配的一条。只匹配生产状态的参数；速度差相同时取等级小的
        /// </summary>
        /// <param name="query">查询条件</param>
        /// <returns>匹配的发热参数；没匹配到返null</returns>
        public MatHeatParam Find(MatHeatQuery query)
        {
            if (query == null)
            {
                return null;
            }
            EnsureLoaded();
            // The lookup uses the cache as it is now; a sync started here only affects later
            // calls, so with no cache file Find returns null until the background sync has
            // finished.
            SyncInBackground(query.DeviceSn);
            if (_cache == null || _cache.Params == null)
            {
                return null;
            }
            MatHeatParam matched = null;
            int matchedSpeedDiff = Int32.MaxValue;
            foreach (MatHeatParam param in _cache.Params)
            {
                // Only rows with Status 2 are eligible.
                if (param == null || param.Status != StatusProduction)
                {
                    continue;
                }
                // All three MedIDs must match exactly, 0 included, so a label-only query matches
                // only rows whose ribbon and tape IDs are also 0.
                if (param.LabelMedID != query.LabelMedID || param.RibbonMedID != query.RibbonMedID || param.LabelTapeMedID != query.LabelTapeMedID)
                {
                    continue;
                }
                // Grade 0 in the query accepts any grade.
                if (query.Grade > 0 && param.Grade != query.Grade)
                {
                    continue;
                }
                if (!MatchesDevice(param, query.DeviceSn))
                {
                    continue;
                }

                // With Speed -1 every row scores 0, so the lowest grade wins. Example: query speed
                // 4 and rows at speed 3 grade 2, speed 5 grade 1 and speed 6 grade 1 give
                // differences 1, 1 and 2; the first two tie and grade 1 wins.
                int speedDiff = query.Speed >= 0 ? Math.Abs(param.Speed - query.Speed) : 0;
                // When both speed difference and grade tie, the row seen first is kept.
                if (matched != null && (speedDiff > matchedSpeedDiff || (speedDiff == matchedSpeedDiff && param.Grade >= matched.Grade)))
                {
                    continue;
                }
                matched = param;
                matchedSpeedDiff = speedDiff;
            }
            return matched;
        }

        /// <summary>
        /// 查发热表，按温度取发热时间，需要时再微调
        /// </summary>
        /// <param name="request">下发请求</param>
        public MatHeatResult Resolve(MatHeatRequest request)
        {
            // All three MedIDs zero means no consumable, so null is returned without a lookup.
            if (request == null || (request.LabelMedID == 0 && request.RibbonMedID == 0 && request.LabelTapeMedID == 0))
            {
                return null;
            }
            // A missing serial falls back to the one held in ShareMemery; grade is always left
            // unrestricted here.
            MatHeatParam param = Find(new MatHeatQuery {DeviceSn = string.IsNullOrEmpty(request.DeviceSn) ? ShareMemery.PCUserAction.DeviceSn : request.DeviceSn, LabelMedID = request.LabelMedID, RibbonMedID = request.RibbonMedID, LabelTapeMedID = request.LabelTapeMedID, Grade = 0, Speed = request.Speed});
            if (param == null || param.HeatTimes == null || param.HeatTimes.Length == 0)
            {
                return null;
            }

            int baseHeatTime = 0;
            // Without a temperature reader HeatTime stays 0 and only the first and last table
            // values are filled; a reader returning null, or a table value of 0 or less, makes the
            // whole call return null.
            if (request.ReadTemperature != null)
            {
                int? temperature = request.ReadTemperature();
                if (temperature == null)
                {
                    return null;
                }
                baseHeatTime = GetHeatTime(param, temperature.Value);
                if (baseHeatTime <= 0)
                {
                    return null;
                }
            }

            MatHeatResult result = new MatHeatResult
            {
                Param = param,
                HeatTime = baseHeatTime,
                HeatTimeL = param.HeatTimes[0],
                HeatTimeH = param.HeatTimes[param.HeatTimes.Length - 1],
                Speed = param.Speed
            };
            // Tuning always applies to HeatTimeL and HeatTimeH, but to HeatTime only when a
            // temperature was read, so an unread 0 stays 0.
            if (request.Tune)
            {
                result.HeatTimeL = TuneHeatTime(result.HeatTimeL, request.HeatOffset, param.MaxHeatTime);
                result.HeatTimeH = TuneHeatTime(result.HeatTimeH, request.HeatOffset, param.MaxHeatTime);
                if (baseHeatTime > 0)
                {
                    result.HeatTime = TuneHeatTime(baseHeatTime, request.HeatOffset, param.MaxHeatTime);
                }
            }
            return result;
        }

        /// <summary>
        /// 加偏移量再限制在1到原厂最大值/65535之间
        /// </summary>
        /// <param name="baseHeatTime">基础发热时间</param>
        /// <param name="offset">偏移量</param>
        /// <param name="maxHeatTime">原厂规定的最大发热时间</param>
        public static int TuneHeatTime(int baseHeatTime, int offset, int maxHeatTime)
        {
            // Example: base 300 with offset -350 and max 500 gives -50, raised to 1; base 480 with
            // offset 40 gives 520, capped at 500. A maxHeatTime of 0 or less uses 65535 as the
            // ceiling.
            int heatTime = baseHeatTime + offset;
            int ceiling = maxHeatTime > 0 ? Math.Min(maxHeatTime, 65535) : 65535;
            if (heatTime < 1)
            {
                heatTime = 1;
            }
            if (heatTime > ceiling)
            {
                heatTime = ceiling;
            }
            return heatTime;
        }

        /// <summary>
        /// 机型前缀或机型匹配，条件都没填就全匹配
        /// </summary>
        private static bool MatchesDevice(MatHeatParam param, string deviceSn)
        {
            bool hasPrefixs = param.DeviceSnPrefixs != null && param.DeviceSnPrefixs.Length > 0;
            bool hasDevices = param.DeviceSns != null && param.DeviceSns.Length > 0;
            // A row with neither list set applies to every device, even when the serial is empty.
            if (!hasPrefixs && !hasDevices)
            {
                return true;
            }
            if (string.IsNullOrEmpty(deviceSn))
            {
                return false;
            }
            if (hasPrefixs)
            {
                foreach (string prefix in param.DeviceSnPrefixs)
                {
                    // Prefix and exact matches are case-sensitive, unlike the serial comparison in
                    // NeedSync; empty prefixes are skipped because every string starts with "".
                    if (!string.IsNullOrEmpty(prefix) && deviceSn.StartsWith(prefix))
                    {
                        return true;
                    }
                }
            }
            if (hasDevices)
            {
                foreach (string device in param.DeviceSns)
                {
                    // A null entry in DeviceSns simply fails to match.
                    if (deviceSn.Equals(device))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 按温度取对应档位的发热时间
        /// </summary>
        /// <param name="param">命中的发热参数</param>
        /// <param name="temperature">温度</param>
        public static int GetHeatTime(MatHeatParam param, int temperature)
        {
            if (param == null || param.HeatTimes == null || param.HeatTimes.Length == 0)
            {
                return 0;
            }
            int index = FindTemperatureIndex(temperature);
            // A table shorter than the eight bands is clamped to its last entry; a five-entry
            // table asked for 40 degrees (band 7) uses entry 4.
            if (index >= param.HeatTimes.Length)
            {
                index = param.HeatTimes.Length - 1;
            }
            return param.HeatTimes[index];
        }

        /// <summary>
        /// 取最接近的温度档位
        /// </summary>
        /// <param name="temperature">温度</param>
        private static int FindTemperatureIndex(int temperature)
        {
            // Temperatures at or below 5 use band 0 and at or above 40 use band 7; between two
            // bands the nearer one wins, so 22 maps to index 3 (20) and 23 to index 4 (25).
            if (temperature <= Temperatures[0])
            {
                return 0;
            }
            int last = Temperatures.Length - 1;
            if (temperature >= Temperatures[last])
            {
                return last;
            }
            for (int i = 0; i < last; i++)
            {
                if (temperature <= Temperatures[i + 1])
                {
                    int prevDiff = temperature - Temperatures[i];
                    int nextDiff = Temperatures[i + 1] - temperature;
                    return prevDiff <= nextDiff ? i : i + 1;
                }
            }
            return last;
        }

        /// <summary>
        /// 下发发热时间到打印机（下发命令尚未定义）
        /// </summary>
        /// <param name="channel">设备通道</param>
        /// <param name="param">命中的发热参数</param>
        /// <param name="temperature">温度</param>
        /// <param name="errMsg">失败原因</param>
        public static bool SendToPrinter(IUpgradeChannel channel, MatHeatParam param, int temperature, out string errMsg)
        {
            errMsg = "";
            if (channel == null || param == null)
            {
                errMsg = "参数为空";
                return false;
            }
            errMsg = "发热下发命令尚未定义";
            return false;
        }

        /// <summary>
        /// 8档档位温度
        /// </summary>
        public static readonly int[] Temperatures = new int[] { 5, 10, 15, 20, 25, 30, 35, 40 };

        private static readonly MatHeatTable _instance = new MatHeatTable();
        /// <summary>
        /// Static lock shared by EnsureLoaded, Clear and the cache writes in Sync.
        /// </summary>
        private static readonly object _lock = new object();
    }
}
