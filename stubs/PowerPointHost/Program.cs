// Plays PowerPoint for the add-in: starts it the way the VSTO loader does and runs the host window.
using System;
using System.IO;
using Microsoft.Office.Core;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using WinForms = System.Windows.Forms;

namespace PowerPointHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            WinForms.Application.EnableVisualStyles();
            PowerPoint.Application app = new PowerPoint.Application();
            // Below 15 the add-in watches the keys itself (HotKey) instead of starting HotKeyServer.exe, a Windows program.
            app.Version = "14.0";
            // The deck's window appears with the host window, which activates it (WindowActivate) once the add-in is loaded.
            PowerPoint.Presentation pres = args.Length > 0
                ? app.Presentations.Open(Path.GetFullPath(args[0]), WithWindow: MsoTriState.msoFalse)
                : app.Presentations.Add(MsoTriState.msoFalse);
            // As PowerPoint's File > New, a new presentation starts with one title slide (Presentations.Add makes an empty one).
            if (args.Length == 0) pres.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutTitle);

            // The VSTO loader's order: constructor, Initialize, data bindings, ribbons and their Load, Startup.
            HostFactory factory = new HostFactory(app);
            IEntryPoint addIn = new SolveNor.TorteNixARSAddIn(factory, factory);
            addIn.Initialize();
            addIn.InitializeDataBindings();
            RibbonBase[] ribbons = addIn.CreateRibbonObjects();
            foreach (RibbonBase ribbon in ribbons) ribbon.PerformLoad();
            addIn.FinishInitialization();

            WinForms.Application.Run(new HostForm(app, pres, ribbons, factory));
            addIn.OnShutdown();
        }
    }
}
