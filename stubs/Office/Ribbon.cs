// Stand-in for Microsoft.Office.Tools.Ribbon of the VSTO runtime: ribbons, tabs, groups and the
// controls the add-in uses. Not Office. As in Office, setting a property from code raises no
// event; the calls marked "Host side" play the user's action and raise the control's event.
namespace Microsoft.Office.Tools.Ribbon
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Core;

    public enum RibbonControlIdType
    {
        Custom,
        Office
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class OfficeRibbon : System.ComponentModel.Component
    {
        private readonly List<RibbonTab> tabs = new List<RibbonTab>();

        public string Name { get; set; }

        public string RibbonType { get; set; }

        public IList<RibbonTab> Tabs
        {
            get { return this.tabs; }
        }

        public event EventHandler<RibbonUIEventArgs> Load;

        /// <summary>
        /// Empty in this stub, as are the other layout calls here, so nothing is held back or laid
        /// out; in VSTO, SuspendLayout and ResumeLayout defer and then apply the layout changes
        /// made by designer code.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }

        /// <summary>
        /// The add-in's Load handlers run only when this is called; in VSTO the runtime raises Load
        /// itself when Office loads the ribbon.
        /// </summary>
        internal void RaiseLoad()
        {
            if (this.Load != null)
            {
                this.Load(this, new RibbonUIEventArgs());
            }
        }

        // Host side: the tab, group or control of that name, or null.
        public RibbonControl FindControl(string name)
        {
            foreach (RibbonTab tab in this.tabs)
            {
                if (tab.Name == name)
                {
                    return tab;
                }
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Name == name)
                    {
                        return group;
                    }
                    foreach (RibbonControl item in group.Items)
                    {
                        if (item.Name == name)
                        {
                            return item;
                        }
                    }
                }
            }
            return null;
        }
    }

    public abstract class RibbonControl
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonTab : RibbonControl
    {
        private readonly RibbonControlId controlId = new RibbonControlId();
        private readonly List<RibbonGroup> groups = new List<RibbonGroup>();

        public RibbonControlId ControlId
        {
            get { return this.controlId; }
        }

        public IList<RibbonGroup> Groups
        {
            get { return this.groups; }
        }
    }

    public class RibbonGroup : RibbonControl
    {
        private readonly List<RibbonControl> items = new List<RibbonControl>();

        public RibbonGroup()
        {
            this.Visible = true;
        }

        public IList<RibbonControl> Items
        {
            get { return this.items; }
        }

        public bool Visible { get; set; }
    }

    public class RibbonButton : RibbonControl
    {
        public RibbonControlSize ControlSize { get; set; }

        public System.Drawing.Image Image { get; set; }

        public bool ShowImage { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        // Host side: the user clicks the button.
        public void PerformClick()
        {
            if (this.Click != null)
            {
                this.Click(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonCheckBox : RibbonControl
    {
        public RibbonCheckBox()
        {
            this.Enabled = true;
        }

        public bool Checked { get; set; }

        public bool Enabled { get; set; }

        public event EventHandler<RibbonControlEventArgs> Click;

        // Host side: the user ticks or unticks the box; a disabled box takes no click.
        public bool PerformClick()
        {
            if (!this.Enabled)
            {
                return false;
            }
            this.Checked = !this.Checked;
            if (this.Click != null)
            {
                this.Click(this, new RibbonControlEventArgs());
            }
            return true;
        }
    }

    public class RibbonDropDownItem
    {
        public string Label { get; set; }
    }

    public class RibbonDropDown : RibbonControl
    {
        private readonly List<RibbonDropDownItem> items = new List<RibbonDropDownItem>();

        public IList<RibbonDropDownItem> Items
        {
            get { return this.items; }
        }

        public int SelectedItemIndex { get; set; }

        public RibbonDropDownItem SelectedItem
        {
            get { return this.items[this.SelectedItemIndex]; }
        }

        public event EventHandler<RibbonControlEventArgs> SelectionChanged;

        // Host side: the user chooses the item at index, one of those the list holds.
        public void PerformSelect(int index)
        {
            if (index < 0 || index >= this.items.Count)
            {
                throw new ArgumentOutOfRangeException("index", this.Name + " has no item " + index);
            }
            this.SelectedItemIndex = index;
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, new RibbonControlEventArgs());
            }
        }
    }

    public class RibbonLabel : RibbonControl
    {
    }

    public class RibbonEditBox : RibbonControl
    {
        public string Text { get; set; }

        public event EventHandler<RibbonControlEventArgs> TextChanged;

        // Host side: the user enters text in the box.
        public void PerformType(string text)
        {
            this.Text = text;
            if (this.TextChanged != null)
            {
                this.TextChanged(this, new RibbonControlEventArgs());
            }
        }
    }
}
