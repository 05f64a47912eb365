// Stand-in for the outside navigation control library that the site's master page uses:
// only the members that SiteMaster.master.cs and Site.master call, written from those callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A bar of groups, each holding items nested to any depth. A click on a group header toggles
	/// the group; a click on an item selects it and raises ItemSelected.
	/// </summary>
	[ParseChildren(true)]
	public class WebExplorerBar : WebControl, IPostBackEventHandler
	{
		private readonly ExplorerBarNodeCollection<ExplorerBarGroup> _groups = new ExplorerBarNodeCollection<ExplorerBarGroup>();

		/// <summary>
		/// Raised when a click selects an item.
		/// </summary>
		public event EventHandler<ExplorerBarItemSelectedEventArgs> ItemSelected;

		/// <summary>
		/// The groups of the bar.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ExplorerBarNodeCollection<ExplorerBarGroup> Groups
		{
			get { return _groups; }
		}

		/// <summary>
		/// Every group and item, each followed by its items, depth first.
		/// </summary>
		private IEnumerable<ExplorerBarNode> AllNodes(IEnumerable nodes)
		{
			foreach (ExplorerBarNode node in nodes)
			{
				yield return node;
				foreach (ExplorerBarNode child in AllNodes(node.Items))
					yield return child;
			}
		}

		/// <summary>
		/// Handles a click: the argument is the node's position in AllNodes.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			List<ExplorerBarNode> nodes = AllNodes(Groups).ToList();
			ExplorerBarNode clicked = nodes[Int32.Parse(eventArgument)];
			ExplorerBarItem item = clicked as ExplorerBarItem;
			if (item == null)
			{
				clicked.Expanded = !clicked.Expanded;
				return;
			}
			foreach (ExplorerBarNode node in nodes)
				node.Selected = false;
			item.Selected = true;
			if (item.HasChildren)
				item.Expanded = !item.Expanded;
			if (ItemSelected != null)
				ItemSelected(this, new ExplorerBarItemSelectedEventArgs(item));
		}

		/// <summary>
		/// Keeps Expanded and Selected of every node, two characters a node.
		/// </summary>
		protected override object SaveViewState()
		{
			System.Text.StringBuilder flags = new System.Text.StringBuilder();
			foreach (ExplorerBarNode node in AllNodes(Groups))
				flags.Append(node.Expanded ? '1' : '0').Append(node.Selected ? '1' : '0');
			return new Pair(base.SaveViewState(), flags.ToString());
		}

		/// <summary>
		/// Restores what SaveViewState kept.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Pair state = (Pair)savedState;
			base.LoadViewState(state.First);
			string flags = (string)state.Second;
			int i = 0;
			foreach (ExplorerBarNode node in AllNodes(Groups))
			{
				node.Expanded = flags[i++] == '1';
				node.Selected = flags[i++] == '1';
			}
		}

		/// <summary>
		/// The bar renders as a div.
		/// </summary>
		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		/// <summary>
		/// Renders the groups as nested lists.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			RenderNodes(writer, Groups, AllNodes(Groups).ToList());
		}

		/// <summary>
		/// Renders one level, and the children of each expanded node.
		/// </summary>
		private void RenderNodes(HtmlTextWriter writer, IEnumerable level, List<ExplorerBarNode> nodes)
		{
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (ExplorerBarNode node in level)
			{
				string css = (node.CssClass + " " + (node.Selected ? node.SelectedCssClass : "")).Trim();
				if (css != "")
					writer.AddAttribute(HtmlTextWriterAttribute.Class, css);
				if (node.Selected)
					writer.AddAttribute("aria-selected", "true");
				writer.RenderBeginTag(HtmlTextWriterTag.Li);
				ExplorerBarItem item = node as ExplorerBarItem;
				if (item != null && !String.IsNullOrEmpty(item.NavigateUrl))
					writer.AddAttribute(HtmlTextWriterAttribute.Href, ResolveUrl(item.NavigateUrl));
				else
					writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, nodes.IndexOf(node).ToString()));
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				writer.WriteEncodedText(node.Text);
				writer.RenderEndTag();
				if (node.Expanded && node.HasChildren)
					RenderNodes(writer, node.Items, nodes);
				writer.RenderEndTag();
			}
			writer.RenderEndTag();
		}
	}

	/// <summary>
	/// What groups and items share.
	/// </summary>
	[ParseChildren(true)]
	public abstract class ExplorerBarNode
	{
		private readonly ExplorerBarItemCollection _items = new ExplorerBarItemCollection();

		/// <summary>
		/// The collection that holds the node.
		/// </summary>
		internal IList Owner;

		/// <summary>
		/// The text shown.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Whether the node's items are shown.
		/// </summary>
		public bool Expanded { get; set; }

		/// <summary>
		/// Whether the node is selected.
		/// </summary>
		public bool Selected { get; set; }

		/// <summary>
		/// The class of the node.
		/// </summary>
		public string CssClass { get; set; }

		/// <summary>
		/// The class added to CssClass while the node is selected.
		/// </summary>
		public string SelectedCssClass { get; set; }

		/// <summary>
		/// The class of the node while it is pressed.
		/// </summary>
		public string ActiveCssClass { get; set; }

		/// <summary>
		/// The class of the node while it is disabled.
		/// </summary>
		public string DisabledCssClass { get; set; }

		/// <summary>
		/// The class of the node under the pointer.
		/// </summary>
		public string HoverCssClass { get; set; }

		/// <summary>
		/// The child items.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ExplorerBarItemCollection Items
		{
			get { return _items; }
		}

		/// <summary>
		/// Whether Items is not empty.
		/// </summary>
		public bool HasChildren
		{
			get { return _items.Count > 0; }
		}

		/// <summary>
		/// The node's position in the collection that holds it.
		/// </summary>
		public int Index
		{
			get { return Owner.IndexOf(this); }
		}
	}

	/// <summary>
	/// A top-level group of the bar.
	/// </summary>
	public class ExplorerBarGroup : ExplorerBarNode
	{
	}

	/// <summary>
	/// An item of a group or of another item.
	/// </summary>
	public class ExplorerBarItem : ExplorerBarNode
	{
		private string _value;

		/// <summary>
		/// The item's value; "" when not set.
		/// </summary>
		public string Value
		{
			get { return _value ?? ""; }
			set { _value = value; }
		}

		/// <summary>
		/// When set, the item renders as a plain link to it.
		/// </summary>
		public string NavigateUrl { get; set; }
	}

	/// <summary>
	/// A collection of groups or items that tells each node where it stands.
	/// </summary>
	public class ExplorerBarNodeCollection<T> : Collection<T> where T : ExplorerBarNode
	{
		/// <summary>
		/// Records this collection as the node's owner.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			item.Owner = this;
			base.InsertItem(index, item);
		}
	}

	/// <summary>
	/// The items of a group or item.
	/// </summary>
	public class ExplorerBarItemCollection : ExplorerBarNodeCollection<ExplorerBarItem>
	{
	}

	/// <summary>
	/// Carries the item that a click selected.
	/// </summary>
	public class ExplorerBarItemSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// Creates the arguments for the selected item.
		/// </summary>
		public ExplorerBarItemSelectedEventArgs(ExplorerBarItem newSelectedItem)
		{
			NewSelectedItem = newSelectedItem;
		}

		/// <summary>
		/// The item that was selected.
		/// </summary>
		public ExplorerBarItem NewSelectedItem { get; private set; }
	}
}
