// Stand-in for the host's LTE cell file handler, which serves cells and neighbour relations.
// The host hands the component an LteCellFileHandler*; this one keeps, in its 4-byte slot, a
// GC handle to the cells read from a plain text cell file:
//
//   # comment
//   <earfcn> <pci> <name> [<neighbour name> ...]
//
// one cell per line, fields separated by blanks. A cell's index is its position in the file
// (0-based); a neighbour is named by the name of another cell of the file (names may refer to
// cells further down). The component looks cells up by EARFCN and PCI and asks for their
// neighbour relations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct LteCellFileHandler
{
	internal sealed class Cell
	{
		public ushort Earfcn;
		public ushort Pci;
		public string Name;
		public string[] NeighborNames;
		public List<int> Neighbors = new List<int>();
	}

	internal static unsafe LteCellFileHandler* Load(string path)
	{
		using (StreamReader reader = new StreamReader(path))
		{
			return Parse(reader);
		}
	}

	internal static unsafe LteCellFileHandler* Parse(TextReader reader)
	{
		List<Cell> cells = new List<Cell>();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line[0] == '#')
				continue;
			string[] fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			if (fields.Length < 3)
				throw new FormatException("cell file: expected '<earfcn> <pci> <name> [neighbours...]': " + line);
			string[] neighborNames = new string[fields.Length - 3];
			Array.Copy(fields, 3, neighborNames, 0, neighborNames.Length);
			cells.Add(new Cell { Earfcn = ushort.Parse(fields[0]), Pci = ushort.Parse(fields[1]), Name = fields[2], NeighborNames = neighborNames });
		}
		foreach (Cell cell in cells)
		{
			foreach (string name in cell.NeighborNames)
			{
				int index = cells.FindIndex(c => c.Name == name);
				if (index < 0)
					throw new FormatException("cell file: unknown neighbour '" + name + "' of cell " + cell.Name);
				cell.Neighbors.Add(index);
			}
		}
		LteCellFileHandler* handler = (LteCellFileHandler*)Marshal.AllocHGlobal(4);
		*(int*)handler = (int)GCHandle.ToIntPtr(GCHandle.Alloc(cells));
		return handler;
	}

	internal static unsafe void Destroy(LteCellFileHandler* handler)
	{
		GCHandle.FromIntPtr((IntPtr)(*(int*)handler)).Free();
		Marshal.FreeHGlobal((IntPtr)handler);
	}

	internal static unsafe List<Cell> GetCells(LteCellFileHandler* handler)
	{
		return (List<Cell>)GCHandle.FromIntPtr((IntPtr)(*(int*)handler)).Target;
	}

	/// <summary>Index of the cell with this EARFCN and PCI, or -1 when the file has none.</summary>
	internal static unsafe int FindCell(LteCellFileHandler* handler, ushort earfcn, ushort pci)
	{
		return GetCells(handler).FindIndex(c => c.Earfcn == earfcn && c.Pci == pci);
	}

	internal static unsafe int GetNeighborCount(LteCellFileHandler* handler, int cell)
	{
		return GetCells(handler)[cell].Neighbors.Count;
	}

	internal static unsafe bool IsNeighbor(LteCellFileHandler* handler, int cell, int otherCell)
	{
		return GetCells(handler)[cell].Neighbors.Contains(otherCell);
	}
}
