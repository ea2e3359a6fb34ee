// Stand-in for Microsoft.Office.Tools.AddIn of the VSTO runtime: the base of an add-in's start
// class. The host calls LoadRibbons as the runtime would when the add-in starts.
namespace Microsoft.Office.Tools
{
    using Microsoft.Office.Tools.Ribbon;

    public class AddIn
    {
        protected virtual OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[0];
        }

        // Host side: creates the add-in's ribbons and raises each one's Load.
        public OfficeRibbon[] LoadRibbons()
        {
            OfficeRibbon[] ribbons = this.CreateRibbonObjects();
            foreach (OfficeRibbon ribbon in ribbons)
            {
                ribbon.RaiseLoad();
            }
            return ribbons;
        }
    }
}
