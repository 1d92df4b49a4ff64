namespace Vellevia.LibCore.CloudModels
{
    public static partial class ShareMemery
    {
        /// <summary>
        /// 当前标签耗材的介质 ID，0 为无
        /// </summary>
        public static int MatLabelMedID = 0;
        /// <summary>
        /// 当前碳带耗材的介质 ID，0 为无
        /// </summary>
        public static int MatRibbonMedID = 0;
    }
}
