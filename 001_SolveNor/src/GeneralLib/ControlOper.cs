/*
 * Windows Forms helpers for grids, check controls, list views and form placement. AryToDataGrid
 * and AryFromDataGrid are a pair: row 0 of the array holds the column headers and each later row
 * is one grid row. Form placement prefers the first non-primary screen and falls back to the
 * primary one. Form dragging goes through two imported Win32 calls. Most failures are written
 * through SystemLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Drawing;

namespace GeneralLib
{
    class ControlOper
    {
        [DllImport("User32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("User32.dll")]
        private static extern int ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern void SetProcessDPIAware();

        /// <summary>
        /// Out-of-range values are refused before assignment, because NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum; the caller gets false and the
        /// control keeps its old value.
        /// </summary>
        public static bool TrySetNumericUpDownValue(NumericUpDown ctl, decimal value)
        {
            try
            {
                if (value >= ctl.Minimum && value <= ctl.Maximum)
                {
                    ctl.Value = value;
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Existing rows and columns are cleared first. A 3x2 array gives 2 headers from row 0 and
        /// 2 data rows, where array row r goes to grid row r-1. Each row is then set to the header
        /// height.
        /// </summary>
        public static void AryToDataGrid(DataGridView grid, string[,] aryTable)
        {
            grid.Rows.Clear();
            grid.Columns.Clear();
            int nRows = aryTable.GetLength(0);
            int nCols = aryTable.GetLength(1);
            if (nRows > 0 && nCols > 0)
            {
                grid.RowCount = nRows-1;
                grid.ColumnCount = nCols;
                for (int c = 0; c < nCols; c++)
                {
                    grid.Columns[c].HeaderText = aryTable[0, c];
                }
                for (int r = 1; r < nRows; r++)
                {
                    for (int c = 0; c < nCols; c++)
                    {
                        grid.Rows[r-1].Cells[c].Value = aryTable[r, c];
                    }
                }
                SetGridRowH(grid, false);
            }
        }

        /// <summary>
        /// The array is always one row taller than grid.RowCount, with row 0 holding the headers,
        /// so it is null only when the grid has no columns. Null cell values become empty strings;
        /// this includes the new-row line when the grid shows one.
        /// </summary>
        public static string[,] AryFromDataGrid(DataGridView grid)
        {
            string[,] aryTable = null;
            int nRows = 1 + grid.RowCount;
            int nCols = grid.ColumnCount;
            if (nRows > 0 && nCols > 0)
            {
                aryTable = new string[nRows, nCols];
                for (int c = 0; c < nCols; c++)
                {
                    aryTable[0, c] = grid.Columns[c].HeaderText;
                }
                for (int r = 1; r < nRows; r++)
                {
                    for (int c = 0; c < nCols; c++)
                    {
                        // A cell that fails to read is logged and leaves its array entry null, and
                        // the copy goes on with the next cell.
                        try
                        {
                            if (grid.Rows[r - 1].Cells[c].Value != null)
                            {
                                aryTable[r, c] = grid.Rows[r - 1].Cells[c].Value.ToString();
                            }
                            else
                            {
                                aryTable[r, c] = "";
                            }
                        }
                        catch(Exception ex)
                        {
                            SystemLog.WriterLog(ex, false);
                        }
                    }
                }
            }
            return aryTable;
        }

        public static void AutoSizeDataGridViewColumn(DataGridView objGrid)
        {
            try
            {
                for (int i = 0; i < objGrid.Columns.Count; i++)
                {
                    // Each column is switched to AllCells and then to Fill, so Fill is the mode
                    // left in effect.
                    objGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    objGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }


        /// <summary>
        /// Scans the sibling controls under the same parent and returns the first checked
        /// RadioButton, or null. Controls of other types fail the cast and are skipped by the empty
        /// catch. The button must have a parent, because that access sits outside the try.
        /// </summary>
        public static RadioButton GetChecked(RadioButton anyRadioButton)
        {
            RadioButton found = null;

            System.Windows.Forms.Control parentC = anyRadioButton.Parent;
            foreach (System.Windows.Forms.Control otherC in parentC.Controls)
            {
                try
                {
                    RadioButton otherR = (RadioButton)otherC;
                    if (otherR.Checked)
                    {
                        found = otherR;
                        break;
                    }
                }
                catch
                {
                }
            }
            return found;
        }

        public static void SelectAllListViewItem(ListView lvwObj, bool isChecked)
        {
            for (int i = 0; i < lvwObj.Items.Count; i++)
                lvwObj.Items[i].Checked = isChecked;
        }

        public static void SelectAllCheckListBox(CheckedListBox checkListBox, bool isChecked)
        {
            for (int i = 0; i < checkListBox.Items.Count; i++)
                checkListBox.SetItemChecked(i, isChecked);
        }

        public static void InitFormScale(Form obj)
        {
            try
            {
                foreach (Control ctrl in obj.Controls)
                {
                }
            }
            catch (Exception exp)
            {
                SystemLog.WriterLog(exp);
            }
        }

        /// <summary>
        /// Aligns the check box vertically with the list view's header. If the list is empty, a
        /// throwaway item "A" is added so Items[0].Position exists, and it is removed afterwards.
        /// Example: Top 10, first item Y 20, box height 14 gives 10 + 3 + 2 = 15.
        /// </summary>
        public static void SetPosCheckBoxToListViewHead(ListView lvw, CheckBox chk)
        {
            ListViewItem testItem = null;
            if (lvw.Items.Count < 1)
                testItem = lvw.Items.Add("A");
            chk.Top = lvw.Top + (lvw.Items[0].Position.Y - chk.Height) / 2 + 2;
            if (testItem != null)
                testItem.Remove();
        }


        /// <summary>
        /// Walks every descendant depth-first. A RadioButton or CheckBox whose Name is in the list
        /// is checked. Controls not in the list are left as they are; nothing is ever unchecked.
        /// </summary>
        public static void SetControlCheck(System.Windows.Forms.Control oCtrlContainer, List<string> lstControlCheck)
        {
            foreach (System.Windows.Forms.Control ctrl in oCtrlContainer.Controls)
            {
                if (lstControlCheck.Contains(ctrl.Name))
                {
                    if (ctrl is RadioButton)
                    {
                        RadioButton oRadioButton = ctrl as RadioButton;
                        oRadioButton.Checked = true;
                    }
                    if (ctrl is CheckBox)
                    {
                        CheckBox oChk = ctrl as CheckBox;
                        oChk.Checked = true;
                    }
                }
                if (ctrl.HasChildren)
                    SetControlCheck(ctrl, lstControlCheck);
            }
        }

        /// <summary>
        /// Releasing capture and then sending WM_NCLBUTTONDOWN with HTCAPTION (0xA1, 2) makes
        /// Windows drag the window as if its title bar were held. This is meant to be called from a
        /// MouseDown handler.
        /// </summary>
        public static void MoveControl(IntPtr hWnd)
        {
            ReleaseCapture();
            SendMessage(hWnd, 0xA1, 2, 0);
        }

        /// <summary>
        /// Clamps the form inside the screen chosen by GetSecondScreen. The upper bounds use that
        /// screen's edges, but the lower bounds are fixed at 0. Example: screen Left 1920, Width
        /// 1920, form Width 800 gives a left limit of 3040.
        /// </summary>
        public static void CheckMoveRange(Form oForm)
        {
            Screen oScreen = GetSecondScreen();
            int max = oScreen.Bounds.Left + oScreen.Bounds.Width - oForm.Width;
            if (oForm.Left > max) oForm.Left = max;
            if (oForm.Left < 0) oForm.Left = 0;

            max = oScreen.Bounds.Top + oScreen.Bounds.Height - oForm.Height;
            if (oForm.Top > max) oForm.Top = max;
            if (oForm.Top < 0) oForm.Top = 0;
        }

        /// <summary>
        /// Centres the form on the first non-primary screen when asked, otherwise on the primary
        /// one. Example: bounds 0..1920 with a form 800 wide gives x = (0 + 1920 - 800) / 2 = 560.
        /// </summary>
        public static void CenterForm(Form oForm, bool toSecondScreen)
        {
            Screen screen = null;
            if (toSecondScreen)
            {
                foreach (Screen ss in Screen.AllScreens)
                {
                    if (!ss.Primary)
                    {
                        screen = ss;
                        break;
                    }
                }
            }
            if (screen == null)
                screen = Screen.PrimaryScreen;
            oForm.Location = new Point((screen.Bounds.Left + screen.Bounds.Right - oForm.Width) / 2, (screen.Bounds.Top + screen.Bounds.Bottom - oForm.Height) / 2);
        }

        /// <summary>
        /// Returns the first non-primary screen in Screen.AllScreens order, falling back to the
        /// primary screen on a one-monitor system.
        /// </summary>
        public static Screen GetSecondScreen()
        {
            Screen secondScreen = null;
            foreach (Screen scr in Screen.AllScreens)
            {
                if (!scr.Primary)
                {
                    secondScreen = scr;
                    break;
                }
            }
            if (secondScreen == null)
                secondScreen = Screen.PrimaryScreen;
            return secondScreen;
        }

        /// <summary>
        /// Builds a pre-order list of the control tree. With lst null, a new list is started with
        /// obj itself first. With a list passed in, only obj's descendants are appended, and the
        /// same list instance is returned.
        /// </summary>
        public static List<Control> GetControls(Control obj, List<Control> lst)
        {
            List<Control> lstControl = null;
            if (lst == null)
            {
                lstControl = new List<Control>();
                lstControl.Add(obj);
            }
            else
                lstControl = lst;
            foreach (Control temp in obj.Controls)
            {
                lstControl.Add(temp);
                if (temp.Controls.Count > 0)
                    lstControl = GetControls(temp, lstControl);
            }
            return lstControl;
        }

        /// <summary>
        /// Sets every row to the header height. With fillGrid, the grid height minus the header and
        /// 4 px is split evenly instead, so RowCount must be above zero. Example: height 300,
        /// header 40, 8 rows gives 256 / 8 = 32.
        /// </summary>
        public static void SetGridRowH(DataGridView grid, bool fillGrid = false)
        {
            int newH = grid.ColumnHeadersHeight;
            if (fillGrid)
                newH = (grid.Height - grid.ColumnHeadersHeight - 4) / grid.RowCount;
            for (int i = 0; i < grid.Rows.Count; i++)
                grid.Rows[i].Height = newH;
        }
    }	
}
