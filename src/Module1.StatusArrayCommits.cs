/*
 * Keeps validity and change flags for status values, fixed-size status arrays and status lists,
 * all laid out as raw bytes with a count and a flag byte after the slots. GetForUpdate hands out a
 * slot only when the index is below the count and bit 4 of the container's flags is clear, and it
 * then sets bit 2. Invalidate sets bits 4 and 2 unless bit 4 is already set. Commit either applies
 * a pending bit 8, which invalidates and empties the container, or clears bit 2; CommitElements
 * passes the commit down to each counted element. MacStatus and NasStatus are invalidated and
 * committed field by field through these routines, and Median/Median3 order index bytes by the
 * array values they select.
 */
using System.Runtime.InteropServices;
using NORRIRA.Empsl.Runtime;
using norrira.lte.decoder;

internal partial class Module1
{
   /// <summary>
   /// Hands GetCellData32Bit the result buffer and the ticket, together with the cell status
   /// regions at +388 and +8684, then returns the same result pointer so the call can be used as an
   /// expression.
   /// </summary>
   internal static unsafe StatusData32Bit* FlipTop64FilteredCellsByServingCell(CellStatus* cellStatus, StatusData32Bit* result, CellTicket* ticket)
   {
     GetCellData32Bit(cellStatus, (az*) result, ticket, (gp*) ((byte*) cellStatus + 388), (gt*) ((byte*) cellStatus + 8684));
     return result;
   }

   /// <summary>
   /// Passes exactly the same regions (+388, +8684) as FlipTop64FilteredCellsByServingCell, so the
   /// two give the same result for the same inputs.
   /// </summary>
   internal static unsafe StatusData32Bit* FlipTop64FilteredCellsByServingCellAlternate(CellStatus* cellStatus, StatusData32Bit* result, CellTicket* ticket)
   {
     GetCellData32Bit(cellStatus, (az*) result, ticket, (gp*) ((byte*) cellStatus + 388), (gt*) ((byte*) cellStatus + 8684));
     return result;
   }

   /// <summary>
   /// Same call as the filtered variant but over the regions at +28 and +884.
   /// </summary>
   internal static unsafe StatusData32Bit* FlipTop64RequestedCellsByServingCell(CellStatus* cellStatus, StatusData32Bit* result, CellTicket* ticket)
   {
     GetCellData32Bit(cellStatus, (az*) result, ticket, (gp*) ((byte*) cellStatus + 28), (gt*) ((byte*) cellStatus + 884));
     return result;
   }

   /// <summary>
   /// Builds an 8-bit value and flag from two int/flag pairs: serving at +440 with its flag at
   /// +444, and best at +9788 with its flag at +9792. It starts at value 0 with flag 4, and that is
   /// what any sort order not listed returns.
   /// </summary>
   internal static unsafe StatusData8Bit* GetSortValue(CellStatus* cellStatus, StatusData8Bit* result, CellTicket.SortOrder sortOrder)
   {
     byte* servingCell = (byte*) cellStatus + 440;
     byte* bestCell = (byte*) cellStatus + 9788;
     *(sbyte*) result = (sbyte) 0;
     *((byte*) result + 1) = (byte) 4;
     switch (sortOrder)
     {
       case CellTicket.SortOrder.SortByServing_Best_First:
         *(sbyte*) result = (sbyte) *(int*) servingCell;
         *((byte*) result + 1) = *(servingCell + 4);
         break;
       case CellTicket.SortOrder.SortByBest_Best_Serving_First:
         *(sbyte*) result = (sbyte) *(int*) bestCell;
         *((byte*) result + 1) = *(bestCell + 4);
         break;
       // The two ints are added and then cut to a signed byte, so 100 + 50 = 150 is stored as
       // -106. The flag is taken from the serving cell only.
       case CellTicket.SortOrder.SortByWeighted_Best_Serving_First:
         *(sbyte*) result = (sbyte) (*(int*) bestCell + *(int*) servingCell);
         *((byte*) result + 1) = *(servingCell + 4);
         break;
     }
     return result;
   }

   /// <summary>
   /// Writes value and sets the flag byte to exactly 2 (which also clears bits 4 and 8) when the
   /// flag has bit 4 or the value differs, then returns true. Writing 7 over a stored 7 whose flag
   /// lacks bit 4 returns false and leaves the flag as it was.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool SetValue(StatusData32Bit* data, int value)
   {
     if ((*((byte*) data + 4) & 4) != 0 || value != *(int*) data)
     {
       *(int*) data = value;
       *((byte*) data + 4) = (byte) 2;
       return true;
     }
     return false;
   }

