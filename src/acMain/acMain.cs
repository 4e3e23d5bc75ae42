using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using LspGetBlockReferencies.ToolMain;

namespace acMain
{
	#region class acMain
	//********************************************************
	/// <summary>
	/// separate class 'acMain':
	/// Overrides class 'mInitialize'
	/// and initialize important variables
	/// </summary>
	//********************************************************
	internal class acMain : mInitialize
	{
		/// <summary>
		/// initialize important variables if needed
		/// </summary>
		internal static void _myInit()
		{
			// Always reads the current working database and active document, so results follow
			// whichever drawing is active at call time.
			_db = HostApplicationServices.WorkingDatabase;
			_doc = Application.DocumentManager.MdiActiveDocument;
			// Throws if no document is open, because the editor is read from a null document.
			_ed = _doc.Editor;
		}
	}
	#endregion
}
