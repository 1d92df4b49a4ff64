namespace Vellevia.LibCore.CloudModels
{
    /// <summary>
    /// IP 定位结果
    /// </summary>
    public class LocationResult
    {
        /// <summary>
        /// 1 为成功
        /// </summary>
        public int status { get; set; }
        public string info { get; set; }
        public string ip { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string district { get; set; }
        /// <summary>
        /// 所在城市的矩形范围
        /// </summary>
        public string rectangle { get; set; }
        /// <summary>
        /// The nested result carries the IP, address and coordinates; the flat fields above sit
        /// beside it at the top level, so either shape can be read.
        /// </summary>
        public ContentResult result { get; set; }
    }

    public class ContentResult
    {
        public string ip { get; set; }
        public AddressResult ad_info { get; set; }
        public PointResult location { get; set; }
    }

    public class AddressResult
    {
        public string nation { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string district { get; set; }
        public string adcode { get; set; }
        public string zipcode { get; set; }
    }

    public class PointResult
    {
        /// <summary>
        /// Float holds about seven significant digits, so a longitude like 116.397128 keeps roughly
        /// 116.3971.
        /// </summary>
        public float lat { get; set; }
        public float lng { get; set; }
    }
}
