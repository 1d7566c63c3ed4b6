// Stand-in for the Office core library (Microsoft.Office.Core): only the enums and the TextFrame2
// members the add-in uses. Values are those of the real library (msoTrue = -1).
namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateMixed = -2, msoTriStateToggle = -3 }

    public enum MsoAutoShapeType { msoShapeRectangle = 1, msoShapeRoundedRectangle = 5 }

    public enum MsoAutoSize { msoAutoSizeMixed = -2, msoAutoSizeNone = 0, msoAutoSizeShapeToFitText = 1, msoAutoSizeTextToFitShape = 2 }

    public enum MsoCTPDockPositionRestrict
    {
        msoCTPDockPositionRestrictNone = 0, msoCTPDockPositionRestrictNoChange = 1,
        msoCTPDockPositionRestrictNoHorizontal = 2, msoCTPDockPositionRestrictNoVertical = 3
    }

    public enum MsoHorizontalAnchor { msoHorizontalAnchorMixed = -2, msoAnchorNone = 1, msoAnchorCenter = 2 }

    public enum MsoVerticalAnchor { msoVerticalAnchorMixed = -2, msoAnchorTop = 1, msoAnchorTopBaseline = 2, msoAnchorMiddle = 3, msoAnchorBottom = 4, msoAnchorBottomBaseLine = 5 }

    public enum MsoShapeType { msoAutoShape = 1, msoPicture = 13, msoPlaceholder = 14, msoTextBox = 17, msoTable = 19 }

    public enum MsoTextOrientation { msoTextOrientationHorizontal = 1 }

    public enum MsoZOrderCmd { msoBringToFront = 0, msoSendToBack = 1, msoBringForward = 2, msoSendBackward = 3 }

    /// <summary>Size of a ribbon control (RibbonButton.ControlSize of the VSTO ribbon).</summary>
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }

    /// <summary>Second-generation text frame of a shape; only AutoSize is used (stored, no layout effect).</summary>
    public class TextFrame2
    {
        public MsoAutoSize AutoSize { get; set; }
    }
}
