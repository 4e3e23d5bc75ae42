/*
 * Collects the object ids of every reference to a named block definition, plus references to the
 * anonymous block records tied to that definition, and hands them to the LISP function in
 * Commands. RunTool refreshes the shared database, document and editor fields through _myInit
 * before opening its transaction, so it always reads whichever drawing is the working database at
 * call time.
 */
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.EditorInput;
using acMain;
using LspGetBlockReferencies.Properties;

namespace LspGetBlockReferencies
{
	#region class Tool
	//********************************************************
	/// <summary>
	/// The right 'Tool':
	/// contains all properties and functions
	/// </summary>
	//********************************************************
	class Tool : acMain.acMain
	{
		#region Settings
		internal static Settings _Settings = null;
		#endregion

		/// <summary>
		/// starts the tool 
		/// </summary>
		/// <returns>result of tool</returns>
		public static ObjectIdCollection RunTool(string _Name)
		{
			ObjectIdCollection _OIDs=new ObjectIdCollection();

			// Must run first, because _db is null until _myInit assigns the working database.
			_myInit();
			using(Transaction _Trans = _db.TransactionManager.StartTransaction())
			{
				BlockTable _BlockTable = (BlockTable)_Trans.GetObject(_db.BlockTableId, OpenMode.ForRead);
				// An unknown block name gives an empty list, since the indexer would throw.
				if (!_BlockTable.Has(_Name)) return _OIDs;
				ObjectId _BlockTableRec_ID = _BlockTable[_Name];
				_BlockTable.Close();
				BlockTableRecord _BlockTableRec = (BlockTableRecord)_Trans.GetObject(_BlockTableRec_ID, OpenMode.ForRead);
				// The first argument limits the result to direct references, so insertions nested
				// inside other blocks are not reached through this definition.
				_OIDs = _BlockTableRec.GetBlockReferenceIds(true,true);
				ObjectIdCollection _AnonymousBlocks = _BlockTableRec.GetAnonymousBlockIds();
				_BlockTableRec.Close();
				// Anonymous variants of the block have their own references; appending them here
				// makes one collection cover every variant.
				foreach (ObjectId _AnonymousBlockID in _AnonymousBlocks)
				{
					BlockTableRecord _AnonymousBlock = (BlockTableRecord)_Trans.GetObject(_AnonymousBlockID, OpenMode.ForRead);
					foreach (ObjectId _OID in _AnonymousBlock.GetBlockReferenceIds(true,true))
					{
						_OIDs.Add(_OID);
					}						
					_AnonymousBlock.Close();
				}				
			}

			return _OIDs;
		}
	}
	#endregion
}
