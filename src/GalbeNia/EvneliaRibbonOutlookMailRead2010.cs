namespace GalbeNia
{
    public partial class EvneliaRibbonOutlookMailRead2010
    {
        public EvneliaRibbonOutlookMailRead2010()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }
    }
}
