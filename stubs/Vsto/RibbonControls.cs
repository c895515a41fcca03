// Stand-in for the VSTO runtime's ribbon controls (Microsoft.Office.Tools.Ribbon);
// PerformClick and PerformSelectionChanged are the host's way to raise their events.
using System.Collections.Generic;

namespace Microsoft.Office.Tools.Ribbon
{
    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    // Name, Label, Visible and the designer's layout calls (no layout to do without Office).
    public abstract class RibbonControl
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool Visible { get; set; } = true;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonControl
    {
        public RibbonControlId ControlId { get; } = new RibbonControlId();
        public IList<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonControl
    {
        public IList<RibbonControl> Items { get; } = new List<RibbonControl>();
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonButton : RibbonControl
    {
        public event RibbonControlEventHandler Click;

        // Host entry: the user clicked the button.
        public void PerformClick()
        {
            Click?.Invoke(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonDropDownItem : RibbonControl
    {
        public object Tag { get; set; }
    }

    public class RibbonDropDown : RibbonControl
    {
        private RibbonDropDownItem selectedItem;

        public event RibbonControlEventHandler SelectionChanged;

        public IList<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();

        // Only an item still in Items counts as selected.
        public RibbonDropDownItem SelectedItem
        {
            get { return Items.Contains(selectedItem) ? selectedItem : null; }
            set { selectedItem = value; }
        }

        // Host entry: the user chose SelectedItem.
        public void PerformSelectionChanged()
        {
            SelectionChanged?.Invoke(this, new RibbonControlEventArgs());
        }
    }
}
