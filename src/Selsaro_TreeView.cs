/*
 * Draws each node's label itself: the selected node gets a red one-pixel outline around a fill in
 * its back color, and other nodes are filled in their back color before their text is drawn.
 */
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// TreeView propio
    /// </summary>
    public partial class Selsaro_TreeView : TreeView
    {
        /// <exclude/>
        public Selsaro_TreeView()
        {
            InitializeComponent();
            // OwnerDrawText makes the control call OnDrawNode for each node's label area only.
            DrawMode = TreeViewDrawMode.OwnerDrawText;
        }

        /// <exclude/>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Unset node font and fore color fall back to the tree's own.
            var nodeFont = e.Node.NodeFont ?? e.Node.TreeView.Font;
            var foreColor = e.Node.ForeColor;
            if (foreColor == System.Drawing.Color.Empty) foreColor = e.Node.TreeView.ForeColor;
            var backColor = e.Node.BackColor;
            var dx = e.Bounds.X;
            var dy = e.Bounds.Y;
            var dw = e.Bounds.Width;
            var dh = e.Bounds.Height;

            if (e.Node == e.Node.TreeView.SelectedNode)
            {
                // For 80x16 bounds the outline is drawn 79x15 so its right and bottom edges stay
                // inside, and the 78x14 fill starts one pixel in to leave it visible.
                e.Graphics.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Red), dx, dy, dw - 1, dh - 1);
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), dx + 1, dy + 1, dw - 2, dh - 2);
                var point = new System.Drawing.Point(dx, dy + 1);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, point, foreColor, backColor, TextFormatFlags.Default);
            }
            else
            {
                e.Graphics.DrawRectangle(new System.Drawing.Pen(backColor), dx, dy, dw, dh);
                e.Graphics.FillRectangle(new System.Drawing.SolidBrush(backColor), dx, dy, dw, dh);
                TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, e.Bounds, foreColor, TextFormatFlags.Default);
            }
        }
    }
}
