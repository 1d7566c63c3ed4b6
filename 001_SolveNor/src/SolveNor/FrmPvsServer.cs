/*
 * Keeps one process-wide PVSServer.MyPVS object and a hidden host form in static fields. Both are
 * created lazily, and only when the SDK type is eSignHand, and both are torn down on exit. The
 * instance vote methods go through the same lazy getter, so they do nothing in other modes.
 */
using System;
using System.Windows.Forms;

namespace SolveNor
{
    /// <summary>
    /// 中心服务（PVS，SDK类型1）的宿主窗体：持有唯一的PVS对象，转发投票开始/停止。
    /// 各使用者（BaseConnect、HardwareManageARS、ARS*）通过GetMyPvs()挂接自己的myPVS_*事件处理。
    /// </summary>
    public partial class FrmPvsServer : Form
    {
        private static FrmPvsServer frmPvs = null;
        private static PVSServer.MyPVS myPvs = null;

        public FrmPvsServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 唯一的宿主窗体（隐藏，不显示）
        /// </summary>
        public static FrmPvsServer GetFrmPvs()
        {
            // Also rebuilds the form after it has been disposed, for example by FreeMyPvs.
            if (frmPvs == null || frmPvs.IsDisposed)
            {
                frmPvs = new FrmPvsServer();
                // Forces the window handle to be created without showing the form.
                frmPvs.CreateControl();
            }
            return frmPvs;
        }

        /// <summary>
        /// PVS对象，非中心服务模式时为null
        /// </summary>
        public static PVSServer.MyPVS GetMyPvs()
        {
            // In any other SDK mode, callers get null and must check for it.
            if (GlobalInfo.GetSdkType() != (int)GlobalInfo.ESdkType.eSignHand) return null;
            if (myPvs == null)
            {
                GetFrmPvs();
                myPvs = new PVSServer.MyPVS();
            }
            return myPvs;
        }

        /// <summary>
        /// 插件退出时释放：停止投票，断开基站，关闭宿主窗体
        /// </summary>
        public static void FreeMyPvs()
        {
            if (myPvs != null)
            {
                myPvs.VoteStop();
                myPvs.BaseConnectClose();
                // Clearing the field lets a later GetMyPvs call build a fresh object.
                myPvs = null;
            }
            if (frmPvs != null && !frmPvs.IsDisposed)
                frmPvs.Dispose();
            frmPvs = null;
        }

        /// <summary>
        /// 开始投票
        /// </summary>
        /// <param name="mode">5 选择/排序，2 表决器，6 抢答/数字，1 签到，15 按键监控</param>
        /// <param name="info">投票参数，如 "1,4,1"</param>
        /// <param name="modifyMode">修改模式</param>
        public void VoteStart(int mode, string info, int modifyMode)
        {
            PVSServer.MyPVS pvs = GetMyPvs();
            if (pvs != null) pvs.VoteStart(mode, info, modifyMode);
        }

        /// <summary>
        /// 停止投票
        /// </summary>
        public void VoteStop()
        {
            PVSServer.MyPVS pvs = GetMyPvs();
            if (pvs != null) pvs.VoteStop();
        }
    }
}
