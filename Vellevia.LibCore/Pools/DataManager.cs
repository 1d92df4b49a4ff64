/*
 * Finds the concrete SudokuData subclasses in SudokuData's own assembly by reflection, sorts them
 * by class name, and creates one fresh instance of each type chosen for the requested frame type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vellevia.LibCore.PathDatas;

namespace Vellevia.LibCore.Pools
{
    /// <summary>
    /// 内置图形数据的取用
    /// </summary>
    public static class DataManager
    {
        /// <summary>
        /// 九宫格边框数据：类名为 SudokuData + 类型名 + 序号 的边框（Easy/Thin/Thick），按类名排序；
        /// 没有自己边框的类型（Quavitix、Normal）取全部边框，顺序同边框选择框
        /// </summary>
        public static List<SudokuData> GetSudokuDataList(SudokuFrameType frameType)
        {
            // Ordinal ordering keeps the result independent of the current culture; uppercase
            // letters sort before lowercase ones.
            List<Type> types = typeof(SudokuData).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(SudokuData)) && !t.IsAbstract)
                .OrderBy(t => t.Name, StringComparer.Ordinal)
                .ToList();
            string prefix = "SudokuData" + frameType.ToString();
            List<Type> ofType = types.Where(t => t.Name.StartsWith(prefix, StringComparison.Ordinal)).ToList();
            // CreateInstance with nonPublic true also accepts a non-public parameterless
            // constructor; a subclass with no parameterless constructor makes this call throw.
            return (ofType.Count > 0 ? ofType : types)
                .Select(t => (SudokuData)Activator.CreateInstance(t, true))
                .ToList();
        }
    }
}
