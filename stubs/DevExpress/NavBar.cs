// Stands in for the DevExpress WinForms controls (on plain WinForms): the navigation bar, a panel of
// group headers (a click expands or collapses the group) each followed by its items as link labels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
	public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText }

	public class NavBarControl : Panel, ISupportInitialize
	{
		const int iHeaderHeight = 24, iLinkHeight = 22;
		bool bInit, bPending;

		public NavBarControl()
		{
			Groups = new NavGroupCollection(this);
			Items = new NavItemCollection(this);
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}

		public NavBarGroup ActiveGroup { get; set; }
		public string ContentButtonHint { get; set; }
		public NavGroupCollection Groups { get; }
		public NavItemCollection Items { get; }
		/// <summary>
		/// View and OptionsNavPane.ExpandedWidth are only stored and the layout never reads them,
		/// unlike DevExpress, where View picks the bar's painting style and ExpandedWidth sets the
		/// width of the expanded pane.
		/// </summary>
		public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
		public object View { get; set; }

		public void BeginInit() { bInit = true; }

		public void EndInit()
		{
			bInit = false;
			Rebuild();
		}

		/// <summary>The group whose header is under the point; InGroupButton over the header's expand button at its right end.</summary>
		public NavBarHitInfo CalcHitInfo(Point oPoint)
		{
			Control oHeader = Controls.Cast<Control>().FirstOrDefault(c => c.Tag is NavBarGroup && c.Bounds.Contains(oPoint));
			return new NavBarHitInfo(oHeader?.Tag as NavBarGroup, oHeader != null && oPoint.X >= oHeader.Right - iHeaderHeight);
		}

		/// <summary>Lays the groups and their visible items out again (after the current event, whose control it replaces).</summary>
		internal void Rebuild()
		{
			if (bInit || bPending) return;
			if (!IsHandleCreated) { Lay(); return; }
			bPending = true;
			BeginInvoke((Action)Lay);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			Lay();
		}

		void Lay()
		{
			bPending = false;
			SuspendLayout();
			foreach (Control oOld in Controls.Cast<Control>().ToList()) oOld.Dispose();
			Controls.Clear();
			int iY = 0, iWidth = Math.Max(ClientSize.Width, 40);
			foreach (NavBarGroup oGroup in Groups)
			{
				NavBarGroup oClicked = oGroup;
				Label oHeader = new Label();
				oHeader.Text = oGroup.Caption;
				oHeader.Font = new Font(Font, FontStyle.Bold);
				oHeader.BackColor = SystemColors.Control;
				oHeader.TextAlign = ContentAlignment.MiddleLeft;
				oHeader.Tag = oGroup;
				oHeader.SetBounds(0, iY, iWidth, iHeaderHeight);
				oHeader.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
				oHeader.Click += (s, e) => oClicked.Expanded = !oClicked.Expanded;
				Controls.Add(oHeader);
				iY += iHeaderHeight;
				if (!oGroup.Expanded) continue;
				foreach (NavBarItem oItem in oGroup.ItemLinks.Select(l => l.Item).Where(i => i.Visible))
				{
					NavBarItem oLinked = oItem;
					LinkLabel oLink = new LinkLabel();
					oLink.Text = oItem.Caption;
					oLink.Image = oItem.SmallImage;
					oLink.ImageAlign = ContentAlignment.MiddleLeft;
					oLink.Padding = new Padding(oItem.SmallImage != null ? 20 : 4, 0, 0, 0);
					oLink.TextAlign = ContentAlignment.MiddleLeft;
					oLink.Enabled = oItem.Enabled;
					oLink.SetBounds(8, iY, iWidth - 8, iLinkHeight);
					oLink.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
					oLink.LinkClicked += (s, e) => oLinked.RaiseLinkClicked();
					Controls.Add(oLink);
					iY += iLinkHeight;
				}
			}
			ResumeLayout();
		}
	}

	public class OptionsNavPane
	{
		public int ExpandedWidth { get; set; }
	}

	public class NavBarHitInfo
	{
		internal NavBarHitInfo(NavBarGroup oGroup, bool bInGroupButton)
		{
			Group = oGroup;
			InGroupButton = bInGroupButton;
		}

		public NavBarGroup Group { get; }
		public bool InGroupButton { get; }
	}

	/// <summary>A group or an item; a change shows at once in the bar that holds it.</summary>
	public class NavElement
	{
		internal NavBarControl oNavBar;
		string sCaption;
		bool bVisible = true;
		Image oSmallImage;

		public string Name { get; set; }
		public string Caption { get { return sCaption; } set { sCaption = value; oNavBar?.Rebuild(); } }
		public bool Visible { get { return bVisible; } set { bVisible = value; oNavBar?.Rebuild(); } }
		public Image SmallImage { get { return oSmallImage; } set { oSmallImage = value; oNavBar?.Rebuild(); } }
	}

	public class NavBarGroup : NavElement
	{
		bool bExpanded;

		public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }

		public bool Expanded { get { return bExpanded; } set { bExpanded = value; oNavBar?.Rebuild(); } }
		/// <summary>
		/// GroupStyle is only stored: every group lays out its links as a small image beside the
		/// caption, unlike DevExpress, where LargeIconsText shows large icons.
		/// </summary>
		public NavBarGroupStyle GroupStyle { get; set; }
		public NavLinkCollection ItemLinks { get; }
	}

	public class NavBarItem : NavElement
	{
		bool bEnabled = true;

		public bool Enabled { get { return bEnabled; } set { bEnabled = value; oNavBar?.Rebuild(); } }

		public event NavBarLinkEventHandler LinkClicked;

		internal void RaiseLinkClicked()
		{
			if (Enabled && Visible) LinkClicked?.Invoke(this, new NavBarLinkEventArgs());
		}
	}

	public class NavBarItemLink
	{
		public NavBarItemLink(NavBarItem oItem) { Item = oItem; }
		internal NavBarItem Item { get; }
	}

	public class NavGroupCollection : IEnumerable<NavBarGroup>
	{
		readonly List<NavBarGroup> aoGroups = new List<NavBarGroup>();
		readonly NavBarControl oNavBar;
		internal NavGroupCollection(NavBarControl oNavBar) { this.oNavBar = oNavBar; }

		public void AddRange(NavBarGroup[] aoNew)
		{
			foreach (NavBarGroup oGroup in aoNew) oGroup.oNavBar = oNavBar;
			aoGroups.AddRange(aoNew);
			oNavBar.Rebuild();
		}

		public IEnumerator<NavBarGroup> GetEnumerator() { return aoGroups.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Items given to AddRange are tied to the bar but not kept, so this collection cannot be
	/// enumerated or counted, unlike DevExpress, where NavBarControl.Items holds the added items.
	/// </summary>
	public class NavItemCollection
	{
		readonly NavBarControl oNavBar;
		internal NavItemCollection(NavBarControl oNavBar) { this.oNavBar = oNavBar; }

		public void AddRange(NavBarItem[] aoNew)
		{
			foreach (NavBarItem oItem in aoNew) oItem.oNavBar = oNavBar;
			oNavBar.Rebuild();
		}
	}

	public class NavLinkCollection : IEnumerable<NavBarItemLink>
	{
		readonly List<NavBarItemLink> aoLinks = new List<NavBarItemLink>();
		readonly NavBarGroup oGroup;
		internal NavLinkCollection(NavBarGroup oGroup) { this.oGroup = oGroup; }

		public void AddRange(NavBarItemLink[] aoNew)
		{
			aoLinks.AddRange(aoNew);
			oGroup.oNavBar?.Rebuild();
		}

		public IEnumerator<NavBarItemLink> GetEnumerator() { return aoLinks.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// The arguments carry nothing in this stub, unlike DevExpress, where they give the clicked
	/// link as Link.
	/// </summary>
	public class NavBarLinkEventArgs : EventArgs { }
	public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
}

namespace DevExpress.XtraNavBar.ViewInfo
{
	public class XPExplorerBarViewInfoRegistrator { }
}
