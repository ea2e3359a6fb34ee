/*
 * Hands the host its ribbon: CreateRibbonObjects returns one new Ribbon1 for the add-in.
 */
namespace PowerClickPpt2007
{
    using Microsoft.Office.Tools.Ribbon;

    public partial class ThisAddIn : Microsoft.Office.Tools.AddIn
    {
        protected override OfficeRibbon[] CreateRibbonObjects()
        {
            return new OfficeRibbon[] { new Ribbon1() };
        }
    }
}
