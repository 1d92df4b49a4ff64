/*
 * Describes one layout page: its size, print options, grid position and the ordered list of
 * drawable items. Equality and hashing look only at the page name and the items, so two pages with
 * different sizes or flags can still compare equal. List operations such as Remove rely on that
 * equality.
 */
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using System;
using System.Collections.Generic;

namespace Vellevia.LibCore.Utils
{
    [Serializable]
    public class PageVO
    {
        public bool IsMultiStage { get; set; } = false;
        public bool IncludeTitle { get; set; } = false;
        public bool IsMerge { get; set; } = false;

        public bool IsRatate180 { get; set; } = false;
        public int PageCopy { get; set; } = 1;
        public int SceneType { get; set; } = 0;

        public PageVO(int order)
        {
            // Names the page from its order, e.g. order 3 gives "布局页3"; unlike the parameterless
            // constructor, this one leaves ColumnIndex null.
            Name = "布局页" + order;
            Items = new List<DrawItemVO>();
        }

        public PageVO()
        {
            // Used when no order is known; Name stays null until set.
            Items = new List<DrawItemVO>();
            ColumnIndex = new List<int>();
        }

        public PageModelData PageModel { get; set; }
        public bool IsAutoSize { get; set; }

        public float PageLength { get; set; }
        public float PageWidth { get; set; }
        public string Name { get; set; }

        public List<DrawItemVO> Items { get; set; }
        public int ShowIndex { get; set; }
        public int RowIndex { get; set; }
        public List<int> ColumnIndex { get; set; }
        public int PageOrderIndex { get; set; }
        /// <summary>
        /// Reads Items.Count, so it throws when Items has been set to null.
        /// </summary>
        public bool IsEmpty => this.Items.Count == 0;

        /// <summary>
        /// Pages are equal when their names match and their items match position by position. Pages
        /// whose item lists differ in length are not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is PageVO)
            {
                PageVO otherPageVO = (PageVO)obj;
                if (otherPageVO.Name != this.Name)
                {
                    return false;
                }
                else
                {
                    // With both lists present, the counts are compared first and then each item
                    // with DrawItemVO.Equals, so item order matters.
                    if (otherPageVO.Items != null && this.Items != null)
                    {
                        if (otherPageVO.Items.Count != Items.Count)
                        {
                            return false;
                        }
                        for (int i = 0; i < otherPageVO.Items.Count; i++)
                        {
                            if (Items.Count > i)
                            {
                                if (!Items[i].Equals(otherPageVO.Items[i]))
                                {
                                    return false;
                                }
                            }

                        }
                    }
                    else
                    {
                        // If only one list is null the pages are unequal; if both are null they
                        // are equal.
                        if (otherPageVO.Items == null && this.Items == null)
                        {
                            return true;
                        }
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }
        public override int GetHashCode()
        {
            // Throws when Name or Items is null. The hash folds in every item.
            int hash = this.Name.GetHashCode();
            foreach (var item in Items)
            {
                // XOR ignores order, so pages with the same items in another order hash alike,
                // while Equals still tells them apart.
                hash = hash ^ item.GetHashCode();
            }
            return hash;
        }
    }
}
