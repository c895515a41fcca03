using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
namespace GalbeNia
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "11.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed partial class ThisRibbonCollection : RibbonCollectionBase
    {
        internal EvneliaRibbonOutlookMailRead2010 RibbonOut
        {
            get
            {
                return this.GetRibbon<EvneliaRibbonOutlookMailRead2010>();
            }
        }
        
        internal ThisRibbonCollection this[Inspector inspector]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
            }
        }
        
        internal ThisRibbonCollection this[Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
            }
        }
    }
}
