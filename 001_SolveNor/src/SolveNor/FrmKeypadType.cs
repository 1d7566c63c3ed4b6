/*
 * Lets the user pick a keypad model, adding the current one to the list if it is missing. On OK
 * the choice goes to three places: the static SystemConfig value, the hardware manager's KeyModel
 * and the system configuration under Device/KeypadType.
 */
using System;
using System.Windows.Forms;
using GeneralLib;

namespace SolveNor
{
    /// <summary>
    /// 键盘型号：保存到系统设置 Device/KeypadType，并立即用于硬件管理和键盘参数
    /// </summary>
    public partial class FrmKeypadType : Form
    {
        public FrmKeypadType()
        {
            InitializeComponent();
            GlobalInfo.SysLanguage.SetLanguage(Name, this);
            // 当前型号不在列表中时加入，使其可见
            string keypadType = SystemConfig.KeypadType ?? "";
            if (keypadType.Length > 0 && !cboKeypadType.Items.Contains(keypadType))
                cboKeypadType.Items.Add(keypadType);
            cboKeypadType.SelectedItem = keypadType;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string keypadType = cboKeypadType.Text;
            // Empty text, meaning nothing was chosen, leaves every setting untouched but still
            // closes with OK.
            if (keypadType.Length > 0)
            {
                SystemConfig.KeypadType = keypadType;
                GlobalInfo.hardwareManage.KeyModel = keypadType;
                GlobalInfo.sysConfig.WriteSysConfig("Device", "KeypadType", keypadType);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
