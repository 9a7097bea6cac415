/*
 * Pairs an integer id with a text value, showing only the text as its string form.
 */
using System.Windows.Forms;
using System.Data.Sql;

namespace ValsaTor
{
	public struct DataItem
	{
		public int idField;
		public string dataField;

		public DataItem(int id, string df)
		{
			idField = id;
			dataField = df;
		}

		public override string ToString()
		{
			// The id is left out, and a null dataField yields null.
			return dataField;
		}
	}
}
