// Stand-in for the VSTO runtime's Outlook add-in base and form-region collection
// (Microsoft.Office.Tools.Outlook): the host's start sequence, run by Load(application).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public interface IFormRegion
    {
    }

    public class FormRegionCollectionBase : ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list)
        {
        }
    }

    public class OutlookAddInBase
    {
        private readonly Dictionary<string, object> hostItems = new Dictionary<string, object>();

        public OutlookAddInBase(Factory factory, IServiceProvider serviceProvider, string primaryCookie, string identifier)
        {
        }

        public event EventHandler Startup;

        // The ribbons CreateRibbonObjects gave during Load, for the host.
        public IList<IRibbonExtension> Ribbons { get; private set; } = new IRibbonExtension[0];

        // Host entry: starts the add-in with the given Outlook application as host item "Application".
        public void Load(object application)
        {
            hostItems["Application"] = application;
            Initialize();
            Ribbons = Array.AsReadOnly(CreateRibbonObjects() ?? new IRibbonExtension[0]);
            FinishInitialization();
        }

        public IList<IFormRegion> GetFormRegions()
        {
            return new List<IFormRegion>();
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void FinishInitialization()
        {
            OnStartup();
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual IRibbonExtension[] CreateRibbonObjects()
        {
            return new IRibbonExtension[0];
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            object item;
            hostItems.TryGetValue(primaryCookie, out item);
            return (T)item;
        }
    }
}
