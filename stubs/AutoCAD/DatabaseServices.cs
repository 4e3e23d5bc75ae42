// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices: a drawing held in memory, with its block
// table, block definitions and block references. No DWG files, geometry, layers or undo.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
	#region class HostApplicationServices
	//********************************************************
	/// <summary>
	/// services of the host; holds the working database
	/// </summary>
	//********************************************************
	public static class HostApplicationServices
	{
		public static Database WorkingDatabase { get; set; }
	}
	#endregion

	#region class Database
	//********************************************************
	/// <summary>
	/// a drawing: its block table and what it holds
	/// </summary>
	//********************************************************
	public class Database
	{
		private long _LastHandle = 0;
		private int _LastAnonymous = 0;
		internal BlockTable _BlockTable = new BlockTable();
		public ObjectId BlockTableId { get; }
		public ObjectId CurrentSpaceId { get; }
		public TransactionManager TransactionManager { get; } = new TransactionManager();

		/// <summary>
		/// a new drawing with an empty model space
		/// </summary>
		public Database()
		{
			BlockTableId = _Add(_BlockTable);
			CurrentSpaceId = AddBlock("*Model_Space");
		}

		private ObjectId _Add(DBObject _Object)
		{
			_Object._Database = this;
			_Object._Handle = ++_LastHandle;
			return new ObjectId(_Object);
		}

		/// <summary>
		/// defines a block and returns the id of its definition
		/// </summary>
		public ObjectId AddBlock(string _Name)
		{
			ObjectId _ID = _Add(new BlockTableRecord());
			_BlockTable._Records.Add(_Name, _ID);
			return _ID;
		}

		/// <summary>
		/// makes an anonymous definition '*U..' as a variant of a dynamic block
		/// </summary>
		public ObjectId AddAnonymousBlock(ObjectId _DynamicBlockID)
		{
			ObjectId _ID = AddBlock("*U" + ++_LastAnonymous);
			((BlockTableRecord)_DynamicBlockID._Object)._AnonymousBlockIds.Add(_ID);
			return _ID;
		}

		/// <summary>
		/// places a reference to a block in model space or in another block's definition
		/// </summary>
		public ObjectId AddBlockReference(ObjectId _OwnerID, ObjectId _BlockID)
		{
			ObjectId _ID = _Add(new BlockReference { _Block = _BlockID._Object });
			((BlockTableRecord)_OwnerID._Object)._EntityIds.Add(_ID);
			return _ID;
		}
	}
	#endregion

	#region struct ObjectId
	//********************************************************
	/// <summary>
	/// id of an object in a drawing
	/// </summary>
	//********************************************************
	public struct ObjectId
	{
		internal DBObject _Object;
		internal ObjectId(DBObject _DBObject) { _Object = _DBObject; }
		/// <summary>
		/// the object's handle in hex
		/// </summary>
		public override string ToString() { return _Object._Handle.ToString("x"); }
	}
	#endregion

	#region class ObjectIdCollection
	//********************************************************
	/// <summary>
	/// a list of ids
	/// </summary>
	//********************************************************
	public class ObjectIdCollection : List<ObjectId>
	{
	}
	#endregion

	#region class DBObject
	//********************************************************
	/// <summary>
	/// base of every object in a drawing
	/// </summary>
	//********************************************************
	public abstract class DBObject
	{
		internal Database _Database;
		internal long _Handle;
		/// <summary>
		/// nothing to write back: objects are read in place
		/// </summary>
		public void Close() { }
	}
	#endregion

	#region class BlockTable
	//********************************************************
	/// <summary>
	/// the block definitions of a drawing by name, whatever its case
	/// </summary>
	//********************************************************
	public class BlockTable : DBObject
	{
		internal Dictionary<string, ObjectId> _Records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// throws for a name that no block has
		/// </summary>
		public ObjectId this[string _Name] { get { return _Records[_Name]; } }
		/// <summary>
		/// whether a block has the name
		/// </summary>
		public bool Has(string _Name) { return _Records.ContainsKey(_Name); }
	}
	#endregion

	#region class BlockTableRecord
	//********************************************************
	/// <summary>
	/// a block definition (or model space) and the entities in it
	/// </summary>
	//********************************************************
	public class BlockTableRecord : DBObject
	{
		internal List<ObjectId> _EntityIds = new List<ObjectId>();
		internal List<ObjectId> _AnonymousBlockIds = new List<ObjectId>();

		/// <summary>
		/// references to this block, in model space or in any block's definition;
		/// only direct references are drawn here and nothing is erased, so the flags change nothing
		/// </summary>
		public ObjectIdCollection GetBlockReferenceIds(bool _DirectOnly, bool _ForceValidity)
		{
			ObjectIdCollection _OIDs = new ObjectIdCollection();
			foreach (ObjectId _RecordID in _Database._BlockTable._Records.Values)
			{
				foreach (ObjectId _EntityID in ((BlockTableRecord)_RecordID._Object)._EntityIds)
				{
					if (((BlockReference)_EntityID._Object)._Block == this) { _OIDs.Add(_EntityID); }
				}
			}
			return _OIDs;
		}

		/// <summary>
		/// the anonymous definitions made as variants of this dynamic block
		/// </summary>
		public ObjectIdCollection GetAnonymousBlockIds()
		{
			ObjectIdCollection _OIDs = new ObjectIdCollection();
			_OIDs.AddRange(_AnonymousBlockIds);
			return _OIDs;
		}
	}
	#endregion

	#region class BlockReference
	//********************************************************
	/// <summary>
	/// a placement of a block
	/// </summary>
	//********************************************************
	public class BlockReference : DBObject
	{
		internal DBObject _Block;
	}
	#endregion

	#region class TransactionManager
	//********************************************************
	/// <summary>
	/// starts transactions on a drawing
	/// </summary>
	//********************************************************
	public class TransactionManager
	{
		public Transaction StartTransaction() { return new Transaction(); }
	}
	#endregion

	#region class Transaction
	//********************************************************
	/// <summary>
	/// opens objects of a drawing by id
	/// </summary>
	//********************************************************
	public class Transaction : IDisposable
	{
		public DBObject GetObject(ObjectId _ID, OpenMode _Mode) { return _ID._Object; }
		public void Dispose() { }
	}
	#endregion

	#region enum OpenMode
	//********************************************************
	/// <summary>
	/// how an object is opened
	/// </summary>
	//********************************************************
	public enum OpenMode
	{
		ForRead
	}
	#endregion

	#region class ResultBuffer
	//********************************************************
	/// <summary>
	/// values passed between LISP and .NET
	/// </summary>
	//********************************************************
	public class ResultBuffer : List<TypedValue>
	{
		public TypedValue[] AsArray() { return ToArray(); }
	}
	#endregion

	#region struct TypedValue
	//********************************************************
	/// <summary>
	/// a value with its type code
	/// </summary>
	//********************************************************
	public struct TypedValue
	{
		public int TypeCode { get; }
		public object Value { get; }
		public TypedValue(int _TypeCode, object _Value = null) { TypeCode = _TypeCode; Value = _Value; }
	}
	#endregion
}
