/*
 * Keeps align-toolbar preferences as JSON in the settings folder and shares one lazily loaded
 * instance. The first read of Current loads it, and later reads reuse that instance until Save
 * writes it back. Load returns a fresh default object on a missing file, null JSON or any
 * exception, and Save silently ignores failures.
 */
using Newtonsoft.Json;
using VelnoTix.Global;
using System.IO;

namespace VelnoTix.LayoutSettings
{
    public class AlignBarSettings
    {
        private static AlignBarSettings _current;

        const bool DEFAULT_ALIGN_TO_PAPER = false;
        const bool DEFAULT_PALETTE_VISIBLE = true;

        public static AlignBarSettings Current
        {
            get => _current ?? (_current = Load());
        }

        /// <summary>
        /// Public and writable, so changing it redirects both Load and Save, because FilePath is
        /// rebuilt on each read.
        /// </summary>
        public static string FILE_NAME = "alignBarSettings.json";

        private static string FilePath
        {
            get => Path.Combine(Settings.SETTINGS_DIR, FILE_NAME);
        }

        //存偏好设置
        public bool TargetChosen { get; set; }
        //对齐工具栏是否显示
        public bool PaletteVisibleChosen { get; set; }

        //对齐工具栏收缩
        public bool PaletteFolded { get; set; }
        //对齐工具栏拖动
        public bool PaletteMoved { get; set; }
        //对齐工具栏位置横坐标
        public int PaletteX { get; set; }
        //对齐工具栏位置纵坐标
        public int PaletteY { get; set; }

        //对齐工具栏显示
        public bool PaletteVisible { get; set; } = DEFAULT_PALETTE_VISIBLE;
        //对齐直接到纸
        public bool AlignToPaper { get; set; } = DEFAULT_ALIGN_TO_PAPER;

        /// <summary>
        /// The Chosen flags gate two values: a file with AlignToPaper true but TargetChosen false
        /// loads with AlignToPaper false, and PaletteVisible likewise reverts to true unless
        /// PaletteVisibleChosen is set.
        /// </summary>
        private static AlignBarSettings Load()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    AlignBarSettings s = JsonConvert.DeserializeObject<AlignBarSettings>(File.ReadAllText(FilePath));

                    if (s != null)
                    {
                        if (!s.TargetChosen) s.AlignToPaper = DEFAULT_ALIGN_TO_PAPER;
                        if (!s.PaletteVisibleChosen) s.PaletteVisible = DEFAULT_PALETTE_VISIBLE;
                        return s;
                    }
                }
            }
            catch
            {
            }
            return new AlignBarSettings();
        }

        public void Save()
        {
            try
            {
                // The folder is created first because WriteAllText does not create missing
                // directories.
                if (!Directory.Exists(Settings.SETTINGS_DIR)) Directory.CreateDirectory(Settings.SETTINGS_DIR);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(this));
            }
            catch
            {
            }
        }
    }
}
