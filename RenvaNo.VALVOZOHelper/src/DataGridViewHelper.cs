/*
 * Reads column header texts from a wrapped DataGridView, and collects one named field's values
 * from the selected rows of any grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenvaNo.VALVOZOHelper
{
    public class DataGridViewHelper
    {
        private DataGridView _dgv;

        /// <summary>
        /// Private, so an instance can only be made through the constructor that takes a grid.
        /// </summary>
        private DataGridViewHelper() { 
            
        }

        public DataGridViewHelper(DataGridView dgv) {
            _dgv = dgv;
        }

        public List<String> ColumnHeadTexts(bool OnlyVisiable= false) {
            List<string> colTexts = new List<string>();

            foreach (DataGridViewColumn dgvCol in _dgv.Columns)
            { 
                // With OnlyVisiable set, hidden columns are skipped; otherwise every header is
                // returned in Columns collection order.
                if( OnlyVisiable ){
                    if (!dgvCol.Visible) {
                        continue;
                    }
                }
                colTexts.Add(dgvCol.HeaderText);
            }
            return colTexts;
        }

        public static List<String> getSelectedFieldValueList(DataGridView dgv, string FieldName)
        {
            List<string> selList = new List<string>();
            //一条都没有记录选中
            if (dgv == null || dgv.Rows.Count == 0)
            {
                return selList;
            }
            else
            {
                Object oRet = null;
                for (int i = 0; i < dgv.SelectedRows.Count; i++)
                {
                    // FieldName is looked up by column name on each selected row; null cell values
                    // are left out, so the list can be shorter than the selection.
                    oRet = dgv.SelectedRows[i].Cells[FieldName].Value;
                    if (oRet != null) selList.Add(oRet.ToString());
                }
                return selList;
            }
        }
    }
}
