/*
 * Works out how many spreadsheet rows a multi-stage page can use and which zero-based page indexes
 * to print. GetValidExcelRowCount reads each page item's JSON to collect its bound column indexes,
 * then scans the shared rows. GetPrintPageRange turns the page-range setting into indexes and
 * clears its out flag for unusable entries. SetDrawObject swaps a matching object into the current
 * page's graphics list.
 */
using ICSharpCode.SharpZipLib;
using Newtonsoft.Json;
using Vellevia.LibCore.CloudModels;
using Vellevia.LibCore.DrawObjects;
using Vellevia.LibCore.Enums;
using Vellevia.LibCore.Utils;
using Vellevia.UsbDev;
using Vellevia.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Resources;
using System.Windows.Forms;
using VelnoTix.DialogForms;

namespace VelnoTix.DialogForms
{
    public partial class PrintPreviewForm : Form
    {
        private static bool HasMultiStageExcelData()
        {
            return ShareMemery.PrintExcel != null && ShareMemery.PrintExcel.ExcelData != null;
        }

        /// <summary>
        /// Returns 0 without shared data, and the full row count for pages that are not multi-stage
        /// or when any step throws, since the catch swallows errors.
        /// </summary>
        public int GetValidExcelRowCount(PageVO pageVO)
        {
            if (!HasMultiStageExcelData()) return 0;

            try
            {
                if (pageVO.IsMultiStage)
                {
                    List<int> existDataCols = new List<int>();

                    for (int i = 0; i < pageVO.Items.Count; i++)
                    {
                        DrawObject drawObject = JsonConvert.DeserializeObject<DrawObject>(pageVO.Items[i].Json, jsonSerializerSettings);
                        if (drawObject.DataGridViewColumnIndexList != null && drawObject.DataGridViewColumnIndexList.Count > 0)
                        {
                            existDataCols.AddRange(drawObject.DataGridViewColumnIndexList);
                        }
                    }

                    // Removes duplicates so a column bound by several items is read once per row.
                    existDataCols = existDataCols.ToList().Distinct().ToList();

                    for (int i = 0; i < ShareMemery.PrintExcel.ExcelData.Rows.Count; i++)
                    {
                        string str = string.Empty;
                        for (int j = 0; j < existDataCols.Count; j++)
                        {
                            // Joins the bound cells of row i; null cells add nothing.
                            str += ShareMemery.PrintExcel.ExcelData.Rows[i][existDataCols[j]]?.ToString();
                        }
                        // The first row whose bound cells are all blank ends the data, so its
                        // index is the count. For example, if row 3 is blank in every bound
                        // column, 3 is returned and rows 0 to 2 are used. With no bound columns
                        // every row is blank, so 0 comes back when any rows exist.
                        if (string.IsNullOrEmpty(str.Trim()))
                        {
                            return i;
                        }
                    }
                }
                
            }
            catch
            { }
            return ShareMemery.PrintExcel.ExcelData.Rows.Count;
        }


        /// <summary>
        /// The out flag stays true unless a custom entry is rejected.
        /// </summary>
        public List<int> GetPrintPageRange(out bool istrue)
        {
            istrue = true;
            var pageRange = PrintSettingsForm.CurrentSettings.PageRange;
            var list = new List<int>();
            
            // "*" selects every page.
            if (pageRange.Equals("*"))
            {
                for (var i = 0; i < _projectVO.Pages.Count; i++)
                {
                    list.Add(i);
                }
            }
            else if (pageRange.Equals("#"))
            {
                // "#" selects only the page open in the editor; if no project page equals it, the
                // list is empty and the flag stays true.
                PageVO currentPage = MainForm.Instance.CurrentActivatedPaintDocument.GetCurrentPage();
                for (var i = 0; i < _projectVO.Pages.Count; i++)
                {
                    if (_projectVO.Pages[i].Equals(currentPage))
                    {
                        list.Add(i);
                        break;
                    }
                }
            }
            else
            {
                var rangeDic = GetRangeCustomDic(pageRange, true);
                foreach (var keyValuePair in rangeDic)
                {
                    // Keys are taken as zero-based page indexes; an entry is kept only when
                    // flagged true and below the page count.
                    if (keyValuePair.Value && keyValuePair.Key < _projectVO.Pages.Count)
                    {
                        list.Add(keyValuePair.Key);
                    }
                    else
                    {
                        istrue = false;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Matching uses Equals, so the replacement can be a distinct instance that compares equal
        /// to the stored one.
        /// </summary>
        private void SetDrawObject(DrawObject dsn)
        {
            for (var i = 0; i < _currentPageGraphics.Count; i++)
            {
                // Only the first slot equal to the given object is replaced; when no slot
                // matches nothing changes.
                if (_currentPageGraphics[i] != null && _currentPageGraphics[i].Equals(dsn))
                {
                    _currentPageGraphics[i] = dsn;
                    return;
                }
            }
        }

    }
}
