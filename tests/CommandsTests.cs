// Tests of (cod-GetBlockReferencies "NAME"), called through Commands as AutoCAD calls it, on drawings
// drawn in the AutoCAD stand-in.
using System.Linq;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using LspGetBlockReferencies.ToolMain;
using Xunit;

namespace LspGetBlockReferencies.Tests
{
	#region class CommandsTests
	//********************************************************
	/// <summary>
	/// tests of the LISP function 'cod-GetBlockReferencies'
	/// </summary>
	//********************************************************
	public class CommandsTests
	{
		[Fact]
		public void ReturnsDirectNestedAndAnonymousVariantReferences()
		{
			Database _Db = new Database();
			ObjectId _Door = _Db.AddBlock("Door");
			ObjectId _Wall = _Db.AddBlock("Wall");
			// The four references expected for Door: two in model space, one nested in Wall's
			// definition, and one placed through the anonymous variant *U1, which
			// AddAnonymousBlock records among Door's anonymous block ids.
			ObjectId[] _Expected =
			{
				_Db.AddBlockReference(_Db.CurrentSpaceId, _Door),
				_Db.AddBlockReference(_Db.CurrentSpaceId, _Door),
				_Db.AddBlockReference(_Wall, _Door),
				_Db.AddBlockReference(_Db.CurrentSpaceId, _Db.AddAnonymousBlock(_Door)),
			};
			// A reference to Wall itself; it is left out of the expected ids, so the comparison
			// below fails if it is returned.
			_Db.AddBlockReference(_Db.CurrentSpaceId, _Wall);
			// Activating the document sets HostApplicationServices.WorkingDatabase to this
			// drawing.
			Application.DocumentManager.MdiActiveDocument = new Document(_Db);

			TypedValue[] _Result = Commands.lspGetBlockReferencies(new ResultBuffer { new TypedValue((int)LispDataType.Text, "Door") }).AsArray();

			Assert.Equal((int)LispDataType.ListBegin, _Result.First().TypeCode);
			Assert.Equal((int)LispDataType.ListEnd, _Result.Last().TypeCode);
			Assert.All(_Result[1..^1], _Value => Assert.Equal((int)LispDataType.ObjectId, _Value.TypeCode));
			// Ids are compared by their hex handle strings, sorted on both sides so the order of
			// the result does not matter.
			Assert.Equal(_Expected.Select(_ID => _ID.ToString()).Order(), _Result[1..^1].Select(_Value => _Value.Value.ToString()).Order());
		}

		[Fact]
		public void NoArgumentNoTextOrUnknownNameGivesEmptyList()
		{
			Application.DocumentManager.MdiActiveDocument = new Document(new Database());
			// Covers a null buffer (no argument), an Int32 instead of text, and a name that no
			// block in the empty drawing has.
			foreach (ResultBuffer _Arg in new[] { null, new ResultBuffer { new TypedValue((int)LispDataType.Int32, 5) }, new ResultBuffer { new TypedValue((int)LispDataType.Text, "Window") } })
			{
				// Each case expects only ListBegin then ListEnd, an empty list.
				Assert.Equal(new[] { (int)LispDataType.ListBegin, (int)LispDataType.ListEnd }, Commands.lspGetBlockReferencies(_Arg).AsArray().Select(_Value => _Value.TypeCode));
			}
		}
	}
	#endregion
}
