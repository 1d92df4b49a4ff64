namespace Vellevia.LibCore.CloudModels
{
    public partial class SceneTemplate
    {
        /// <summary>
        /// 模板名称（云端返回）
        /// </summary>
        public string Name { get; set; }
    }
}
