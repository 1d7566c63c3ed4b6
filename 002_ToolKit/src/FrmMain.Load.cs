/*
 * Load handler for the main window. It subscribes to the shared Program.SDK events, timers and
 * double-click editors, applies the saved language to the form and to LanText, and builds the
 * keypad-info rows from the translated captions. It then restores the USB or TCP choice from
 * settings, clears the displayed data, starts the help timer and finally starts a connection.
 * IsLoading is true for all of this except the last step.
 */
using System;
using System.Windows.Forms;

namespace ToolKit
{
    public partial class FrmMain
    {
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Set before any control below is changed, so events raised by those changes
            // (cboLan.SelectedIndex, the radio buttons) fire while it is true.
            IsLoading = true;
            //设备事件
            MySDK sdk = Program.SDK;
            // Program.SDK is the single MySDK for the process, so these handlers receive every
            // connect result and every reply from its base and keypad managers.
            sdk.OnBaseConnect += SDK_OnBaseConnect;
            sdk.OnReTryConnectEvt += SDK_OnReTryConnectEvt;
            sdk.BaseMng.BaseConfig += BaseMng_BaseConfig;
            sdk.BaseMng.BasicFeature += BaseMng_BasicFeature;
            sdk.BaseMng.BaseMatchCode += BaseMng_BaseMatchCode;
            sdk.BaseMng.BaseModelInfo += BaseMng_BaseModelInfo;
            sdk.BaseMng.BaseModelInfoEx += BaseMng_BaseModelInfoEx;
            sdk.BaseMng.BaseAddConfig += BaseMng_BaseAddConfig;
            sdk.BaseMng.BaseIPAddress += BaseMng_BaseIPAddress;
            sdk.BaseMng.BaseSubnetMask += BaseMng_BaseSubnetMask;
            sdk.BaseMng.BaseGatewayAddress += BaseMng_BaseGatewayAddress;
            sdk.BaseMng.BaseMACAddress += BaseMng_BaseMACAddress;
            sdk.BaseMng.RouterName += BaseMng_RouterName;
            sdk.BaseMng.RouterPwd += BaseMng_RouterPwd;
            sdk.BaseMng.MatchStatus += BaseMng_MatchStatus;
            sdk.BaseMng.MatchStatusEx += BaseMng_MatchStatusEx;
            sdk.KeyMng.KeyConfig += KeyMng_KeyConfig;
            sdk.KeyMng.KeyConfigMatchMode += KeyMng_KeyConfigMatchMode;
            sdk.KeyMng.KeyModelInfo += KeyMng_KeyModelInfo;
            sdk.KeyMng.KeyModelInfoEx += KeyMng_KeyModelInfoEx;
            //定时器
            tmrReConnect.Tick += TmrReConnect_Tick;
            tmrReadWriteKey.Tick += TmrReadWriteKey_Tick;
            tmrHelp.Tick += tmrHelp_Tick;
            // Ticks every 300 ms, but only after it is enabled at the end of loading.
            tmrHelp.Interval = 300;
            //双击修改
            lblBaseID.DoubleClick += lblBaseID_DoubleClick;
            lblBaseChannel.DoubleClick += lblBaseChannel_DoubleClick;
            lblTcpIPAddress.DoubleClick += lblIPAddress_DoubleClick;
            lblTcpGatewayAddress.DoubleClick += lblGatewayAddress_DoubleClick;
            lblTcpSubnetMask.DoubleClick += lblSubnetMask_DoubleClick;
            lblRouterName.DoubleClick += lblRouterName_DoubleClick;
            lblRouterPwd.DoubleClick += lblRouterPwd_DoubleClick;
            numEdit.KeyDown += numEdit_KeyDown;
            numEdit.Leave += numEdit_Leave;
            txtEdit.KeyDown += txtEdit_KeyDown;
            txtEdit.Leave += txtEdit_Leave;
            tabMain.SelectedIndexChanged += tabMain_SelectedIndexChanged;

            //显示设备数据的控件不参与语言切换
            LstLanRemove.AddRange(new Control[] { cboLan, lblBaseID, lblBaseChannel, lblBaseSN, lblTcpIPAddress, lblTcpSubnetMask,
                lblTcpGatewayAddress, lblRouterName, lblRouterPwd, lblKeypadIDRead, lblMatchCount, txtIPAddress, txtBackupMsg,
                txtEdit, numEdit, numKeypadIDSet, numOffTimeSet, txtMatchCode, btnGetBaseMatchCode });
            //语言
            cboLan.Items.Clear();
            // The names come from LanList.xml. MyLanguage has already replaced an unknown saved
            // name with the first one, so IndexOf finds it unless the list is empty, where -1
            // leaves nothing selected.
            foreach (string lan in MyLanguage.GetLanList())
                cboLan.Items.Add(lan);
            cboLan.SelectedIndex = cboLan.Items.IndexOf(MyLanguage.LanCfg.SelectLanName);
            // Must run after LstLanRemove is filled so the controls showing device data keep their
            // text. It must also run before AddKeyParRow, which reads the LanText values that
            // InitLan has just replaced.
            MyLanguage.InitLan(this, LstLanRemove, new LanText());
            ShowVersion();

            AddKeyParRow(LanText.KeyInfoKeyID, "KeyID");
            AddKeyParRow(LanText.KeyInfoHSerial, "HSerial");
            AddKeyParRow(LanText.KeyInfoOffTime, "OffTime");
            AddKeyParRow(LanText.KeyInfoHModel, "HModel");
            AddKeyParRow(LanText.KeyInfoHVer, "HVer");
            AddKeyParRow(LanText.KeyInfoSVer, "SVer");

            //连接方式
            rbtConnectTCP.Checked = Properties.Settings.Default.BaseConnectMode == 2;
            rbtConnectUSB.Checked = !rbtConnectTCP.Checked;
            txtIPAddress.Text = Properties.Settings.Default.BaseConnectIPAdd;
            txtIPAddress.Enabled = rbtConnectTCP.Checked;

            ClearBaseInfo();
            lblKeypadIDRead.Text = "";
            ClearRow();
            ShowBaseBackupInfo(0, "");
            ShowHelp();
            tmrHelp.Enabled = true;
            IsLoading = false;
            // Called with null arguments to make the first connection attempt as soon as loading
            // is done.
            btnConnect_Click(null, null);
        }
    }
}
