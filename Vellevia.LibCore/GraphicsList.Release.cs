/*
 * Calls ReleaseGdiResources on each element, skipping null entries, and only then clears the list
 * and returns Clear's result.
 */
using Vellevia.LibCore.DrawObjects;

namespace Vellevia.LibCore
{
  public partial class GraphicsList
  {
    /// <summary>
    /// 释放所有元素的 GDI 资源后清空列表
    /// </summary>
    public bool ClearAndReleaseResources()
    {
      foreach (DrawObject obj in graphicsList)
      {
        obj?.ReleaseGdiResources();
      }
      return Clear();
    }
  }
}
