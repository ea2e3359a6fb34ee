using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Tools.Ribbon;
using PowerClickPpt2007;
using Xunit;

// The stand-in's application and its ribbon events are one per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the add-in as the stand-in PowerPoint does and opens a presentation of the given notes.
public class AddInHost
{
    public readonly ApplicationClass App = new ApplicationClass();
    public readonly OfficeRibbon Ribbon;

    public AddInHost(params string[] notes)
    {
        // LoadString turns the add-in's folder into a path relative to the root folder.
        Directory.SetCurrentDirectory("/");
        this.Ribbon = new ThisAddIn().LoadRibbons()[0];
        this.App.OpenPresentation(new Presentation(notes));
    }

    public T Control<T>(string name) where T : RibbonControl
    {
        return (T) this.Ribbon.FindControl(name);
    }

    public string Notes(int slide)
    {
        return this.App.ActivePresentation.Slides[slide].NotesPage.Shapes.Placeholders[2].TextFrame.TextRange.Text;
    }

    public void Select(string name, int index)
    {
        this.Control<RibbonDropDown>(name).PerformSelect(index);
    }

    public void Click(params string[] names)
    {
        foreach (string name in names)
        {
            Assert.True(this.Control<RibbonCheckBox>(name).PerformClick(), name + " is disabled");
        }
    }

    public void Type(string name, string text)
    {
        this.Control<RibbonEditBox>(name).PerformType(text);
    }

    public void Revisit(int slide, int other)
    {
        this.App.GoToSlide(other);
        this.App.GoToSlide(slide);
    }

    // The ribbon's state: the selected index of each drop-down, the ticked and enabled boxes, and
    // the topic texts.
    public string State()
    {
        List<string> parts = new List<string>();
        foreach (string name in new[] { "cboQuestionType", "cboOptions", "cboAnswerType", "cboPoint", "cboTime", "cboDifficulty" })
        {
            parts.Add(name.Substring(3) + "=" + this.Control<RibbonDropDown>(name).SelectedItemIndex);
        }
        string ticked = "", enabled = "";
        for (int i = 1; i <= 9; i++)
        {
            RibbonCheckBox box = this.Control<RibbonCheckBox>("chk" + i);
            ticked += box.Checked ? i.ToString() : "";
            enabled += box.Enabled ? i.ToString() : "";
        }
        parts.Add("ticked=" + ticked);
        parts.Add("enabled=" + enabled);
        foreach (string name in new[] { "lblSubject", "lblBlock", "lblStandard" })
        {
            parts.Add(this.Control<RibbonEditBox>(name).Text);
        }
        return string.Join(" ", parts);
    }
}
