namespace Vellevia.LibCore.Utils
{
    public partial class LabelHeatVO
    {
        /// <summary>
        /// 是否为该标签编号的热敏参数
        /// </summary>
        public bool CheckMathLB(string labelSn)
        {
            return !string.IsNullOrEmpty(labelSn) && labelSn.Trim().Equals(LabelSN?.Trim());
        }
    }
}
