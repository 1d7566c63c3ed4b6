// Stand-in for the VSTO runtime's add-in part (Microsoft.Office.Tools.AddInBase, Factory and the
// VisualStudio Tools runtime attribute). The host (stubs/PowerPointHost) drives an add-in through
// IEntryPoint in the order the VSTO loader uses; HostFactory is the runtime's factory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index) { Index = index; }
        public int Index { get; }
    }

    /// <summary>What the loader calls on an add-in, in this order (OnShutdown when the host closes).</summary>
    public interface IEntryPoint
    {
        void Initialize();
        void InitializeDataBindings();
        Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects();
        void FinishInitialization();
        void OnShutdown();
    }
}

namespace Microsoft.Office.Tools
{
    using Microsoft.VisualStudio.Tools.Applications.Runtime;

    public interface IHostItemProvider
    {
        object GetHostObject(Type primaryType, string primaryCookie);
    }

    public interface IDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object o);
        void StartCaching(object o, string memberName);
        void StopCaching(object o, string memberName);
        bool IsCached(object o, string memberName);
        bool NeedsFill(object o, string memberName);
    }

    public interface Factory
    {
        RibbonFactory GetRibbonFactory();
        CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider,
            string primaryCookie, string identifier, object containerComponent);
    }

    public abstract class AddInBase : Component, IEntryPoint
    {
        private readonly Factory factory;
        private readonly IServiceProvider serviceProvider;

        protected AddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
            this.factory = factory;
            this.serviceProvider = serviceProvider;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        protected virtual void Initialize() { }
        protected virtual void InitializeDataBindings() { }
        protected virtual void FinishInitialization() { }
        protected virtual void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnShutdown() { Shutdown?.Invoke(this, EventArgs.Empty); }

        /// <summary>By default one instance of every ribbon class in the add-in's assembly.</summary>
        protected virtual RibbonBase[] CreateRibbonObjects()
        {
            HostFactory f = (HostFactory)factory.GetRibbonFactory();
            List<RibbonBase> ribbons = new List<RibbonBase>();
            Type[] types;
            try { types = GetType().Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException ex) { types = ex.Types; }
            foreach (Type t in types)
                if (t != null && !t.IsAbstract && typeof(RibbonBase).IsAssignableFrom(t)) ribbons.Add(f.GetRibbon(t));
            return ribbons.ToArray();
        }

        /// <summary>The host object (here the PowerPoint Application) from the host's IHostItemProvider.</summary>
        protected T GetHostItem<T>(Type primaryType, string primaryCookie)
        {
            IHostItemProvider p = serviceProvider?.GetService(typeof(IHostItemProvider)) as IHostItemProvider;
            if (p == null) throw new InvalidOperationException("The host provides no " + primaryCookie);
            return (T)p.GetHostObject(primaryType, primaryCookie);
        }

        /// <summary>The document data cache; add-ins have none unless the host offers one.</summary>
        protected IDataHost DataHost { get { return serviceProvider?.GetService(typeof(IDataHost)) as IDataHost; } }

        public void BeginInit() { }
        public void EndInit() { }

        void IEntryPoint.Initialize() { Initialize(); }
        void IEntryPoint.InitializeDataBindings() { InitializeDataBindings(); }
        RibbonBase[] IEntryPoint.CreateRibbonObjects() { return CreateRibbonObjects(); }
        void IEntryPoint.FinishInitialization() { FinishInitialization(); }
        void IEntryPoint.OnShutdown() { OnShutdown(); }
    }

    /// <summary>The runtime's factory and service provider for one host application object.</summary>
    public sealed class HostFactory : Factory, RibbonFactory, IServiceProvider, IHostItemProvider
    {
        private readonly object application;
        /// <summary>Ribbons created so far, one per ribbon class.</summary>
        public readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        /// <summary>Task pane collections created so far (an add-in has one).</summary>
        public readonly List<CustomTaskPaneCollection> TaskPaneCollections = new List<CustomTaskPaneCollection>();

        public HostFactory(object application) { this.application = application; }

        public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }
        public object GetHostObject(Type primaryType, string primaryCookie) { return application; }

        public RibbonFactory GetRibbonFactory() { return this; }

        public CustomTaskPaneCollection CreateCustomTaskPaneCollection(IServiceProvider serviceProvider, IHostItemProvider hostItemProvider,
            string primaryCookie, string identifier, object containerComponent)
        {
            CustomTaskPaneCollection c = new CustomTaskPaneCollection();
            TaskPaneCollections.Add(c);
            return c;
        }

        /// <summary>The one ribbon of this class, created on first request (as Office asks for each ribbon once).</summary>
        public RibbonBase GetRibbon(Type ribbonType)
        {
            foreach (RibbonBase r in Ribbons)
                if (ribbonType.IsInstanceOfType(r)) return r;
            RibbonBase ribbon = (RibbonBase)Activator.CreateInstance(ribbonType, true);
            Ribbons.Add(ribbon);
            return ribbon;
        }

        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonMenu CreateRibbonMenu() { return new RibbonMenu(); }
        public RibbonSplitButton CreateRibbonSplitButton() { return new RibbonSplitButton(); }
        public RibbonToggleButton CreateRibbonToggleButton() { return new RibbonToggleButton(); }
        public RibbonCheckBox CreateRibbonCheckBox() { return new RibbonCheckBox(); }
        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }
    }
}
