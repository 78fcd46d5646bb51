using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace FTDActionGroupCtrl
{
  /// <summary>
  /// A TreeView whose selection holds several nodes: a click selects one node, a click with Ctrl
  /// held adds the node to the selection or takes it out. The selected nodes are shown highlighted.
  /// </summary>
  internal class TreeViewMS : System.Windows.Forms.TreeView
  {
    private ArrayList m_selectedNodes = new ArrayList();

    /// <summary>
    /// The selected nodes; setting it highlights the nodes given instead of the previous ones.
    /// </summary>
    public ArrayList SelectedNodes
    {
      get { return m_selectedNodes; }
      set
      {
        PaintSelection(false);
        m_selectedNodes = value;
        PaintSelection(true);
      }
    }

    /// <summary>
    /// Only the user selects: the node the tree selects by itself when it gets the focus is not.
    /// A Ctrl-click on a selected node takes it out of the selection instead of selecting it.
    /// </summary>
    protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
    {
      base.OnBeforeSelect(e);
      if(e.Node != null && e.Action == TreeViewAction.Unknown)
      {
        e.Cancel = true;
      }
      else if(e.Node != null && (Control.ModifierKeys & Keys.Control) != 0 && m_selectedNodes.Contains(e.Node))
      {
        e.Cancel = true;
        m_selectedNodes.Remove(e.Node);
        PaintNode(e.Node, false);
      }
    }

    /// <summary>
    /// The node selected joins the selection (Ctrl held) or becomes the only one selected.
    /// </summary>
    protected override void OnAfterSelect(TreeViewEventArgs e)
    {
      base.OnAfterSelect(e);
      if(e.Node == null)
      {
        return;
      }
      if((Control.ModifierKeys & Keys.Control) == 0)
      {
        PaintSelection(false);
        m_selectedNodes.Clear();
      }
      if(!m_selectedNodes.Contains(e.Node))
      {
        m_selectedNodes.Add(e.Node);
      }
      PaintSelection(true);
    }

    /// <summary>
    /// Shows each selected node highlighted, or in the tree's colours again.
    /// </summary>
    private void PaintSelection(bool bHighlight)
    {
      foreach(TreeNode tNode in m_selectedNodes)
      {
        PaintNode(tNode, bHighlight);
      }
    }

    private static void PaintNode(TreeNode tNode, bool bHighlight)
    {
      tNode.BackColor = bHighlight ? SystemColors.Highlight : Color.Empty;
      tNode.ForeColor = bHighlight ? SystemColors.HighlightText : Color.Empty;
    }
  }
}
