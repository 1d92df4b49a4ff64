namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// Every property starts with a filled-in default, so a newly constructed instance already
    /// reads as a complete success result; only data starts null.
    /// </summary>
    public class BAIDUResult
    {
        public string code { get; set; } = "Success";

        public bool charge { get; set; } = true;

        public string msg { get; set; } = "查询成功";

        public string ip { get; set; } = "203.0.113.76";

        public string coordsys { get; set; } = "WGS84";

        /// <summary>
        /// Has no initializer and stays null unless assigned; creating a BAIDUData is what supplies
        /// the default location values.
        /// </summary>
        public BAIDUData data { get; set; }
    }

    /// <summary>
    /// All fields default to one sample location, so unset values keep that location rather than
    /// becoming null.
    /// </summary>
    public class BAIDUData
    {
        public string continent { get; set; } = "亚洲";

        public string country { get; set; } = "中国";

        public string zipcode { get; set; } = "100038";

        public string timezone { get; set; } = "UTC+8";

        public string accuracy { get; set; } = "区县";

        public string owner { get; set; } = "鹏博士";

        public string isp { get; set; } = "中国联通";

        public string source { get; set; } = "数据挖掘";

        public string areacode { get; set; } = "CN";

        public string adcode { get; set; } = "110108";

        public string asnumber { get; set; } = "4808";


        /// <summary>
        /// Coordinates and radius are strings, so callers must parse them before doing arithmetic;
        /// coordsys names their datum.
        /// </summary>
        public string lat { get; set; } = "40.026203";

        public string lng { get; set; } = "116.227029";

        public string radius { get; set; } = "17.1005";

        public string prov { get; set; } = "北京市";

        public string city { get; set; } = "北京市";

        public string district { get; set; } = "海淀区";

    }
}
