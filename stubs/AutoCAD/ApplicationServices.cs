// Stand-in for AutoCAD's Autodesk.AutoCAD.ApplicationServices and EditorInput: the open drawings and
// the active one, which the host's part sets.
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
	#region class Application
	//********************************************************
	/// <summary>
	/// the host application
	/// </summary>
	//********************************************************
	public static class Application
	{
		public static DocumentCollection DocumentManager { get; } = new DocumentCollection();
	}
	#endregion

	#region class DocumentCollection
	//********************************************************
	/// <summary>
	/// the open documents
	/// </summary>
	//********************************************************
	public class DocumentCollection
	{
		private Document _Active;
		/// <summary>
		/// activating a document makes its drawing the working database
		/// </summary>
		public Document MdiActiveDocument
		{
			get { return _Active; }
			set { _Active = value; HostApplicationServices.WorkingDatabase = value?.Database; }
		}
	}
	#endregion

	#region class Document
	//********************************************************
	/// <summary>
	/// an open drawing with its editor
	/// </summary>
	//********************************************************
	public class Document
	{
		public Database Database { get; }
		public Editor Editor { get; } = new Editor();
		public Document(Database _Database) { Database = _Database; }
	}
	#endregion
}

namespace Autodesk.AutoCAD.EditorInput
{
	#region class Editor
	//********************************************************
	/// <summary>
	/// command line of a document; no prompts here
	/// </summary>
	//********************************************************
	public class Editor
	{
	}
	#endregion
}
