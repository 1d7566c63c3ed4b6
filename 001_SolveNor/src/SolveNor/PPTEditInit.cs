/*
 * Builds the editor around a PowerPoint application. It creates the shared tag set and a Windows
 * Forms chart wrapped by the chart manager that InitChart fills, then hooks the editor's handlers
 * to presentation, window and selection events.
 */
using System;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using GeneralLib;

namespace SolveNor
{
    public partial class PPTEdit
    {
        public PPTEdit(PowerPoint.Application app)
        {
            PPT = app;
            TagSet = new TagSet();
            chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            SlideChart = new ManageChart();
            // SlideChart is created once here and reused for every chart that InitChart draws.
            SlideChart.MsChart = chart;

            //PPT事件
            PPT.PresentationSave += PPT_PresentationSave;
            PPT.PresentationClose += PPT_PresentationClose;
            PPT.PresentationBeforeSave += PPT_PresentationBeforeSave;
            PPT.AfterNewPresentation += PPT_AfterNewPresentation;
            PPT.AfterPresentationOpen += PPT_AfterPresentationOpen;
            PPT.WindowActivate += PPT_WindowActivate;
            PPT.SlideSelectionChanged += PPT_SlideSelectionChanged;
            PPT.WindowSelectionChange += PPT_WindowSelectionChange;
        }
    }
}
