// Stand-in PowerPoint: it plays PowerPoint and its user, and nothing more. It starts the add-in
// as the VSTO runtime would, opens DECK (slides' notes split by lines "---") or makes a new
// presentation, then reads the user's actions from standard input, one a line:
//   slide N | select CONTROL INDEX | click CONTROL | type CONTROL TEXT | show | quit
namespace PowerPoint
{
    using System;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using Microsoft.Office.Interop.PowerPoint;
    using Microsoft.Office.Tools.Ribbon;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            Console.InputEncoding = Encoding.UTF8;
            Console.OutputEncoding = new UTF8Encoding(false);

            OfficeRibbon[] ribbons = new PowerClickPpt2007.ThisAddIn().LoadRibbons();
            ApplicationClass app = new ApplicationClass();
            if (args.Length > 0)
            {
                string deck = File.ReadAllText(args[0]).Replace("\r\n", "\n").TrimEnd('\n');
                app.OpenPresentation(new Presentation(Regex.Split(deck, "\n?^---$\n?", RegexOptions.Multiline)));
            }
            else
            {
                app.CreatePresentation();
            }

            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
            {
                string[] words = line.Trim().Split(new char[] { ' ' }, 3);
                try
                {
                    Act(app, ribbons, words);
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                }
            }
            return 0;
        }

        private static void Act(ApplicationClass app, OfficeRibbon[] ribbons, string[] words)
        {
            string action = words[0];
            if (action == "show")
            {
                Show(app, ribbons);
                return;
            }
            if (action == "slide" && words.Length == 2)
            {
                app.GoToSlide(Convert.ToInt32(words[1]));
                return;
            }
            RibbonControl control = words.Length > 1 ? Find(ribbons, words[1]) : null;
            if (action == "select" && control is RibbonDropDown && words.Length == 3)
            {
                ((RibbonDropDown) control).PerformSelect(Convert.ToInt32(words[2]));
            }
            else if (action == "click" && control is RibbonButton)
            {
                ((RibbonButton) control).PerformClick();
            }
            else if (action == "click" && control is RibbonCheckBox)
            {
                // A disabled box returns false and keeps its state, and the user is told; in
                // Office a disabled check box simply takes no click.
                if (!((RibbonCheckBox) control).PerformClick())
                {
                    Console.WriteLine(control.Name + " is disabled");
                }
            }
            else if (action == "type" && control is RibbonEditBox)
            {
                ((RibbonEditBox) control).PerformType(words.Length == 3 ? words[2] : "");
            }
            else if (words.Length > 1 && control == null && (action == "select" || action == "click" || action == "type"))
            {
                Console.WriteLine("unknown control: " + words[1]);
            }
            else
            {
                Console.WriteLine("unknown action: " + string.Join(" ", words));
            }
        }

        private static RibbonControl Find(OfficeRibbon[] ribbons, string name)
        {
            foreach (OfficeRibbon ribbon in ribbons)
            {
                RibbonControl control = ribbon.FindControl(name);
                if (control != null)
                {
                    return control;
                }
            }
            return null;
        }

        private static void Show(ApplicationClass app, OfficeRibbon[] ribbons)
        {
            foreach (OfficeRibbon ribbon in ribbons)
            {
                foreach (RibbonTab tab in ribbon.Tabs)
                {
                    Console.WriteLine(tab.Name + " [" + tab.Label + "]");
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        Console.WriteLine("  " + group.Name + " [" + group.Label + "] visible=" + group.Visible);
                        foreach (RibbonControl item in group.Items)
                        {
                            Console.WriteLine("    " + item.Name + " [" + item.Label + "]" + State(item));
                        }
                    }
                }
            }
            Slide slide = (Slide) app.ActiveWindow.View.Slide;
            Console.WriteLine("slide " + slide.SlideNumber + " notes: " + slide.NotesPage.Shapes.Placeholders[2].TextFrame.TextRange.Text);
        }

        private static string State(RibbonControl item)
        {
            RibbonDropDown dropDown = item as RibbonDropDown;
            if (dropDown != null)
            {
                string label = dropDown.SelectedItemIndex < dropDown.Items.Count ? dropDown.SelectedItem.Label : "";
                return " selected=" + dropDown.SelectedItemIndex + " (" + label + ")";
            }
            RibbonCheckBox checkBox = item as RibbonCheckBox;
            if (checkBox != null)
            {
                return " ticked=" + checkBox.Checked + " enabled=" + checkBox.Enabled;
            }
            RibbonEditBox editBox = item as RibbonEditBox;
            if (editBox != null)
            {
                return " text=" + editBox.Text;
            }
            return "";
        }
    }
}
