// Stand-in for Infragistics.Win.UltraWinTabControl: a tab control built on Windows Forms controls. A
// strip of tab buttons shows the visible tabs, and the page of the selected tab fills the rest.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, PropertyPageSelected }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    public class SelectedTabChangedEventArgs : EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }

    public class UltraTab
    {
        private bool visible = true;
        private UltraTabPageControl tabPage;

        public string Key { get; set; }
        public string Text { get; set; }
        public string ForceApplyResources { get; set; }
        internal UltraTabControl TabControl { get; set; }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                value.Tab = this;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (TabControl != null)
                    TabControl.ShowTabs();
            }
        }
    }

    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabControl owner;

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
                Add(tab);
        }

        /// <summary>
        /// Only insertion rebuilds the strip here; removing or replacing a tab leaves the old
        /// button, whereas Infragistics updates the strip.
        /// </summary>
        protected override void InsertItem(int index, UltraTab item)
        {
            item.TabControl = owner;
            base.InsertItem(index, item);
            owner.ShowTabs();
        }
    }

    public class UltraTabPageControl : Panel
    {
        public UltraTab Tab { get; internal set; }
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTabControl : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 32;
        private readonly FlowLayoutPanel header = new FlowLayoutPanel();
        private UltraTab selectedTab;

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            Appearance = new Appearance();
            SelectedTabAppearance = new Appearance();
            TabHeaderAreaAppearance = new Appearance();
            Controls.Add(header);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; private set; }
        public Appearance Appearance { get; set; }
        public Appearance SelectedTabAppearance { get; set; }
        public Appearance TabHeaderAreaAppearance { get; set; }
        public DefaultableInteger InterTabSpacing { get; set; }
        public DefaultableInteger SpaceBeforeTabs { get; set; }
        public int MinTabWidth { get; set; }
        /// <summary>
        /// Stored but never shown here; Infragistics shows the shared page's controls on every tab.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }
        public UltraTabControlStyle Style { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// Here a read-only alias of SelectedTab; in Infragistics ActiveTab is the tab with focus
        /// and can differ from SelectedTab.
        /// </summary>
        [Obsolete("Use SelectedTab.")]
        public UltraTab ActiveTab
        {
            get { return SelectedTab; }
        }

        /// <summary>Selecting a tab shows its page and raises the change.</summary>
        public UltraTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab)
                    return;

                selectedTab = value;
                ShowTabs();
                // Raises only SelectedTabChanged here; Infragistics first raises a cancelable
                // SelectedTabChanging.
                if (SelectedTabChanged != null)
                    SelectedTabChanged(this, new SelectedTabChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Empty here, so each tab added during initialization rebuilds the strip at once;
        /// Infragistics defers updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Rebuilds the tab strip from the visible tabs and shows the selected tab's page.</summary>
        internal void ShowTabs()
        {
            header.Controls.Clear();
            header.BackColor = TabHeaderAreaAppearance.BackColor;
            header.Padding = new Padding(SpaceBeforeTabs.Value, 4, 0, 0);
            foreach (UltraTab tab in Tabs)
            {
                if (tab.TabPage != null)
                    tab.TabPage.Visible = tab.Visible && tab == selectedTab;
                if (!tab.Visible)
                    continue;

                Appearance appearance = tab == selectedTab ? SelectedTabAppearance : Appearance;
                Button button = new Button();
                button.Text = tab.Text;
                button.Tag = tab;
                button.FlatStyle = FlatStyle.Flat;
                button.BackColor = appearance.BackColor;
                button.ForeColor = appearance.ForeColor;
                button.AutoSize = true;
                button.MinimumSize = new Size(MinTabWidth, HeaderHeight - 4);
                button.Margin = new Padding(0, 0, InterTabSpacing.Value, 0);
                button.Click += delegate(object sender, EventArgs e) { SelectedTab = (UltraTab)((Button)sender).Tag; };
                header.Controls.Add(button);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            header.SetBounds(0, 0, ClientSize.Width, HeaderHeight);
            foreach (UltraTab tab in Tabs)
            {
                if (tab.TabPage != null)
                    tab.TabPage.SetBounds(0, HeaderHeight, ClientSize.Width, ClientSize.Height - HeaderHeight);
            }
        }
    }
}
