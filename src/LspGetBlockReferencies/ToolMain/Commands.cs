/*
 * Exposes the block reference lookup to AutoLISP as cod-GetBlockReferencies, which takes a block
 * name and returns a list of entity names. The result buffer is always framed by list begin and
 * list end, so a call with no arguments, a non-text first argument or an unknown name returns an
 * empty list; any extra arguments are ignored.
 */
using System;
using System.Linq;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Colors;
using Autodesk.AutoCAD.GraphicsInterface;
using Autodesk.AutoCAD.EditorInput;
using LspGetBlockReferencies;

namespace LspGetBlockReferencies.ToolMain
{
	#region class Commands
	//********************************************************
	/// <summary>
	/// public class to call Autocad commands or LISP functions 
	/// Don't call the tool from here directly.
	/// Use alian class 'Tool'
	/// </summary>
	//********************************************************
	public class Commands
	{
		[LispFunction("cod-GetBlockReferencies")]
		public static ResultBuffer lspGetBlockReferencies(ResultBuffer _arg)
		{
			ResultBuffer _result = new ResultBuffer();
			_result.Add(new TypedValue((int)LispDataType.ListBegin));
			// LISP passes null when called without arguments; an empty buffer lets AsArray run and
			// yields zero elements.
			if (_arg == null) _arg = new ResultBuffer();

			TypedValue[] _ArgsAsArray = _arg.AsArray();          
			if (_ArgsAsArray.Length > 0)
			{
				if (_ArgsAsArray[0].TypeCode == (int)LispDataType.Text)
				{
					string _Name = _ArgsAsArray[0].Value.ToString();
					ObjectIdCollection _IDs= Tool.RunTool(_Name);
					foreach(ObjectId _ID in _IDs)
					{
						_result.Add(new TypedValue((int)LispDataType.ObjectId, _ID));
					}
				}
			}
			_result.Add(new TypedValue((int)LispDataType.ListEnd));
			return _result;
		}
	}
	#endregion
}
