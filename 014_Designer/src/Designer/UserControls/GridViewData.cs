using System;
using System.Collections.Generic;

namespace Designer.UserControls
{
	// The cells of a TableControl, kept in the design as JSON: (column, row, text) triples.
	public class GridViewData
	{
		public int ColumnCount { get; set; }
		public int RowCount { get; set; }
		public List<Tuple<int, int, string>> Data { get; set; }

		public GridViewData(int columnCount, int rowCount)
		{
			ColumnCount = columnCount;
			RowCount = rowCount;
			Data = new List<Tuple<int, int, string>>();
		}
	}
}