   /// <summary>
   /// Two 4-byte slots, count at +8, flags at +12. A slot is returned only when index &lt; count
   /// and bit 4 is clear; the flags then lose bits 4 and 2 (mask 249) and get bit 2. Otherwise the
   /// last slot (+4) is returned and the flags stay as they are, so index 2 with count 2 yields the
   /// slot of index 1.
   /// </summary>
   internal static unsafe StatusData16Bit* GetForUpdate(StatusArray16Bit2* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 8))
     {
       byte flags = *((byte*) array + 12);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 12) = (byte) ((flags & 249) | 2);
         return (StatusData16Bit*) ((byte*) array + (int) (index * 4U));
       }
     }
     return (StatusData16Bit*) ((byte*) array + 4);
   }

   /// <summary>
   /// Without bit 8 this only clears the changed FillByteList16 (2). With bit 8 the array gets bits
   /// 4 and 2 unless 4 was already set, the count drops to 0 and bit 8 is cleared, so bit 2 stays
   /// set after the commit.
   /// </summary>
   internal static unsafe void Commit(StatusArray16Bit2* array)
   {
     byte flags = *((byte*) array + 12);
     // Bit 8 is tested on the flags read at the start, but the count write and the bit 8 clear
     // reread the byte, so the bits 4 and 2 just set are kept.
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 12) = (byte) (flags | 6);
       *(int*) ((byte*) array + 8) = 0;
       *((byte*) array + 12) = (byte) (*((byte*) array + 12) & 247);
     }
     else
       *((byte*) array + 12) = (byte) (flags & 253);
   }

   /// <summary>
   /// Same rule as the 16-bit pair, for two 2-byte dense elements with the count at +4 and the
   /// flags at +8. The fallback is the second element at +2.
   /// </summary>
   internal static unsafe EmpslStatusDataDenseUnsigned14Bit* GetForUpdate(DenseArray14Bit2* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 4))
     {
       byte flags = *((byte*) array + 8);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 8) = (byte) ((flags & 249) | 2);
         return (EmpslStatusDataDenseUnsigned14Bit*) ((byte*) array + (int) (index * 2U));
       }
     }
     return (EmpslStatusDataDenseUnsigned14Bit*) ((byte*) array + 2);
   }

   /// <summary>
   /// Flags 10 (8|2) become 14, the count goes to 0 and bit 8 is cleared, leaving 6. Flags 12 (8|4)
   /// keep bit 4, lose bit 8 and end as 4. Flags 2 without bit 8 end as 0.
   /// </summary>
   internal static unsafe void Commit(DenseArray14Bit2* array)
   {
     byte flags = *((byte*) array + 8);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 8) = (byte) (flags | 6);
       *(int*) ((byte*) array + 4) = 0;
       *((byte*) array + 8) = (byte) (*((byte*) array + 8) & 247);
     }
     else
       *((byte*) array + 8) = (byte) (flags & 253);
   }

   /// <summary>
   /// Clears bit 14 (mask 49151) of each of the first count elements, keeping the 14-bit value and
   /// bit 15. With a count of 0 the loop body never runs.
   /// </summary>
   internal static unsafe void CommitElements(DenseArray14Bit2* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 4))
     {
       do
       {
         ushort* element = (ushort*) ((byte*) array + (int) (index * 2U));
         *element = (ushort) (*element & 49151);
         index = index + 1U;
       }
       while (index < *(uint*) ((byte*) array + 4));
     }
   }

   /// <summary>
   /// Two 8-byte value/flag slots, count at +16, flags at +20. The fallback is the second slot at
   /// +8.
   /// </summary>
   internal static unsafe StatusData32Bit* GetForUpdate(StatusArray32Bit2* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 16))
     {
       byte flags = *((byte*) array + 20);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 20) = (byte) ((flags & 249) | 2);
         return (StatusData32Bit*) ((byte*) array + (int) (index * 8U));
       }
     }
     return (StatusData32Bit*) ((byte*) array + 8);
   }

   internal static unsafe void Commit(StatusArray32Bit2* array)
   {
     byte flags = *((byte*) array + 20);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 20) = (byte) (flags | 6);
       *(int*) ((byte*) array + 16) = 0;
       *((byte*) array + 20) = (byte) (*((byte*) array + 20) & 247);
     }
     else
       *((byte*) array + 20) = (byte) (flags & 253);
   }

   /// <summary>
   /// Commits each of the first count 8-byte slots in place, starting at offset 0. Slots past the
   /// count are not touched.
   /// </summary>
   internal static unsafe void CommitElements(StatusArray32Bit2* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 16))
     {
       byte* element = (byte*) array;
       do
       {
         Commit((StatusData32Bit*) element);
         index = index + 1U;
         element = element + 8;
       }
       while (index < *(uint*) ((byte*) array + 16));
     }
   }

   /// <summary>
   /// The 32-bit value has its flag at +4, so this is the commit of Commit(am*): bit 8 invalidates
   /// the value and is dropped, and bit 2 is cleared.
   /// </summary>
   internal static unsafe void Commit(StatusData32Bit* data)
   {
     Commit((am*) data);
   }

   /// <summary>
   /// Same commit as the other arrays, with the count at +4 and the flag byte at +8.
   /// </summary>
   internal static unsafe void Commit(DenseArray6Bit4* array)
   {
     byte flags = *((byte*) array + 8);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 8) = (byte) (flags | 6);
       *(int*) ((byte*) array + 4) = 0;
       *((byte*) array + 8) = (byte) (*((byte*) array + 8) & 247);
     }
     else
       *((byte*) array + 8) = (byte) (flags & 253);
   }

   /// <summary>
   /// Clears bit 6 (mask 191) of each of the first count one-byte elements, leaving the 6-bit value
   /// and bit 7.
   /// </summary>
   internal static unsafe void CommitElements(DenseArray6Bit4* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 4))
     {
       do
       {
         byte* element = (byte*) array + (int) index;
         *element = (byte) (*element & 191);
         index = index + 1U;
       }
       while (index < *(uint*) ((byte*) array + 4));
     }
   }

   /// <summary>
   /// 64 slots of 4 bytes end at +256, where the count sits, with the flags at +260. The fallback
   /// is the last slot at +252 (index 63).
   /// </summary>
   internal static unsafe StatusData16Bit* GetForUpdate(StatusArray16Bit64* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 256))
     {
       byte flags = *((byte*) array + 260);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 260) = (byte) ((flags & 249) | 2);
         return (StatusData16Bit*) ((byte*) array + (int) (index * 4U));
       }
     }
     return (StatusData16Bit*) ((byte*) array + 252);
   }

   /// <summary>
   /// Count at +256, flags at +260, with the same bit 8 and bit 2 handling as the smaller arrays.
   /// </summary>
   internal static unsafe void Commit(StatusArray16Bit64* array)
   {
     byte flags = *((byte*) array + 260);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 260) = (byte) (flags | 6);
       *(int*) ((byte*) array + 256) = 0;
       *((byte*) array + 260) = (byte) (*((byte*) array + 260) & 247);
     }
     else
       *((byte*) array + 260) = (byte) (flags & 253);
   }

   /// <summary>
   /// Commits each counted 4-byte slot through Commit(StatusData16Bit*).
   /// </summary>
   internal static unsafe void CommitElements(StatusArray16Bit64* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 256))
     {
       byte* element = (byte*) array;
       do
       {
         Commit((StatusData16Bit*) element);
         index = index + 1U;
         element = element + 4;
       }
       while (index < *(uint*) ((byte*) array + 256));
     }
   }

   /// <summary>
   /// The 16-bit value has its flag at +2: the commit of Commit(aw*).
   /// </summary>
   internal static unsafe void Commit(StatusData16Bit* data)
   {
     Commit((aw*) data);
   }

   /// <summary>
   /// Fills all 64 two-byte elements with 32768 (bit 15 set, value 0), then sets the count at +128
   /// to 0 and the flags at +132 to 4. The counter runs from 63 down to 0 inclusive, which is 64
   /// passes and 128 bytes, ending right at the count.
   /// </summary>
   internal static unsafe DenseArray14Bit64* Initialize(DenseArray14Bit64* array)
   {
     ushort* element = (ushort*) array;
     int remaining = 63;
     do
     {
       *element = (ushort) 32768;
       element = element + 1;
       --remaining;
     }
     while (remaining >= 0);
     *(int*) ((byte*) array + 128) = 0;
     *((byte*) array + 132) = (byte) 4;
     return array;
   }

   /// <summary>
   /// The fallback is element 63 at +126, used when index &gt;= the count at +128 or bit 4 of +132
   /// is set.
   /// </summary>
   internal static unsafe EmpslStatusDataDenseUnsigned14Bit* GetForUpdate(DenseArray14Bit64* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 128))
     {
       byte flags = *((byte*) array + 132);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 132) = (byte) ((flags & 249) | 2);
         return (EmpslStatusDataDenseUnsigned14Bit*) ((byte*) array + (int) (index * 2U));
       }
     }
     return (EmpslStatusDataDenseUnsigned14Bit*) ((byte*) array + 126);
   }

   /// <summary>
   /// Count at +128, flags at +132.
   /// </summary>
   internal static unsafe void Commit(DenseArray14Bit64* array)
   {
     byte flags = *((byte*) array + 132);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 132) = (byte) (flags | 6);
       *(int*) ((byte*) array + 128) = 0;
       *((byte*) array + 132) = (byte) (*((byte*) array + 132) & 247);
     }
     else
       *((byte*) array + 132) = (byte) (flags & 253);
   }

   /// <summary>
   /// Same bit-14 clear as the two-element dense array, bounded by the count at +128.
   /// </summary>
   internal static unsafe void CommitElements(DenseArray14Bit64* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 128))
     {
       do
       {
         ushort* element = (ushort*) ((byte*) array + (int) (index * 2U));
         *element = (ushort) (*element & 49151);
         index = index + 1U;
       }
       while (index < *(uint*) ((byte*) array + 128));
     }
   }

   /// <summary>
   /// Sets each of the 64 8-byte slots to value 0 with flag 4 at +4, then the count at +512 to 0
   /// and the array flags at +516 to 4. With bit 4 set, GetForUpdate returns only the last slot
   /// until that bit is cleared.
   /// </summary>
   internal static unsafe StatusArray32Bit64* Initialize(StatusArray32Bit64* array)
   {
     byte* element = (byte*) array;
     int remaining = 63;
     do
     {
       *(int*) element = 0;
       *(element + 4) = (byte) 4;
       element = element + 8;
       --remaining;
     }
     while (remaining >= 0);
     *(int*) ((byte*) array + 512) = 0;
     *((byte*) array + 516) = (byte) 4;
     return array;
   }

   /// <summary>
   /// The fallback slot is +504, index 63.
   /// </summary>
   internal static unsafe StatusData32Bit* GetForUpdate(StatusArray32Bit64* array, uint index)
   {
     if (index < *(uint*) ((byte*) array + 512))
     {
       byte flags = *((byte*) array + 516);
       if ((flags & 4) == 0)
       {
         *((byte*) array + 516) = (byte) ((flags & 249) | 2);
         return (StatusData32Bit*) ((byte*) array + (int) (index * 8U));
       }
     }
     return (StatusData32Bit*) ((byte*) array + 504);
   }

   /// <summary>
   /// Count at +512, flags at +516.
   /// </summary>
   internal static unsafe void Commit(StatusArray32Bit64* array)
   {
     byte flags = *((byte*) array + 516);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 516) = (byte) (flags | 6);
       *(int*) ((byte*) array + 512) = 0;
       *((byte*) array + 516) = (byte) (*((byte*) array + 516) & 247);
     }
     else
       *((byte*) array + 516) = (byte) (flags & 253);
   }

   /// <summary>
   /// Commits each counted slot through Commit(StatusData32Bit*), 8 bytes apart.
   /// </summary>
   internal static unsafe void CommitElements(StatusArray32Bit64* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 512))
     {
       byte* element = (byte*) array;
       do
       {
         Commit((StatusData32Bit*) element);
         index = index + 1U;
         element = element + 8;
       }
       while (index < *(uint*) ((byte*) array + 512));
     }
   }

   /// <summary>
   /// Same layout as the 32-bit array but with float values of 0f. The flag byte of each slot is at
   /// +4.
   /// </summary>
   internal static unsafe StatusArrayFloat64* Initialize(StatusArrayFloat64* array)
   {
     byte* element = (byte*) array;
     int remaining = 63;
     do
     {
       *(float*) element = 0f;
       *(element + 4) = (byte) 4;
       element = element + 8;
       --remaining;
     }
     while (remaining >= 0);
     *(int*) ((byte*) array + 512) = 0;
     *((byte*) array + 516) = (byte) 4;
     return array;
   }

   /// <summary>
   /// Count at +512, flags at +516, as for the 32-bit array of 64.
   /// </summary>
   internal static unsafe void Commit(StatusArrayFloat64* array)
   {
     byte flags = *((byte*) array + 516);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 516) = (byte) (flags | 6);
       *(int*) ((byte*) array + 512) = 0;
       *((byte*) array + 516) = (byte) (*((byte*) array + 516) & 247);
     }
     else
       *((byte*) array + 516) = (byte) (flags & 253);
   }

   /// <summary>
   /// Each counted slot goes through Commit(StatusDataFloat*).
   /// </summary>
   internal static unsafe void CommitElements(StatusArrayFloat64* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 512))
     {
       byte* element = (byte*) array;
       do
       {
         Commit((StatusDataFloat*) element);
         index = index + 1U;
         element = element + 8;
       }
       while (index < *(uint*) ((byte*) array + 512));
     }
   }

   /// <summary>
   /// The float has its flag at +4: the commit of Commit(al*).
   /// </summary>
   internal static unsafe void Commit(StatusDataFloat* data)
   {
     Commit((al*) data);
   }

   /// <summary>
   /// Fills the 64 one-byte elements with 128 (bit 7 set, value 0), then sets the count at +64 to 0
   /// and the flags at +68 to 4.
   /// </summary>
   internal static unsafe DenseArray6Bit64* Initialize(DenseArray6Bit64* array)
   {
     byte* element = (byte*) array;
     int remaining = 63;
     do
     {
       *element = (byte) 128;
       element = element + 1;
       --remaining;
     }
     while (remaining >= 0);
     *(int*) ((byte*) array + 64) = 0;
     *((byte*) array + 68) = (byte) 4;
     return array;
   }

   /// <summary>
   /// Count at +64, flags at +68.
   /// </summary>
   internal static unsafe void Commit(DenseArray6Bit64* array)
   {
     byte flags = *((byte*) array + 68);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) array + 68) = (byte) (flags | 6);
       *(int*) ((byte*) array + 64) = 0;
       *((byte*) array + 68) = (byte) (*((byte*) array + 68) & 247);
     }
     else
       *((byte*) array + 68) = (byte) (flags & 253);
   }

   /// <summary>
   /// Same bit-6 clear as the four-element dense array, bounded by the count at +64.
   /// </summary>
   internal static unsafe void CommitElements(DenseArray6Bit64* array)
   {
     uint index = 0;
     if (index < *(uint*) ((byte*) array + 64))
     {
       do
       {
         byte* element = (byte*) array + (int) index;
         *element = (byte) (*element & 191);
         index = index + 1U;
       }
       while (index < *(uint*) ((byte*) array + 64));
     }
   }

   /// <summary>
   /// Unlike the array commits, a pending bit 8 here only invalidates the flag at +8 and touches no
   /// count, and bit 2 is cleared afterwards in both branches. So flags 8 end as 4 and flags 2 end
   /// as 0.
   /// </summary>
   internal static unsafe void Commit(StatusStructure* structure)
   {
     if ((*((byte*) structure + 8) & 8) != 0)
     {
       Invalidate(structure);
       *((byte*) structure + 8) = (byte) (*((byte*) structure + 8) & 247);
     }
     *((byte*) structure + 8) = (byte) (*((byte*) structure + 8) & 253);
   }

   /// <summary>
   /// Returns true only when it set bits 4 and 2. If bit 4 was already set, the flags are left
   /// alone and false is returned.
   /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
   internal static unsafe bool Invalidate(StatusStructure* structure)
   {
     bool changed;
     byte flags = *((byte*) structure + 8);
     if ((flags & 4) != 0)
     {
       changed = false;
     }
     else
     {
       changed = true;
       *((byte*) structure + 8) = (byte) (flags | 6);
     }
     return changed;
   }

   /// <summary>
   /// Splits a dense element: the low 14 bits (mask 16383) become the value, and the top two bits
   /// go through ConvertDense14BitFlags to become the flag byte at +2. For 32773 (bit 15 plus 5)
   /// the value is 5 and the converter gets 2.
   /// </summary>
   internal static unsafe StatusData16Bit* ToStatusData(EmpslStatusDataDenseUnsigned14Bit* dense, StatusData16Bit* result)
   {
     *(short*) result = (short) 0;
     *((byte*) result + 2) = (byte) 4;
     byte validity = ConvertDense14BitFlags((byte) ((*(ushort*) dense >> 14) & 3));
     *(short*) result = (short) (*(ushort*) dense & 16383);
     *((byte*) result + 2) = validity;
     return result;
   }

   /// <summary>
   /// Same split for one byte: the low 6 bits (mask 63) are the value, and the top two bits,
   /// shifted down by 6, go through ConvertDense6BitFlags. 133 gives value 5 and converter input 2.
   /// </summary>
   internal static unsafe StatusData8Bit* ToStatusData(EmpslStatusDataDense6Bit* dense, StatusData8Bit* result)
   {
     *(sbyte*) result = (sbyte) 0;
     *((byte*) result + 1) = (byte) 4;
     byte validity = ConvertDense6BitFlags((byte) (*(byte*) dense >> 6));
     *(sbyte*) result = (sbyte) (*(byte*) dense & 63);
     *((byte*) result + 1) = validity;
     return result;
   }

   /// <summary>
   /// Copies the two 4-byte words of right into pair and returns pair. The third argument is not
   /// read.
   /// </summary>
   internal static unsafe std.PointerPair* CopyPair(std.PointerPair* pair, std.PointerPair* right, void** unused)
   {
     *(int*) pair = *(int*) right;
     *(int*) ((byte*) pair + 4) = *(int*) ((byte*) right + 4);
     return pair;
   }

   /// <summary>
   /// Orders index bytes so that a median lands at mid, using the byte distance count = last -
   /// first. Above 40 it takes the median of three spread triples and then the median of their
   /// middles; otherwise it runs one Median3 over first, mid and last.
   /// </summary>
   internal static unsafe void Median(byte* first, byte* mid, byte* last, CompareByValuesFromStatusArray compare)
   {
     int count = (int) (last - first);
     if (40 < count)
     {
       // With count 48, step = 49 / 8 = 6, so the triples are first, +6, +12; mid-6, mid, mid+6;
       // and last-12, last-6, last. The final call then orders first+6, mid and last-6.
       int step = (count + 1) / 8;
       Median3(first, first + step, first + step * 2, compare);
       Median3(mid - step, mid, mid + step, compare);
       Median3(last - step * 2, last - step, last, compare);
       Median3(first + step, mid, last - step, compare);
     }
     else
     {
       Median3(first, mid, last, compare);
     }
   }

   /// <summary>
   /// Orders three index bytes so that the one whose value orders first (by
   /// CompareStatusArrayValues over the 8-byte value/flag slots of the 64-slot array that compare
   /// points to, count at +512, flags at +516) ends up in first and the middle one in mid. An index
   /// past the count, or any index while the flags have bit 4, reads the last slot, +504, as
   /// OrderSignalDataByCi does. The bytes are swapped, never the values they index.
   /// </summary>
   internal static unsafe void Median3(byte* first, byte* mid, byte* last, CompareByValuesFromStatusArray compare)
   {
     // The first 4 bytes of compare are read as the address of the 64-slot array that Slot
     // indexes.
     byte* array = (byte*) *(int*) &compare;
     al* Slot(byte* index) => (al*) (*index < *(uint*) (array + 512) && (array[516] & 4) == 0 ? array + *index * 8 : array + 504);
     // Three compare-and-swap steps sort the three bytes. Values 3, 1, 2 at first, mid and last
     // become 1, 3, 2 here, then 1, 2, 3 at the next step, and the last check finds nothing to
     // swap.
     if (CompareStatusArrayValues(&compare, Slot(mid), Slot(first)))
       SwapByte(mid, first);
     if (CompareStatusArrayValues(&compare, Slot(last), Slot(mid)))
     {
       SwapByte(last, mid);
       // Checked again because the byte just moved into mid may order before first.
       if (CompareStatusArrayValues(&compare, Slot(mid), Slot(first)))
         SwapByte(mid, first);
     }
   }

   /// <summary>
   /// Stores the 4-byte values held at first and at second into the pair's two words and returns
   /// pair. The fourth argument is not read.
   /// </summary>
   internal static unsafe std.PointerPair* MakePair(std.PointerPair* pair, byte** first, byte** second, void** unused)
   {
     *(int*) pair = *(int*) first;
     *(int*) ((byte*) pair + 4) = *(int*) second;
     return pair;
   }

   /// <summary>
   /// Invalidates the eight fields at offsets 0, 4, 20, 12, 24, 28, 32 and 40 through the typed
   /// overloads below, each of which applies its own flag offset.
   /// </summary>
   internal static unsafe void Invalidate(MacStatus* lhsMacStatus)
   {
     Invalidate((StatusData8Bit*) lhsMacStatus);
     Invalidate((StatusDataFloat*) ((byte*) lhsMacStatus + 4));
     Invalidate((StatusData16Bit*) ((byte*) lhsMacStatus + 20));
     Invalidate((StatusDataFloat*) ((byte*) lhsMacStatus + 12));
     Invalidate((StatusData16Bit*) ((byte*) lhsMacStatus + 24));
     Invalidate((StatusData8Bit*) ((byte*) lhsMacStatus + 28));
     Invalidate((StatusDataFloat*) ((byte*) lhsMacStatus + 32));
     Invalidate((StatusData16Bit*) ((byte*) lhsMacStatus + 40));
   }

   /// <summary>
   /// The 8-bit value has its flag at +1: bits 4 and 2 are set unless bit 4 already is
   /// (Invalidate(ak*)).
   /// </summary>
   internal static unsafe void Invalidate(StatusData8Bit* data)
   {
     Invalidate((ak*) data);
   }

   /// <summary>
   /// Same rule for the flag at +2 (Invalidate(aw*)).
   /// </summary>
   internal static unsafe void Invalidate(StatusData16Bit* data)
   {
     Invalidate((aw*) data);
   }

   /// <summary>
   /// Same rule for the flag at +4 (Invalidate(al*)).
   /// </summary>
   internal static unsafe void Invalidate(StatusDataFloat* data)
   {
     Invalidate((al*) data);
   }

   /// <summary>
   /// Commits the same eight fields, with the same types and in the same order, as
   /// Invalidate(MacStatus*).
   /// </summary>
   internal static unsafe void Commit(MacStatus* lhsMacStatus)
   {
     Commit((StatusData8Bit*) lhsMacStatus);
     Commit((StatusDataFloat*) ((byte*) lhsMacStatus + 4));
     Commit((StatusData16Bit*) ((byte*) lhsMacStatus + 20));
     Commit((StatusDataFloat*) ((byte*) lhsMacStatus + 12));
     Commit((StatusData16Bit*) ((byte*) lhsMacStatus + 24));
     Commit((StatusData8Bit*) ((byte*) lhsMacStatus + 28));
     Commit((StatusDataFloat*) ((byte*) lhsMacStatus + 32));
     Commit((StatusData16Bit*) ((byte*) lhsMacStatus + 40));
   }

   /// <summary>
   /// The 8-bit value has its flag at +1: the commit of Commit(ak*).
   /// </summary>
   internal static unsafe void Commit(StatusData8Bit* data)
   {
     Commit((ak*) data);
   }

   /// <summary>
   /// Inlines the list invalidation for each sub-list: bits 4 and 2 of its flag byte are set unless
   /// bit 4 already is, and its count, 4 bytes before the flag byte, is set to 0 in every case. The
   /// offsets match the list types that Commit(NasStatus*) casts to; for example, the StatusList96
   /// at +32 has its count at +120 and its flags at +124.
   /// </summary>
   internal static unsafe void Invalidate(NasStatus* lhsNasStatus)
   {
     byte* status = (byte*) lhsNasStatus;
     byte flags = status[28];
     if ((flags & 4) == 0)
       status[28] = (byte) (flags | 6);
     *(int*) (status + 24) = 0;
     flags = status[32 + 92];
     if ((flags & 4) == 0)
       status[32 + 92] = (byte) (flags | 6);
     *(int*) (status + 32 + 88) = 0;
     flags = status[128 + 92];
     if ((flags & 4) == 0)
       status[128 + 92] = (byte) (flags | 6);
     *(int*) (status + 128 + 88) = 0;
     flags = status[224 + 28];
     if ((flags & 4) == 0)
       status[224 + 28] = (byte) (flags | 6);
     *(int*) (status + 224 + 24) = 0;
     flags = status[256 + 28];
     if ((flags & 4) == 0)
       status[256 + 28] = (byte) (flags | 6);
     *(int*) (status + 256 + 24) = 0;
     flags = status[288 + 92];
     if ((flags & 4) == 0)
       status[288 + 92] = (byte) (flags | 6);
     *(int*) (status + 288 + 88) = 0;
     flags = status[384 + 92];
     if ((flags & 4) == 0)
       status[384 + 92] = (byte) (flags | 6);
     *(int*) (status + 384 + 88) = 0;
     flags = status[480 + 28];
     if ((flags & 4) == 0)
       status[480 + 28] = (byte) (flags | 6);
     *(int*) (status + 480 + 24) = 0;
     flags = status[512 + 28];
     if ((flags & 4) == 0)
       status[512 + 28] = (byte) (flags | 6);
     *(int*) (status + 512 + 24) = 0;
     flags = status[544 + 28];
     if ((flags & 4) == 0)
       status[544 + 28] = (byte) (flags | 6);
     *(int*) (status + 544 + 24) = 0;
     flags = status[576 + 28];
     if ((flags & 4) == 0)
       status[576 + 28] = (byte) (flags | 6);
     *(int*) (status + 576 + 24) = 0;
     flags = status[608 + 148];
     if ((flags & 4) == 0)
       status[608 + 148] = (byte) (flags | 6);
     *(int*) (status + 608 + 144) = 0;
     flags = status[760 + 52];
     if ((flags & 4) == 0)
       status[760 + 52] = (byte) (flags | 6);
     *(int*) (status + 760 + 48) = 0;
     flags = status[816 + 976];
     if ((flags & 4) == 0)
       status[816 + 976] = (byte) (flags | 6);
     *(int*) (status + 816 + 972) = 0;
     flags = status[1796 + 76];
     if ((flags & 4) == 0)
       status[1796 + 76] = (byte) (flags | 6);
     *(int*) (status + 1796 + 72) = 0;
     flags = status[1876 + 76];
     if ((flags & 4) == 0)
       status[1876 + 76] = (byte) (flags | 6);
     *(int*) (status + 1876 + 72) = 0;
     flags = status[1956 + 24];
     if ((flags & 4) == 0)
       status[1956 + 24] = (byte) (flags | 6);
     *(int*) (status + 1956 + 20) = 0;
     flags = status[1984 + 24];
     if ((flags & 4) == 0)
       status[1984 + 24] = (byte) (flags | 6);
     *(int*) (status + 1984 + 20) = 0;
     flags = status[2012 + 24];
     if ((flags & 4) == 0)
       status[2012 + 24] = (byte) (flags | 6);
     *(int*) (status + 2012 + 20) = 0;
     // The two 8-bit values at +2042 and +2040 close the set, the same pair that
     // Commit(NasStatus*) ends with.
     Invalidate((StatusData8Bit*) (status + 2042));
     Invalidate((StatusData8Bit*) (status + 2040));
   }

   /// <summary>
   /// Each list header is committed before any element pass. For a StatusList152 with bit 8, Commit
   /// sets the count at +144 to 0, so the CommitElements call that follows visits none of its
   /// elements.
   /// </summary>
   internal static unsafe void Commit(NasStatus* lhsNasStatus)
   {
     byte* status = (byte*) lhsNasStatus;
     Commit((StatusList32*) status);
     Commit((StatusList96*) (status + 32));
     Commit((StatusList96*) (status + 128));
     Commit((StatusList32*) (status + 224));
     Commit((StatusList32*) (status + 256));
     Commit((StatusList96*) (status + 288));
     Commit((StatusList96*) (status + 384));
     Commit((StatusList32*) (status + 480));
     Commit((StatusList32*) (status + 512));
     Commit((StatusList32*) (status + 544));
     Commit((StatusList32*) (status + 576));
     Commit((StatusList152*) (status + 608));
     Commit((StatusList56*) (status + 760));
     Commit((StatusList980*) (status + 816));
     Commit((StatusList80*) (status + 1796));
     Commit((StatusList80*) (status + 1876));
     StatusList28* lhsMiscellaneous = (StatusList28*) (status + 1956);
     Commit(lhsMiscellaneous);
     StatusList28* lhsMiscellaneous1 = (StatusList28*) (status + 1984);
     Commit(lhsMiscellaneous1);
     StatusList28* lhsMiscellaneous2 = (StatusList28*) (status + 2012);
     Commit(lhsMiscellaneous2);
     // Only the lists of types 152, 56, 80 and 28 get an element pass. The StatusList32 and
     // StatusList96 lists are committed as wholes only.
     CommitElements((StatusList152*) (status + 608));
     CommitElements((StatusList56*) (status + 760));
     CommitElements((StatusList80*) (status + 1796));
     CommitElements((StatusList80*) (status + 1876));
     CommitElements(lhsMiscellaneous);
     CommitElements(lhsMiscellaneous1);
     CommitElements(lhsMiscellaneous2);
     // The two 8-bit values go last, each committed on its own flag byte, at +2043 and +2041.
     Commit((StatusData8Bit*) (status + 2042));
     Commit((StatusData8Bit*) (status + 2040));
   }

   /// <summary>
   /// The list commits below use the routines of Module1.ScanAndNetworkParameterResets.cs (for
   /// StatusList80, Commit(bo*) and CommitElements(bo*) of Module1.ValueSlotsAndListReaders.cs) for
   /// the same layouts. Here the count is at +48 and the flags at +52.
   /// </summary>
   internal static unsafe void Commit(StatusList56* list)
   {
     Commit((bm*) list);
   }

   /// <summary>
   /// Count at +972, flags at +976.
   /// </summary>
   internal static unsafe void Commit(StatusList980* list)
   {
     Commit((bn*) list);
   }

   /// <summary>
   /// Count at +72, flags at +76.
   /// </summary>
   internal static unsafe void Commit(StatusList80* list)
   {
     Commit((bo*) list);
   }

   /// <summary>
   /// Count at +20, flags at +24.
   /// </summary>
   internal static unsafe void Commit(StatusList28* list)
   {
     Commit((bp*) list);
   }

   /// <summary>
   /// Commits each of the first count 16-byte elements; the count is at +144.
   /// </summary>
   internal static unsafe void CommitElements(StatusList152* list)
   {
     CommitElements((bl*) list);
   }

   /// <summary>
   /// Commits each of the first count 5-byte elements; the count is at +48.
   /// </summary>
   internal static unsafe void CommitElements(StatusList56* list)
   {
     CommitElements((bm*) list);
   }

   /// <summary>
   /// Commits each of the first count float elements, 8 bytes apart; the count is at +72.
   /// </summary>
   internal static unsafe void CommitElements(StatusList80* list)
   {
     CommitElements((bo*) list);
   }

   /// <summary>
   /// Commits each of the first count 2-byte elements; the count is at +20.
   /// </summary>
   internal static unsafe void CommitElements(StatusList28* list)
   {
     CommitElements((bp*) list);
   }

   /// <summary>
   /// Count at +24, flags at +28. This is the same commit as the arrays: a pending bit 8 empties
   /// the list and leaves bit 2 set, and otherwise only bit 2 is cleared.
   /// </summary>
   internal static unsafe void Commit(StatusList32* list)
   {
     byte flags = *((byte*) list + 28);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) list + 28) = (byte) (flags | 6);
       *(int*) ((byte*) list + 24) = 0;
       *((byte*) list + 28) = (byte) (*((byte*) list + 28) & 247);
     }
     else
       *((byte*) list + 28) = (byte) (flags & 253);
   }

   /// <summary>
   /// Count at +88, flags at +92.
   /// </summary>
   internal static unsafe void Commit(StatusList96* list)
   {
     byte flags = *((byte*) list + 92);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) list + 92) = (byte) (flags | 6);
       *(int*) ((byte*) list + 88) = 0;
       *((byte*) list + 92) = (byte) (*((byte*) list + 92) & 247);
     }
     else
       *((byte*) list + 92) = (byte) (flags & 253);
   }

   /// <summary>
   /// Count at +144, flags at +148. CommitElements(StatusList152*) reads the same count.
   /// </summary>
   internal static unsafe void Commit(StatusList152* list)
   {
     byte flags = *((byte*) list + 148);
     if ((flags & 8) != 0)
     {
       if ((flags & 4) == 0)
         *((byte*) list + 148) = (byte) (flags | 6);
       *(int*) ((byte*) list + 144) = 0;
       *((byte*) list + 148) = (byte) (*((byte*) list + 148) & 247);
     }
     else
       *((byte*) list + 148) = (byte) (flags & 253);
   }
}
