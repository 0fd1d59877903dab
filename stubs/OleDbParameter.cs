// Stand-in for System.Data.OleDb's OleDbParameter and OleDbType, which Mono does not implement
// (even the constructor throws there). Declared in JALRETEC.DAL so that the DAL's own lines,
// written against OLE DB, find these types first; DbHelperOleDb hands them on to SQLite.
namespace JALRETEC.DAL
{
	public enum OleDbType
	{
		Integer,
		VarChar
	}

	public class OleDbParameter
	{
		public OleDbParameter(string name, OleDbType dbType)
		{
			this.ParameterName = name;
		}

		public OleDbParameter(string name, OleDbType dbType, int size)
			: this(name, dbType)
		{
		}

		public string ParameterName { get; set; }

		public object Value { get; set; }
	}
}
