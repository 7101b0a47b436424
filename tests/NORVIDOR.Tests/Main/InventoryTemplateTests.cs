using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using ExcelDataReader;
using NORVIDOR.utils;
using Xunit;

namespace NORVIDOR.Tests.Main
{
	/// <summary>
	/// The Excel inventory templates beside the built program: one sheet whose one row names the columns its writer
	/// fills. The writers keep their columns in local arrays, so they are read from the writers' IL.
	/// </summary>
	public class InventoryTemplateTests
	{
		[Fact]
		public void EachTemplateBesideTheProgramHoldsItsWritersColumnsInItsFirstRow()
		{
			Assert.Equal(NewArrays("WriteExcelInventory").Single(a => a.Type == typeof(string)).Strings, Header("InventoryTemplate.xls"));
			Assert.Equal(NewArrays("WriteExcelInventoryWithSFP").Single(a => a.Type == typeof(string)).Strings, Header("InventoryTemplateSFP.xls"));
			// This writer fills the cells by position from an object array, under a header it does not name.
			Assert.Equal(NewArrays("WriteExcelInventoryWithMacAndLldp").Single(a => a.Type == typeof(object)).Length, Header("InventoryTemplateMAC_LLDP.xls").Length);
		}

		static string[] Header(string template)
		{
			string file = Path.Combine(Path.GetDirectoryName(TestPaths.Exe("NORVIDORStandAlone", "NORVIDORStandAlone.exe")), template);
			using (var reader = ExcelReaderFactory.CreateBinaryReader(File.OpenRead(file)))
			{
				Assert.Equal(1, reader.ResultsCount);
				Assert.Equal(1, reader.RowCount);
				Assert.True(reader.Read());
				return Enumerable.Range(0, reader.FieldCount).Select(reader.GetString).ToArray();
			}
		}

		static readonly Dictionary<short, OpCode> Codes = typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static)
			.Select(f => (OpCode)f.GetValue(null)).ToDictionary(c => c.Value);

		/// <summary>Each array the method makes: its element type, its length and the string literals stored into it.</summary>
		static List<(Type Type, int Length, List<string> Strings)> NewArrays(string method)
		{
			MethodInfo info = typeof(InventoryList).GetMethod(method);
			byte[] il = info.GetMethodBody().GetILAsByteArray();
			var arrays = new List<(Type Type, int Length, List<string> Strings)>();
			List<string> strings = null;
			int constant = -1;
			for (int at = 0; at < il.Length;)
			{
				OpCode code = Codes[il[at] == 0xFE ? (short)(0xFE00 | il[at + 1]) : il[at]];
				at += code.Size;
				int operand = code.OperandType == OperandType.ShortInlineI ? (sbyte)il[at] : at + 4 <= il.Length ? BitConverter.ToInt32(il, at) : 0;
				if (code == OpCodes.Newarr)
					arrays.Add((info.Module.ResolveType(operand), constant, strings = new List<string>()));
				else if (code == OpCodes.Ldstr)
					strings?.Add(info.Module.ResolveString(operand));
				else if (code.Name.StartsWith("stloc") || code.FlowControl == FlowControl.Call)
					strings = null;
				constant = code == OpCodes.Ldc_I4_S || code == OpCodes.Ldc_I4 ? operand
					: code.Name.StartsWith("ldc.i4.") && code != OpCodes.Ldc_I4_M1 ? code.Name[7] - '0' : -1;
				switch (code.OperandType)
				{
					case OperandType.InlineNone: break;
					case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: at += 1; break;
					case OperandType.InlineVar: at += 2; break;
					case OperandType.InlineI8: case OperandType.InlineR: at += 8; break;
					case OperandType.InlineSwitch: at += 4 + 4 * operand; break;
					default: at += 4; break;
				}
			}
			return arrays;
		}
	}
}
