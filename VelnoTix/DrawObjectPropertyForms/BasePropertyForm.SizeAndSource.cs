/*
 * Handles the size and data-source controls of a drawing object's property form. The width and
 * height handlers reject values of zero or less, and when cbBaseBl is checked they keep the two
 * sizes in the stored _width/_height ratio, with each one updating the other. The data-source
 * handler changes which controls are usable and refills cmbDataType for the chosen source. Turning
 * off the shared-variable checkbox from there also disables its list, through the checkbox
 * handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Vellevia.LibCore;
using Vellevia.LibCore.CloudModels;
using System.Windows.Forms;

namespace VelnoTix.DrawObjectPropertyForms
{
    public partial class BasePropertyForm : System.Windows.Forms.Form
    {
        private void nudWidth_ValueChanged(object sender, EventArgs e)
        {
            // A value of zero or less is put back to the stored _width. That assignment raises
            // this handler again with the stored value.
            if (this.nudWidth.Value <= 0)
            {
                this.nudWidth.Value = this._width;
                MessageBox.Show(MultiLanguage.GetContorlText("值不能小于0"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.cbBaseBl.Checked)
            {
                // The ratio comes from the stored fields, not from the boxes. For example, with
                // _width 200 and _height 100 the ratio is 2, so typing 300 sets height to 150.
                // That change runs the height handler, which sets width to 150 × 2 = 300. Width
                // already holds 300, so the back-and-forth stops there.
                this._cardinality = this._width / this._height;
                this.nudHeight.Value = this.nudWidth.Value / this._cardinality;
            }
        }

        private void nudHeight_ValueChanged(object sender, EventArgs e)
        {
            // Works like the width handler: a value of zero or less is put back to _height. With
            // the ratio locked, the new height sets width to height times the stored ratio.
            if (this.nudHeight.Value <= 0)
            {
                this.nudHeight.Value = this._height;
                MessageBox.Show(MultiLanguage.GetContorlText("值不能小于0"), MultiLanguage.GetContorlText("提示"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.cbBaseBl.Checked)
            {
                this._cardinality = this._width / this._height;
                this.nudWidth.Value = this.nudHeight.Value * this._cardinality;
            }
        }
        
        private void checkSharedVariable_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs when cmbDataSource_SelectedIndexChanged unchecks the box, so the variable
            // list is disabled along with it.
            if (this.checkSharedVariable.Checked)
            {
                this.cmbSharedVariableList.Enabled = true;
            }
            else
            {
                this.cmbSharedVariableList.Enabled = false;
            }
        }

        private void cmbDataSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 1 to 3 show the column panel and lock the shared-variable option off. Any
            // other index, including -1 when nothing is selected, goes to the last branch.
            if (this.cmbDataSource.SelectedIndex == 1)
            {
                this.checkSharedVariable.Checked = false;
                this.checkSharedVariable.Enabled = false;
                this.palDataColumn.Visible = true;
                this.txtSharedVariableExample.Enabled = true;
                //数据类型
                this.cmbDataType.Items.Clear();
                this.lblDataType.Text = MultiLanguage.GetContorlText("变量名：");
                // Fills the list from constData and picks its first entry.
                this.cmbDataType.Items.AddRange(this.constData);
                this.cmbDataType.SelectedIndex = 0;
                this.nudNumber.Enabled = false;
                this.lblVarNameTip.Visible = true;
            }
            else if (this.cmbDataSource.SelectedIndex == 2) //数据类型切换为字段列表
            {
                this.checkSharedVariable.Checked = false;
                this.checkSharedVariable.Enabled = false;
                this.palDataColumn.Visible = true;
                this.txtSharedVariableExample.Enabled = false;
                this.cmbDataType.Items.Clear();
                this.lblDataType.Text = MultiLanguage.GetContorlText("字段名：");
                // The field list comes from the column names of the loaded Excel table. If there
                // is no table or it has no columns, cmbDataType stays empty with nothing selected.
                if (ShareMemery.PrintExcel != null)
                {
                    if (ShareMemery.PrintExcel.ExcelData != null)
                    {
                        if (this.cmbDataType.Items.Count == 0)
                        {
                            DataTable dt = ShareMemery.PrintExcel.ExcelData;

                            foreach (DataColumn column in dt.Columns)
                            {
                                this.cmbDataType.Items.Add(column.ColumnName);
                                this.cmbDataType.SelectedIndex = 0;
                            }
                        }
                    }
                }
                this.nudNumber.Enabled = false;
                this.lblVarNameTip.Visible = false;
            }
            else if (this.cmbDataSource.SelectedIndex == 3) /*变量序列号*/
            {
                this.checkSharedVariable.Checked = false;
                this.checkSharedVariable.Enabled = false;
                this.palDataColumn.Visible = true;
                this.txtSharedVariableExample.Enabled = true;
                //数据类型
                this.cmbDataType.Items.Clear();
                this.lblDataType.Text = MultiLanguage.GetContorlText("递增类型：");
                // Fills the list from serialNumberData and picks its first entry.
                this.cmbDataType.Items.AddRange(this.serialNumberData);
                this.cmbDataType.SelectedIndex = 0;
                this.nudNumber.Enabled = false;
                this.lblVarNameTip.Visible = false;
            }
            else
            {
                // This branch does not re-check checkSharedVariable, so the box stays unchecked
                // after leaving indexes 1 to 3.
                this.checkSharedVariable.Enabled = true;
                this.txtSharedVariableExample.Enabled = true;
                this.palDataColumn.Visible = false;
                this.nudNumber.Enabled = true;
                this.lblVarNameTip.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only on an explicit dispose. The base class
            // then disposes the form itself.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
