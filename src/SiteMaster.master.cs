using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace IG14TestControls
{
	/// <summary>
	/// Summary description for Site
	/// </summary>
	public class SiteMaster : System.Web.UI.MasterPage
	{
		protected System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
		protected System.Web.UI.ScriptManager ScriptManager1;
		protected System.Web.UI.WebControls.LoginView HeadLoginView;
		protected System.Web.UI.WebControls.Menu NavigationMenu;
		protected Infragistics.Web.UI.NavigationControls.WebExplorerBar webNavigation;
		protected System.Web.UI.WebControls.ContentPlaceHolder MainContent;
		protected Infragistics.Web.UI.NavigationControls.WebExplorerBar WebExplorerBar1;

		/// <summary>
		/// Initializes the web form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region WebExplorerBar Helper Methods

		/// <summary>
		/// An item with an empty Value only changes the selection; any other value is treated as
		/// the page to open.
		/// </summary>
		protected void webNavigation_ItemSelected(object sender, Infragistics.Web.UI.NavigationControls.ExplorerBarItemSelectedEventArgs e)
		{
			string destPage = e.NewSelectedItem.Value;
			if (destPage != "")
				this.Response.Redirect(destPage);
		}

		/// <summary>
		/// Event handler to handle setting the state of the WebExplorerBar each time it's initialized.
		/// If a WebExplorerBarState is found in the Session (from a previously rendered WebExplorerBar)
		/// the state is re-populated.
		/// </summary>
		protected void webNavigation_Init(object sender, System.EventArgs e)
		{
			// The saved state is restored only on the first request, since on postback the control
			// already carries its own state.
			if (!IsPostBack)
			{
				WebExplorerBarState state = (WebExplorerBarState)Session["_WebExplorerState_Master_"];
				if (state != null)
				{
					WebExplorerBarState.SetWebExplorerBarState(this.webNavigation, state);
				}
				// Styling has to follow the restore, because the styles depend on the Selected
				// flags just set.
				WebExplorerBarState.SetWebExplorerBarStyle(this.webNavigation);
			}
		}

		protected void webNavigation_PreRender(object sender, System.EventArgs e)
		{
			// We need to style the Groups and Items that do not have sub-items in PreRender otherwise 
			// they will be reset
			if (!IsPostBack)
				WebExplorerBarState.SetWebExplorerBarStyle(this.webNavigation);
		}

		/// <summary>
		/// Event handler to handle styling each time the control is loaded, not just when it is
		/// initialized.
		/// </summary>
		protected void webNavigation_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
				WebExplorerBarState.SetWebExplorerBarStyle(this.webNavigation);
		}

		/// <summary>
		/// Event handler to handle storing the state of the WebExplorerBar each time it's unloaded.  
		/// </summary>
		protected void webNavigation_Unload(object sender, System.EventArgs e)
		{
			// Runs on every request, so the session always holds the state of the most recently
			// rendered bar.
			this.Session["_WebExplorerState_Master_"] = new WebExplorerBarState(this.webNavigation);
		}
		#endregion //WebExplorerBar Helper Methods

	}

	#region WebExplorerBarItemState Class

	/// <summary>
	/// Represents the visual state of a <see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/> ExplorerBarItem 
	/// or ExplorerBarGroup.  This class can be used to record and set the ExplorerBarItem's
	/// and ExplorerBarGroup's Expanded and Selected properties.  It also contains a collection of 
	/// any child ExplorerBarItemStates.
	/// </summary>
	public class WebExplorerBarItemState
	{
		/// <summary>
		/// Records the Expanded value of the group or item.
		/// </summary>
		private bool _nodeState;
		private bool _selected;

		/// <summary>
		/// Gets/sets the state of the ExplorerBarItem's Expanded property. 
		/// </summary>
		public bool NodeState
		{
			get { return _nodeState; }
			set { _nodeState = value; }
		}
		/// <summary>
		/// Gets/sets the state of the ExplorerBarItem's Selected property. 
		/// </summary>
		public bool Selected
		{
			get { return _selected; }
			set { _selected = value; }
		}
		/// <summary>
		/// The states of the child ExplorerBarItems. 
		/// </summary>
		public List<WebExplorerBarItemState> ItemStates = new List<WebExplorerBarItemState>();
	}
	#endregion //WebExplorerBarItemState Class

	#region WebExplorerBarState Class

	/// <summary>
	/// Represents the visual state of a <see cref="Infragistics.Web.UI.NavigationControls.WebExplorerBar"/>.  This class can
	/// be used to record and set the ExplorerBarItem and ExplorerBarGroup's Expanded and Selected
	/// properties.  It also contains method to populate the WebExplorerBar's state, to
	/// apply styling to the WebExplorerBar and to apply styling to individual ExplorerBarItems.
	/// </summary>
	public class WebExplorerBarState
	{
		#region Variables

		/// <summary>
		/// Holds one entry per group, in the order of webExplorer.Groups, so that group.Index can
		/// look it up later.
		/// </summary>
		public List<WebExplorerBarItemState> _groupStates = new List<WebExplorerBarItemState>();

		#endregion //Variables

		#region Constructor

		/// <summary>
		/// This class can be used to store the state of a WebExplorerBar.  This constructor
		/// accepts, as a parameter, a WebExplorerBar to set the state of the object to.  
		/// </summary>
		public WebExplorerBarState(Infragistics.Web.UI.NavigationControls.WebExplorerBar webExplorer)
		{
			// Walks the whole tree and stores a parallel tree of states, with children added in
			// collection order.
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarGroup group in webExplorer.Groups)
			{
				WebExplorerBarItemState groupState = new WebExplorerBarItemState();
				groupState.NodeState = group.Expanded;
				groupState.Selected = group.Selected;
				_groupStates.Add(groupState);
				if (group.HasChildren)
					GetItemStates(group.Items, groupState);
			}
		}
		#endregion //Constructor

		#region Methods

		/// <summary>
		/// Recursively obtains the ItemState for sub-elements in the control.
		/// </summary>
		private void GetItemStates(Infragistics.Web.UI.NavigationControls.ExplorerBarItemCollection items, WebExplorerBarItemState itemState)
		{
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarItem item in items)
			{
				WebExplorerBarItemState childState = new WebExplorerBarItemState();
				childState.NodeState = item.Expanded;
				childState.Selected = item.Selected;
				itemState.ItemStates.Add(childState);
				if (item.HasChildren)
					GetItemStates(item.Items, childState);
			}
		}

		/// <summary>
		/// Sets the state of the WebExplorerBar.  A WebExplorerBarState and a WebExplorerBar
		/// must be specified.  The method iterates through all ExplorerBarGroups and ExplorerBarItems
		/// setting their Expanded and Selected state as specified in the WebExplorerBarState.
		/// ExplorerBarGroups and ExplorerBarItems will also have their state set recursively. This method
		/// should only be called when the WebExplorerBar is initializing prior to its state being rendered.
		/// </summary>
		public static void SetWebExplorerBarState(Infragistics.Web.UI.NavigationControls.WebExplorerBar webExplorer, WebExplorerBarState webState)
		{
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarGroup group in webExplorer.Groups)
			{
				// States are matched by position alone, so the groups and items must keep the same
				// count and order as when the state was saved, or the index lookup throws or lands
				// on the wrong entry.
				group.Expanded = webState._groupStates[group.Index].NodeState;
				group.Selected = webState._groupStates[group.Index].Selected;
				bool isSelected = false;
				// isSelected is set when any item beneath the group, at any depth, is selected.
				if (group.HasChildren)
					SetItemStates(group.Items, webState._groupStates[group.Index], ref isSelected);
				// The group is then marked as selected as well, so the section containing the
				// chosen page stays highlighted.
				if (isSelected)
					group.Selected = true;
			}
		}

		private static void SetItemStates(Infragistics.Web.UI.NavigationControls.ExplorerBarItemCollection items, WebExplorerBarItemState itemState, ref bool isSelected)
		{
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarItem item in items)
			{
				item.Expanded = itemState.ItemStates[item.Index].NodeState;
				item.Selected = itemState.ItemStates[item.Index].Selected;

				// Once a selected item sets the flag it stays true; it is never cleared during the
				// walk.
				if (item.Selected)
					isSelected = true;
				if (item.HasChildren)
					SetItemStates(item.Items, itemState.ItemStates[item.Index], ref isSelected);
			}
		}

		/// <summary>
		/// Iterates through the ExplorerBarGroups and ExplorerBarItems and applies styling to the items based on
		/// their defined states.
		/// </summary>
		public static void SetWebExplorerBarStyle(Infragistics.Web.UI.NavigationControls.WebExplorerBar webExplorer)
		{
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarGroup group in webExplorer.Groups)
			{
				bool isSelected = false;
				if (group.HasChildren)
					SetItemStyles(group.Items, ref isSelected);
				// Only groups that are selected themselves or that contain a selected item receive
				// the group classes.
				if (group.Selected || isSelected)
				{
					// Set Style
					group.ActiveCssClass = "igeb_GroupActive";
					group.CssClass = "igeb_Group";
					group.DisabledCssClass = "igeb_GroupDisabled";
					group.HoverCssClass = "igeb_GroupHover";
					group.SelectedCssClass = "igeb_GroupSelected";
				}
			}
		}

		/// <summary>
		/// Iterates through the ExplorerBarItems and sets its style.
		/// </summary>
		private static void SetItemStyles(Infragistics.Web.UI.NavigationControls.ExplorerBarItemCollection items, ref bool isSelected)
		{
			foreach (Infragistics.Web.UI.NavigationControls.ExplorerBarItem item in items)
			{
				if (item.Selected)
					isSelected = true;
				// Only selected leaf items are styled, and these also get a link to their Value so
				// that clicking goes straight to the page.
				if (item.Selected &&
					!item.HasChildren)
				{
					// Set Style
					item.ActiveCssClass = "igeb_ItemActive";
					item.CssClass = "igeb_Item";
					item.DisabledCssClass = "igeb_ItemDisabled";
					item.HoverCssClass = "igeb_ItemHover";
					item.SelectedCssClass = "igeb_ItemSelected";
					item.NavigateUrl = item.Value;
				}

				// Recurses after the check so the flag also reflects items at deeper levels.
				if (item.HasChildren)
					SetItemStyles(item.Items, ref isSelected);
			}
		}
		#endregion //Methods
	}
	#endregion //WebExplorerBarState Class
}
