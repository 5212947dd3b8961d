// Stand-in for the Elegant.Ui ribbon library (commercial, not served): its ribbon controls, as plain WinForms
// controls. The ribbon is a row of tabs over the current tab page; a page lays out its groups left to right, a group
// its buttons (image above text). Clicking a button raises the command its CommandName names; a drop-down shows its
// popup's buttons as a menu. Images are shown as given; screen tips and key tips are kept, not shown.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elegant.Ui
{
    public class ControlImage
    {
        public ControlImage(string pState, Image pImage)
        {
            Image = pImage;
        }

        public Image Image { get; private set; }
    }

    public class ControlImages
    {
        public List<ControlImage> Images { get; } = new List<ControlImage>();
    }

    public class ScreenTip
    {
        public string Text { get; set; }
    }

    public enum PopupPlacementMode
    {
        Bottom
    }

    public class Ribbon : Control, ISupportInitialize
    {
        private const int TabHeight = 24;
        private RibbonTabPage mCurrent;

        public Ribbon()
        {
            TabPages = new RibbonTabPageCollection(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool AllowMinimizing { get; set; }
        public bool AllowRibbonContextMenu { get; set; }
        public bool CustomTitleBarEnabled { get; set; }
        public string CommandName { get; set; }
        public string Id { get; set; }
        public ControlImages ApplicationButtonImages { get; } = new ControlImages();
        public RibbonTabPageCollection TabPages { get; private set; }
        public event EventHandler CurrentTabPageChanged;

        public RibbonTabPage CurrentTabPage
        {
            get { return mCurrent; }
            set
            {
                if (value == mCurrent)
                    return;
                mCurrent = value;
                foreach (RibbonTabPage page in TabPages)
                    page.Visible = page == value;
                Invalidate();
                if (CurrentTabPageChanged != null)
                    CurrentTabPageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The pages fill the ribbon below the row of tabs.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, TabHeight, Width, Math.Max(0, Height - TabHeight)); }
        }

        private Rectangle tabBounds(int pIndex)
        {
            int x = 2;
            for (int i = 0; i < pIndex; i++)
                x += TextRenderer.MeasureText(TabPages[i].Text, Font).Width + 16;
            return new Rectangle(x, 2, TextRenderer.MeasureText(TabPages[pIndex].Text, Font).Width + 16, TabHeight - 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle r = tabBounds(i);
                if (TabPages[i] == mCurrent)
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, r, ForeColor);
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            for (int i = 0; i < TabPages.Count; i++)
                if (tabBounds(i).Contains(e.Location))
                    CurrentTabPage = TabPages[i];
            base.OnMouseDown(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonTabPageCollection : Collection<RibbonTabPage>
    {
        private readonly Ribbon mRibbon;

        internal RibbonTabPageCollection(Ribbon pRibbon)
        {
            mRibbon = pRibbon;
        }

        public void AddRange(RibbonTabPage[] pPages)
        {
            foreach (RibbonTabPage page in pPages)
                Add(page);
        }

        protected override void InsertItem(int pIndex, RibbonTabPage pPage)
        {
            base.InsertItem(pIndex, pPage);
            pPage.Visible = pPage == mRibbon.CurrentTabPage;
            mRibbon.Controls.Add(pPage);
        }
    }

    public class RibbonTabPage : FlowLayoutPanel, ISupportInitialize
    {
        public RibbonTabPage()
        {
            WrapContents = false;
        }

        public string KeyTip { get; set; }
        public string CommandName { get; set; }
        public ScreenTip ScreenTip { get; } = new ScreenTip();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RibbonGroup : FlowLayoutPanel, ISupportInitialize
    {
        public RibbonGroup()
        {
            WrapContents = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BorderStyle = BorderStyle.FixedSingle;
        }

        public bool DialogLauncherButtonVisible { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Button : System.Windows.Forms.Button
    {
        public Button()
        {
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public string CommandName { get; set; }
        public string Id { get; set; }
        public ControlImages LargeImages { get; } = new ControlImages();
        public ControlImages SmallImages { get; } = new ControlImages();
        public ScreenTip ScreenTip { get; } = new ScreenTip();
        public Image DefaultSmallImage { get; set; }

        public Image DefaultLargeImage
        {
            get { return Image; }
            set { Image = value; }
        }

        protected override void OnCreateControl()
        {
            if (Image == null && LargeImages.Images.Count > 0)
                Image = LargeImages.Images[0].Image;
            base.OnCreateControl();
        }

        /// <summary>A height of 0 leaves it to the ribbon: a large button's.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            base.SetBoundsCore(x, y, width, height == 0 ? 72 : height, specified);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Command.Execute(CommandName, this);
        }
    }

    public class DropDown : Button
    {
        public PopupMenu Popup { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Popup != null)
                Popup.Show(this);
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu(IContainer pContainer)
        {
            pContainer.Add(this);
        }

        public List<Control> Items { get; } = new List<Control>();
        public bool KeepPopupsWithOffsetPlacementWithinPlacementArea { get; set; }
        public PopupPlacementMode PlacementMode { get; set; }
        public Size Size { get; set; }

        /// <summary>Shows the items as a menu below pOwner; choosing one raises its button's command.</summary>
        internal void Show(Control pOwner)
        {
            ContextMenu menu = new ContextMenu();
            foreach (Control item in Items)
                menu.MenuItems.Add(item.Text, delegate { Command.Execute(((Button)item).CommandName, item); });
            menu.Show(pOwner, new Point(0, pOwner.Height));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
