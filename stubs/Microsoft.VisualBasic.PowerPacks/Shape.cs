// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): the base of the shapes a ShapeContainer holds
// and paints. Only the members that src calls; written from its callers.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
	public abstract class Shape
	{
		private int m_iBorderWidth = 1;
		private Color m_oBorderColor = SystemColors.WindowText;
		private bool m_Visible = true;

		public string Name { get; set; }
		/// <summary>
		/// This only stores the colour, while the real Shape draws its focus rectangle in this
		/// colour around a focused shape.
		/// </summary>
		public Color SelectionColor { get; set; }
		public AnchorStyles Anchor { get; set; } = AnchorStyles.Top | AnchorStyles.Left;
		public ShapeContainer Parent { get; internal set; }

		public int BorderWidth
		{
			get { return m_iBorderWidth; }
			set { m_iBorderWidth = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return m_oBorderColor; }
			set { m_oBorderColor = value; Invalidate(); }
		}

		public bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; Invalidate(); }
		}

		public event PreviewKeyDownEventHandler PreviewKeyDown;

		protected void Invalidate()
		{
			Parent?.Invalidate();
		}

		internal void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			PreviewKeyDown?.Invoke(this, e);
		}

		/// <summary>Keeps the shape's anchored edges at their distance from the container's edges.</summary>
		internal virtual void ContainerResized(int DeltaX, int DeltaY)
		{
		}

		internal abstract void Draw(Graphics TheGraphics);
	}
}
