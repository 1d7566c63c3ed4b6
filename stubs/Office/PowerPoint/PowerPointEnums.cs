// Stand-in for the PowerPoint object model (Microsoft.Office.Interop.PowerPoint): the enums the
// add-in uses, with the numeric values of the real type library.
namespace Microsoft.Office.Interop.PowerPoint
{
    /// <summary>
    /// Each enum here declares only some of the library's members, with the library's values, so
    /// other values of the real type library have no name in this stub.
    /// </summary>
    public enum PpBulletType { ppBulletMixed = -2, ppBulletNone = 0, ppBulletUnnumbered = 1, ppBulletNumbered = 2, ppBulletPicture = 3 }

    public enum PpNumberedBulletStyle { ppBulletAlphaLCPeriod = 0, ppBulletAlphaUCPeriod = 1, ppBulletArabicParenRight = 2, ppBulletArabicPeriod = 3 }

    public enum PpParagraphAlignment { ppAlignmentMixed = -2, ppAlignLeft = 1, ppAlignCenter = 2, ppAlignRight = 3, ppAlignJustify = 4 }

    public enum PpSaveAsFileType { ppSaveAsPresentation = 1, ppSaveAsDefault = 11, ppSaveAsOpenXMLPresentation = 24 }

    public enum PpSelectionType { ppSelectionNone = 0, ppSelectionSlides = 1, ppSelectionShapes = 2, ppSelectionText = 3 }

    public enum PpSlideLayout { ppLayoutTitle = 1, ppLayoutText = 2, ppLayoutTitleOnly = 11, ppLayoutBlank = 12, ppLayoutObject = 16 }

    public enum PpViewType
    {
        ppViewSlide = 1, ppViewSlideMaster = 2, ppViewNotesPage = 3, ppViewHandoutMaster = 4, ppViewNotesMaster = 5,
        ppViewOutline = 6, ppViewSlideSorter = 7, ppViewTitleMaster = 8, ppViewNormal = 9, ppViewPrintPreview = 10,
        ppViewThumbnails = 11, ppViewMasterThumbnails = 12
    }
}
