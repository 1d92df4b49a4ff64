/*
 * Holds a label project: its page model, printer series, data source and ordered pages, serialized
 * by Json.NET with every public member included. PageOrderCounter supplies page names, and
 * AddNewPageVO and InsertNewPageVO advance it before they name a page.
 */
using Vellevia.LibCore.DrawObjects.PageBackgrounds;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Data;
using Vellevia.LibCore.CloudModels;

namespace Vellevia.LibCore.Utils
{
    [JsonObject(MemberSerialization.OptOut)]
    public partial class ProjectVO
    {
        public PageModelData PageModel { get; set; }
        public PrinterSerieVO PrinterSerie { get; set; }
        public string LabelKindName { get; set; }

        public DataBaseMessage DataBaseMessage { get; set; }

        public float DPI
        {
            get 
            {
                // With no PrinterSerie set, the TP series is assumed. As a public getter, this
                // value is also written into the serialized JSON.
                return PrinterManager.GetPrinterDPI(PrinterSerie?.PrinterSerie ?? PrinterSeries.TP,this.PageModel);
            }
        }

        public List<PageVO> Pages { get; set; } = new List<PageVO>();
        public PageVO AddNewPageVO()
        {
            // Pre-increment: with the counter at 1, the new page is named "布局页2" and the counter
            // becomes 2.
            PageVO pageVO = new PageVO(++PageOrderCounter);
            Pages.Add(pageVO);
            return pageVO;
        }

        public PageVO AddNewPageVO(int count)
        {
            PageOrderCounter++;
            // The name comes from count + 1, not from the counter, e.g. count 4 gives "布局页5"
            // whatever the counter holds.
            PageVO pageVO = new PageVO(++count);
            Pages.Add(pageVO);
            return pageVO;
        }

        /// <summary>
        /// Inserts the new page vo (插入一个新PageVo)
        /// </summary>
        /// <param name="pageIndex">Index of the page (页码)</param>
        /// <returns></returns>
        public PageVO InsertNewPageVO(int pageIndex)
        {
            PageVO pageVO = new PageVO(++PageOrderCounter);
            PageVO PageVOTemp = new PageVO(99999);
            // The temporary page lengthens the list by one, so pageIndex may equal the original
            // Count + 1. In that case the new page goes after the temporary one, and it ends up
            // last once the temporary page is removed.
            Pages.Add(PageVOTemp);
            Pages.Insert(pageIndex, pageVO);
            Pages.Remove(PageVOTemp);
            return pageVO;
        }

        public void RemovePageVO(PageVO pageVO)
        {
            // List.Remove uses PageVO.Equals, so the first page with the same name and items is
            // removed.
            Pages.Remove(pageVO);
        }
        public int OpenedPageIndex { get; set; } = 0;
        public int PageOrderCounter { get; set; } = 1;
    }

    public class DataBaseMessage
    {
        public string DataPath { get; set; }

        public string Sheet { get; set; }
        public bool IsCnnect { get; set; } = false;

        public List<string> ColumnName { get; set; } = new List<string>();

        public DataTable Data { get; set; } = new DataTable();

        public bool FirstIsTitle { get; set; } = true;

        /// <summary>
        /// Every argument replaces its property's initializer, so null list or table arguments
        /// leave those properties null.
        /// </summary>
        public DataBaseMessage(bool _isCnnect, string _dataPath, string _sheet, bool _firstIsTitle, List<string> columnName, DataTable data)
        {
            IsCnnect = _isCnnect;
            DataPath = _dataPath;
            Sheet = _sheet;
            FirstIsTitle = _firstIsTitle;
            ColumnName = columnName;
            Data = data;
        }

    }
}
