/*
 * Builds the multi-question comparison chart. Each checked list item names a slide, and each found
 * slide that has options becomes one series of option counts. All series are padded to the largest
 * option count before they are drawn.
 */
using System;
using System.Collections.Generic;
using GeneralLib;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace SolveNor
{
    public partial class FrmAnalyzeSlide
    {
        /// <summary>
        /// 多题分项对比：每道勾选的题目一个系列，横轴为选项（取第一题的选项文字）
        /// </summary>
        private void ShowChartMultiComp()
        {
            try
            {
                // Hidden first, so an early return or a logged error leaves no stale chart.
                MSChart.Visible = false;
                List<string> lstLegend = new List<string>();
                List<double[]> lstData = new List<double[]>();
                string[] aryOptionText = null;
                int maxCount = 0;
                for (int i = 0; i < lvwSlide.CheckedItems.Count; i++)
                {
                    // Tags may be quoted; trimming turns '256' into 256 before the slide-ID
                    // lookup.
                    string strTID = lvwSlide.CheckedItems[i].Tag.ToString().Trim('\'');
                    PowerPoint.Slide sld = null;
                    try
                    {
                        sld = Globals.TorteNixARSAddIn.Application.ActivePresentation.Slides.FindBySlideID(ConvertOper.Convert(strTID).ToInt);
                    }
                    catch { }
                    // A failed lookup leaves sld null, so that item is skipped rather than ending
                    // the whole chart.
                    if (sld == null) continue;
                    int count = PPTEdit.GetChartOptionCount(sld);
                    if (count < 1) continue;
                    // Axis labels come only from the first usable slide.
                    if (aryOptionText == null) aryOptionText = PPTOper.GetOptionTextBySlide(sld, count);
                    if (count > maxCount) maxCount = count;
                    lstData.Add(PPTEdit.GetSlideOptionCounts(sld, count, false));
                    // Series names must differ, so the list number leads the title.
                    lstLegend.Add(lvwSlide.CheckedItems[i].Text + ". " + lvwSlide.CheckedItems[i].SubItems[1].Text);
                }
                // With no usable slide, the chart stays hidden.
                if (lstData.Count < 1) return;
                for (int i = 0; i < lstData.Count; i++)
                {
                    double[] ary = lstData[i];
                    // Array.Resize fills new cells with 0, so a 3-option slide shown beside a
                    // 5-option one gets counts like [4,2,1,0,0].
                    Array.Resize(ref ary, maxCount);
                    lstData[i] = ary;
                }
                ShowChartData(lstLegend.ToArray(), PPTEdit.PadOptionText(aryOptionText, maxCount), lstData);
                MSChart.Visible = true;
            }
            catch (Exception e)
            {
                SystemLog.WriterLog(e, "");
            }
        }
    }
}
