// Stand-in for the PowerPoint object model (Microsoft.Office.Interop.PowerPoint): the application,
// its open presentations, windows, selection, events and the slide show. In memory; the host
// program drives it through these public members (Presentations.Add/Open, Slide.Select,
// SlideShowSettings.Run, SlideShowView.Next ...), which raise the events the real host raises.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public delegate void EApplication_PresentationSaveEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationCloseEventHandler(Presentation Pres);
    public delegate void EApplication_PresentationBeforeSaveEventHandler(Presentation Pres, ref bool Cancel);
    public delegate void EApplication_AfterNewPresentationEventHandler(Presentation Pres);
    public delegate void EApplication_AfterPresentationOpenEventHandler(Presentation Pres);
    public delegate void EApplication_WindowActivateEventHandler(Presentation Pres, DocumentWindow Wn);
    public delegate void EApplication_SlideSelectionChangedEventHandler(SlideRange SldRange);
    public delegate void EApplication_WindowSelectionChangeEventHandler(Selection Sel);
    public delegate void EApplication_SlideShowBeginEventHandler(SlideShowWindow Wn);
    public delegate void EApplication_SlideShowNextSlideEventHandler(SlideShowWindow Wn);
    public delegate void EApplication_SlideShowEndEventHandler(Presentation Pres);

    public class Application
    {
        public Application() { Presentations = new Presentations(this); }

        public event EApplication_PresentationSaveEventHandler PresentationSave;
        public event EApplication_PresentationCloseEventHandler PresentationClose;
        public event EApplication_PresentationBeforeSaveEventHandler PresentationBeforeSave;
        public event EApplication_AfterNewPresentationEventHandler AfterNewPresentation;
        public event EApplication_AfterPresentationOpenEventHandler AfterPresentationOpen;
        public event EApplication_WindowActivateEventHandler WindowActivate;
        public event EApplication_SlideSelectionChangedEventHandler SlideSelectionChanged;
        public event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
        public event EApplication_SlideShowBeginEventHandler SlideShowBegin;
        public event EApplication_SlideShowNextSlideEventHandler SlideShowNextSlide;
        public event EApplication_SlideShowEndEventHandler SlideShowEnd;

        public Presentations Presentations { get; }
        public Presentation ActivePresentation { get; private set; }
        public DocumentWindow ActiveWindow => ActivePresentation?.Window;
        /// <summary>
        /// Writable here with a fixed default; in PowerPoint, Version is read-only and reports the
        /// installed version.
        /// </summary>
        public string Version { get; set; } = "16.0";
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;

        /// <summary>
        /// Does nothing here, while PowerPoint's Application.Activate brings its window to the
        /// foreground.
        /// </summary>
        public void Activate() { }

        /// <summary>Closes every presentation (PresentationClose for each) and hides the application.</summary>
        public void Quit()
        {
            // PowerPoint's Quit ends the application, while here the object stays usable after
            // Quit, so Presentations can still be added or opened.
            quitting = true;
            foreach (Presentation p in Presentations) p.Close();
            quitting = false;
            Visible = MsoTriState.msoFalse;
        }

        bool quitting;

        /// <summary>Makes a presentation the active one; raises WindowActivate and selects its current slide.</summary>
        internal void Activate(Presentation p)
        {
            if (p == ActivePresentation) return;
            ActivePresentation = p;
            if (p == null) return;
            WindowActivate?.Invoke(p, p.Window);
            if (p.Slides.Count > 0) p.Slides[Math.Min(Math.Max(p.Window.SlideIndex, 1), p.Slides.Count)].Select();
            else SetSelection(new Selection(this, PpSelectionType.ppSelectionNone, new SlideRange(this), new ShapeRange()), p);
        }

        internal void Opened(Presentation p, bool isNew, bool withWindow)
        {
            if (withWindow) ActivePresentation = p;
            if (isNew) AfterNewPresentation?.Invoke(p); else AfterPresentationOpen?.Invoke(p);
            if (withWindow) { ActivePresentation = null; Activate(p); }
        }

        internal void Closed(Presentation p)
        {
            PresentationClose?.Invoke(p);
            if (ActivePresentation != p) return;
            ActivePresentation = null;
            if (!quitting) Activate(Presentations.Count > 0 ? Presentations[Presentations.Count] : null);
        }

        internal bool BeforeSave(Presentation p) { bool cancel = false; PresentationBeforeSave?.Invoke(p, ref cancel); return !cancel; }
        internal void Saved(Presentation p) => PresentationSave?.Invoke(p);

        /// <summary>Replaces the window's selection and raises the selection events.</summary>
        internal void SetSelection(Selection sel, Presentation p)
        {
            bool slideChanged = p.Window.Selection?.SlideRange.Count != sel.SlideRange.Count
                || (sel.SlideRange.Count > 0 && p.Window.Selection.SlideRange[1] != sel.SlideRange[1]);
            p.Window.Selection = sel;
            if (sel.SlideRange.Count > 0) p.Window.SlideIndex = sel.SlideRange[1].SlideIndex;
            if (sel.Type == PpSelectionType.ppSelectionSlides || slideChanged) SlideSelectionChanged?.Invoke(sel.SlideRange);
            WindowSelectionChange?.Invoke(sel);
        }

        internal void ShowBegin(SlideShowWindow w) { SlideShowBegin?.Invoke(w); SlideShowNextSlide?.Invoke(w); }
        internal void ShowNext(SlideShowWindow w) => SlideShowNextSlide?.Invoke(w);
        internal void ShowEnd(Presentation p) => SlideShowEnd?.Invoke(p);
    }

    public class Presentations : IEnumerable
    {
        readonly Application app;
        internal readonly List<Presentation> List = new List<Presentation>();
        int untitled;
        internal Presentations(Application app) { this.app = app; }

        public int Count => List.Count;
        public Presentation this[object Index] => Util.Item(List, Index, p => p.Name);
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
        public Application Application => app;

        /// <summary>New empty deck "PresentationN" (not saved: Path is ""); raises AfterNewPresentation and WindowActivate.</summary>
        public Presentation Add(MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            var p = new Presentation(app, "Presentation" + (++untitled));
            List.Add(p);
            app.Opened(p, true, WithWindow != MsoTriState.msoFalse);
            return p;
        }

        /// <summary>Reads a file written by Save/SaveAs/SaveCopyAs; raises AfterPresentationOpen and WindowActivate.</summary>
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue)
        {
            string full = System.IO.Path.GetFullPath(FileName);
            var open = List.FirstOrDefault(x => string.Equals(x.FullName, full, StringComparison.OrdinalIgnoreCase));
            if (open != null) { if (WithWindow != MsoTriState.msoFalse) app.Activate(open); return open; }
            if (!File.Exists(full)) throw new COMException("PowerPoint could not open the file " + FileName);
            var p = new Presentation(app, Untitled == MsoTriState.msoTrue ? "Presentation" + (++untitled) : System.IO.Path.GetFileName(full));
            PresentationFile.Read(p, full);
            if (Untitled != MsoTriState.msoTrue) p.SetFile(full);
            p.ReadOnly = ReadOnly;
            List.Add(p);
            app.Opened(p, false, WithWindow != MsoTriState.msoFalse);
            return p;
        }
    }

    public interface _Presentation
    {
        Tags Tags { get; }
        Slides Slides { get; }
        SlideShowWindow SlideShowWindow { get; }
    }

    public class Presentation : _Presentation
    {
        internal Presentation(Application app, string name)
        {
            Application = app; Name = name; FullName = name; Path = "";
            Slides = new Slides(this); Window = new DocumentWindow(this);
            SlideShowSettings = new SlideShowSettings(this);
        }

        internal int NextSlideID = 256;
        internal DocumentWindow Window;
        public Application Application { get; }
        public Slides Slides { get; }
        public Tags Tags { get; } = new Tags();
        public Master SlideMaster { get; } = new Master();
        public SlideShowWindow SlideShowWindow { get; internal set; }
        public SlideShowSettings SlideShowSettings { get; }
        public string FullName { get; private set; }
        public string Path { get; private set; }
        public string Name { get; private set; }
        public MsoTriState ReadOnly { get; internal set; }
        /// <summary>The deck's one document window.</summary>
        public DocumentWindows Windows => new DocumentWindows(Window);

        internal void SetFile(string full) { FullName = full; Path = System.IO.Path.GetDirectoryName(full); Name = System.IO.Path.GetFileName(full); }

        /// <summary>Writes to FullName; an unsaved deck (Path "") throws like the real host without a file name.</summary>
        public void Save()
        {
            if (Path == "") throw new COMException("Presentation has never been saved: " + Name);
            SaveAs(FullName);
        }

        /// <summary>
        /// FileFormat and EmbedTrueTypeFonts are ignored here, so PresentationFile.Write alone
        /// decides what is written; PowerPoint writes the file in the format FileFormat names.
        /// </summary>
        public void SaveAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
        {
            if (!Application.BeforeSave(this)) return;
            string full = System.IO.Path.GetFullPath(FileName);
            PresentationFile.Write(this, full);
            SetFile(full);
            Application.Saved(this);
        }

        /// <summary>Writes a copy; FullName/Path/Name stay as they are.</summary>
        public void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed)
            => PresentationFile.Write(this, System.IO.Path.GetFullPath(FileName));

        /// <summary>Ends a running show, removes the deck and raises PresentationClose.</summary>
        public void Close()
        {
            if (!Application.Presentations.List.Contains(this)) return;
            SlideShowWindow?.View.Exit();
            Application.Presentations.List.Remove(this);
            Application.Closed(this);
        }
    }

    public class DocumentWindow
    {
        internal DocumentWindow(Presentation p) { Presentation = p; }
        internal int SlideIndex = 1;
        public Presentation Presentation { get; }
        public Application Application => Presentation.Application;
        public Pane ActivePane { get; } = new Pane();
        public Selection Selection { get; internal set; }
        public void Activate() => Application.Activate(Presentation);
    }

    public class DocumentWindows : IEnumerable
    {
        readonly DocumentWindow[] list;
        internal DocumentWindows(DocumentWindow w) { list = new[] { w }; }
        public int Count => list.Length;
        public DocumentWindow this[int Index] => Util.Item(list, Index, w => null);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class Pane
    {
        public PpViewType ViewType { get; set; } = PpViewType.ppViewNormal;
    }

    public class Selection
    {
        internal Selection(Application app, PpSelectionType type, SlideRange slides, ShapeRange shapes)
        { Application = app; Type = type; SlideRange = slides; ShapeRange = shapes; }
        public Application Application { get; }
        public PpSelectionType Type { get; }
        public SlideRange SlideRange { get; }
        public ShapeRange ShapeRange { get; }
    }

    public class SlideRange : IEnumerable
    {
        readonly List<Slide> list;
        internal SlideRange(Application app, params Slide[] slides) { Application = app; list = slides.ToList(); }
        public Application Application { get; }
        public int Count => list.Count;
        public Slide this[object Index] => Util.Item(list, Index, s => s.Name);
        public IEnumerator GetEnumerator() => list.ToArray().GetEnumerator();
    }

    public class ShapeRange : IEnumerable
    {
        internal readonly List<Shape> List;
        internal ShapeRange(params Shape[] shapes) { List = shapes.ToList(); }
        public int Count => List.Count;
        public Shape this[object Index] => Util.Item(List, Index, s => s.Name);
        public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();
        /// <summary>Id/Name of a single-shape range (the real host throws for several shapes).</summary>
        public int Id => Single().Id;
        public string Name => Single().Name;
        Shape Single() => List.Count == 1 ? List[0] : throw new COMException("This member can only be accessed for a single shape.");
    }

    /// <summary>Starts a show over the presentation (the host's F5 / Shift+F5).</summary>
    public class SlideShowSettings
    {
        readonly Presentation pres;
        internal SlideShowSettings(Presentation p) { pres = p; }
        /// <summary>First slide of the show (1-based); 0 or less starts at slide 1.</summary>
        public int StartingSlide { get; set; }

        /// <summary>Creates the show window and raises SlideShowBegin, then SlideShowNextSlide.</summary>
        public SlideShowWindow Run()
        {
            if (pres.SlideShowWindow != null) return pres.SlideShowWindow;
            if (pres.Slides.Count == 0) throw new COMException("No slides to show.");
            var w = new SlideShowWindow(pres);
            // Clamps the start into 1..Count and applies it on every run. PowerPoint uses
            // StartingSlide only when RangeType is ppShowSlideRange, and this stub has no
            // RangeType.
            w.View.Position = Math.Min(Math.Max(StartingSlide, 1), pres.Slides.Count);
            pres.SlideShowWindow = w;
            pres.Application.ShowBegin(w);
            return w;
        }
    }

    public class SlideShowWindow
    {
        internal SlideShowWindow(Presentation p) { Presentation = p; View = new SlideShowView(this); }
        public Presentation Presentation { get; }
        public SlideShowView View { get; }
        public Application Application => Presentation.Application;
        /// <summary>Raised by Activate: the host gives its show window the keyboard.</summary>
        public event EventHandler Activated;
        public void Activate() { Activated?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Current slide of a show; moving raises SlideShowNextSlide, leaving raises SlideShowEnd.</summary>
    public class SlideShowView
    {
        readonly SlideShowWindow wn;
        internal int Position;
        internal SlideShowView(SlideShowWindow w) { wn = w; }
        Slides Slides => wn.Presentation.Slides;
        bool Running => wn.Presentation.SlideShowWindow == wn;

        public Slide Slide => Running ? Slides[Math.Min(Position, Slides.Count)] : throw new COMException("The slide show has ended.");
        public int CurrentShowPosition => Position;

        public void GotoSlide(int Index)
        {
            if (!Running) throw new COMException("The slide show has ended.");
            if (Index < 1 || Index > Slides.Count) throw new COMException("Slide index out of range: " + Index);
            Position = Index;
            wn.Application.ShowNext(wn);
        }

        /// <summary>Next slide; on the last slide the show ends.</summary>
        public void Next() { if (Running && Position >= Slides.Count) Exit(); else GotoSlide(Position + 1); }
        public void Previous() { if (Position > 1) GotoSlide(Position - 1); }
        public void First() => GotoSlide(1);
        public void Last() => GotoSlide(Slides.Count);

        public void Exit()
        {
            if (!Running) return;
            wn.Presentation.SlideShowWindow = null;
            wn.Application.ShowEnd(wn.Presentation);
        }
    }

    static class Util
    {
        /// <summary>1-based item by number, or by name when the index is a string; absent items throw like COM.</summary>
        internal static T Item<T>(IList<T> list, object index, Func<T, string> name)
        {
            if (index is string s)
            {
                foreach (var x in list) if (string.Equals(name(x), s, StringComparison.OrdinalIgnoreCase)) return x;
                throw new COMException("Item " + s + " not found in the collection.");
            }
            int i = Convert.ToInt32(index);
            if (i < 1 || i > list.Count) throw new COMException("Index " + i + " out of range (1.." + list.Count + ").");
            return list[i - 1];
        }
    }
}
