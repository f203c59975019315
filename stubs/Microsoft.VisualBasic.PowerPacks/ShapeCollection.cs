// Stand-in for the VB PowerPacks (Microsoft.VisualBasic.PowerPacks): the shapes of a ShapeContainer, in paint order.
using System.Collections.Generic;

namespace Microsoft.VisualBasic.PowerPacks
{
	public class ShapeCollection : IEnumerable<Shape>
	{
		private readonly List<Shape> m_oShapes = new List<Shape>();
		private readonly ShapeContainer m_oOwner;

		internal ShapeCollection(ShapeContainer TheOwner)
		{
			m_oOwner = TheOwner;
		}

		public int Count => m_oShapes.Count;

		public void Add(Shape TheShape)
		{
			TheShape.Parent = m_oOwner;
			m_oShapes.Add(TheShape);
			m_oOwner.Invalidate();
		}

		public void AddRange(Shape[] TheShapes)
		{
			foreach (Shape shp in TheShapes)
				Add(shp);
		}

		public IEnumerator<Shape> GetEnumerator() => m_oShapes.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => m_oShapes.GetEnumerator();
	}
}
