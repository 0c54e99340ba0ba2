unsafe partial class Module1
{
/// <summary>
/// Brings every field of the status block at status to its committed state, one field at a time, by
/// byte offset. Each field goes to the Commit or CommitElements overload of the type its pointer is
/// cast to, nested status structs go to their own Commit overloads, and some nested parts are
/// passed to Clear...Changes methods instead. The calls do not follow ascending offsets, so a field
/// is added or moved by placing its call, with the right offset and pointer type, where it belongs
/// in this sequence.
/// </summary>
internal static unsafe void CommitMainStatus(norrira.lte.decoder.MainStatus* status)
		{
		    // The al field at +552 is committed before any list or scalar field.
		    Commit((NORRIRA.Empsl.Runtime.al*)((nint)status + 552));
		    // These pointers and counters are only declared here; each one is used by a single
		    // loop further down.
		    norrira.lte.decoder.MainStatus* sixthShortArray, fifthShortArray, sixthItem;
			uint sixthIndex;
			norrira.lte.decoder.MainStatus * fifthItem;
			uint fifthIndex;
			norrira.lte.decoder.MainStatus * fourthItem;
			uint fourthIndex;
			norrira.lte.decoder.MainStatus * fourthShortArray, thirdItem;
			uint thirdIndex;
			norrira.lte.decoder.MainStatus * thirdShortArray, secondItem;
			uint secondIndex;
			norrira.lte.decoder.MainStatus * secondShortArray, firstItem;
			uint firstIndex;
			norrira.lte.decoder.MainStatus *  firstShortArray, floatItem;
			uint floatIndex;
			// List of 8-byte entries with an int count at +16. Each entry below the count goes to
			// Commit(al*). The count is reread on every pass, and a count of 0 skips the loop. Only
			// two 8-byte slots lie in front of the count.
			norrira.lte.decoder.MainStatus *  floatArray = (norrira.lte.decoder.MainStatus *)((nint)status + 560);
			floatIndex = 0U;
			if (0U < (uint)(*(int *)((nint)floatArray + 16)))
			{
				// Entry i sits at +560 + 8*i, so a count of 2 commits +560 and +568.
				floatItem = floatArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.al *)floatItem);
					floatIndex = floatIndex + 1U;
					floatItem = (norrira.lte.decoder.MainStatus *)((nint)floatItem + 8);
				}
				while (floatIndex < (uint)(*(int *)((nint)floatArray + 16)));
			}
			// First of four lists of 2-byte entries, each with an int count 4 bytes into the list
			// and 12 bytes between lists. Entry i is at +192 + 2*i, so a count of 2 commits +192
			// and +194.
			firstShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 192);
			firstIndex = 0U;
			// The guard skips a count of 0, and the do-while then tests the count again after each
			// entry, as in the loop above.
			if (0U < (uint)(*(int *)((nint)firstShortArray + 4)))
			{
				firstItem = firstShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)firstItem);
					firstIndex = firstIndex + 1U;
					firstItem = (norrira.lte.decoder.MainStatus *)((nint)firstItem + 2);
				}
				while (firstIndex < (uint)(*(int *)((nint)firstShortArray + 4)));
			}
			// Same shape as the list at +192, 12 bytes after it.
			secondShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 204);
			secondIndex = 0U;
			if (0U < (uint)(*(int *)((nint)secondShortArray + 4)))
			{
				secondItem = secondShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)secondItem);
					secondIndex = secondIndex + 1U;
					secondItem = (norrira.lte.decoder.MainStatus *)((nint)secondItem + 2);
				}
				while (secondIndex < (uint)(*(int *)((nint)secondShortArray + 4)));
			}
			// Same shape, at +168. It is committed after the lists at +192 and +204, although it
			// lies before them in memory.
			thirdShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 168);
			thirdIndex = 0U;
			if (0U < (uint)(*(int *)((nint)thirdShortArray + 4)))
			{
				thirdItem = thirdShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)thirdItem);
					thirdIndex = thirdIndex + 1U;
					thirdItem = (norrira.lte.decoder.MainStatus *)((nint)thirdItem + 2);
				}
				while (thirdIndex < (uint)(*(int *)((nint)thirdShortArray + 4)));
			}
			// Last list of this shape, at +180, 12 bytes after the list at +168.
			fourthShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 180);
			fourthIndex = 0U;
			if (0U < (uint)(*(int *)((nint)fourthShortArray + 4)))
			{
				fourthItem = fourthShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)fourthItem);
					fourthIndex = fourthIndex + 1U;
					fourthItem = (norrira.lte.decoder.MainStatus *)((nint)fourthItem + 2);
				}
				while (fourthIndex < (uint)(*(int *)((nint)fourthShortArray + 4)));
			}
			// Single fields from +0 up to +142, each passed to the overload that matches its type.
			// The gaps between offsets follow the type: 8 bytes after each al field, 4 after each
			// au, 8 after each am and 2 after each ak.
			Commit((NORRIRA.Empsl.Runtime.ak *)status);
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 4));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 12));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 20));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 28));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 36));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 44));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 52));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 60));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 68));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 76));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 84));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 88));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 92));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 100));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 104));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 108));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 116));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 124));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 132));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 134));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 136));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 138));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 140));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 142));
			fifthShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 144);
			// Commit(bi*) runs on the whole block before the entry loop, so the loop bound is the
			// count as Commit(bi*) leaves it.
			Commit((NORRIRA.Empsl.Runtime.bi *)fifthShortArray);
			// As in the lists above, entries are 2 bytes apart and the count is 4 bytes into the
			// block, here at +148.
			fifthIndex = 0U;
			if (0U < (uint)(*(int *)((nint)fifthShortArray + 4)))
			{
				fifthItem = fifthShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)fifthItem);
					fifthIndex = fifthIndex + 1U;
					fifthItem = (norrira.lte.decoder.MainStatus *)((nint)fifthItem + 2);
				}
				while (fifthIndex < (uint)(*(int *)((nint)fifthShortArray + 4)));
			}
			// Same pattern as the list at +144, 12 bytes further on: Commit(bi*) on the whole
			// block, then one Commit(ak*) per entry.
			sixthShortArray = (norrira.lte.decoder.MainStatus *)((nint)status + 156);
			Commit((NORRIRA.Empsl.Runtime.bi *)sixthShortArray);
			sixthIndex = 0U;
			if (0U < (uint)(*(int *)((nint)sixthShortArray + 4)))
			{
				sixthItem = sixthShortArray;
				do
				{
					Commit((NORRIRA.Empsl.Runtime.ak *)sixthItem);
					sixthIndex = sixthIndex + 1U;
					sixthItem = (norrira.lte.decoder.MainStatus *)((nint)sixthItem + 2);
				}
				while (sixthIndex < (uint)(*(int *)((nint)sixthShortArray + 4)));
			}
			// Two bv blocks, 60 bytes apart.
			Commit((NORRIRA.Empsl.Runtime.bv *)((nint)status + 216));
			Commit((NORRIRA.Empsl.Runtime.bv *)((nint)status + 276));
			// ak fields are 2 bytes apart and aw fields 4 bytes apart in this run.
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 336));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 338));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 342));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 346));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 348));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 350));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 352));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 360));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 368));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 370));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 372));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 374));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 376));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 378));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 380));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 384));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 392));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 400));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 408));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 416));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 420));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 424));
			// Offsets are not ascending here: +16392 is committed between +424 and +428.
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 16392));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 428));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 430));
			// These two bw blocks are the lists that zn and zo read.
			Commit((NORRIRA.Empsl.Runtime.bw *)((nint)status + 432));
			Commit((NORRIRA.Empsl.Runtime.bw *)((nint)status + 472));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 512));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 514));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 516));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 518));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 520));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 524));
			// The run moves to the region from +16100, then comes back to +532 further down.
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16100));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16102));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16104));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16112));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16120));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16128));
			// Pointers to the composite blocks that are committed in two steps, or whose address
			// is used more than once.
			norrira.lte.decoder.MainStatus * chBlock2, chBlock1, bzBlock4, bzBlock3, bzBlock2, bzBlock1, boBlock4, boBlock3, boBlock2, boBlock1, bhBlock2, bhBlock1, atBlock3, atBlock2, atBlock1, cfBlock2, cfBlock1, ceBlock2;
			// Each block of this kind gets two calls, CommitElements(ce*) before Commit(ce*). The
			// two blocks sit 64 bytes apart, and the cf blocks below follow the same spacing.
			norrira.lte.decoder.MainStatus *  ceBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 16136);
			CommitElements((NORRIRA.Empsl.Runtime.ce *)ceBlock1);
			Commit((NORRIRA.Empsl.Runtime.ce *)ceBlock1);
			ceBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 16200);
			CommitElements((NORRIRA.Empsl.Runtime.ce *)ceBlock2);
			Commit((NORRIRA.Empsl.Runtime.ce *)ceBlock2);
			// The cf blocks follow the ce blocks directly: +16264 is 64 bytes after +16200.
			cfBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 16264);
			CommitElements((NORRIRA.Empsl.Runtime.cf *)cfBlock1);
			Commit((NORRIRA.Empsl.Runtime.cf *)cfBlock1);
			cfBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 16328);
			CommitElements((NORRIRA.Empsl.Runtime.cf *)cfBlock2);
			Commit((NORRIRA.Empsl.Runtime.cf *)cfBlock2);
			// at fields are 16 bytes apart, from +16400 to +16688.
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16400));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16416));
			atBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 16432);
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock1);
			atBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 16448);
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock2);
			atBlock3 = (norrira.lte.decoder.MainStatus *)((nint)status + 16464);
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock3);
			// The five at fields from +16400 to +16464 are passed to Commit a second time, in the
			// same order, before the run goes on at +16480.
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16400));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16416));
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock1);
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock2);
			Commit((NORRIRA.Empsl.Runtime.at *)atBlock3);
			// The at run continues from here without repeats, 16 bytes apart up to +16688.
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16480));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16496));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16512));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16528));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16544));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16560));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16576));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16592));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16608));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16624));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16640));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16656));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16672));
			Commit((NORRIRA.Empsl.Runtime.at *)((nint)status + 16688));
			// A short run of mixed single fields from +16704 to +16732, spaced by the same
			// per-type gaps as the fields near the start of the block.
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16704));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 16706));
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 16710));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16714));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16716));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16724));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 16732));
			// Back to the low region: the fields from +532 to +548, between the bw blocks and the
			// al at +552.
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 532));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 534));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 536));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 538));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 540));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 542));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 546));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 548));
			// The au field at +15790 and the az field at +15796.
			Commit((NORRIRA.Empsl.Runtime.au *)((nint)status + 15790));
			Commit((NORRIRA.Empsl.Runtime.az *)((nint)status + 15796));
			// Nested status structs are committed through their own Commit overloads. Their order
			// is RRC, RLC, PDCP, cell, MAC, NAS, not their order in memory, since the cell status
			// at +616 comes fourth.
			Commit((norrira.lte.decoder.RrcStatus *)((nint)status + 10560));
			Commit((norrira.lte.decoder.RlcStatus *)((nint)status + 10568));
			Commit((norrira.lte.decoder.PdcpStatus *)((nint)status + 11328));
			Commit((norrira.lte.decoder.CellStatus *)((nint)status + 616));
			Commit((norrira.lte.decoder.MacStatus *)((nint)status + 11952));
			Commit((norrira.lte.decoder.NasStatus *)((nint)status + 12000));
			// The network parameters and random access parts go through their Clear...Changes
			// methods, not through Commit.
			ClearNetworkParametersChanges((norrira.lte.decoder.NetworkParameters *)((nint)status + 14048));
			ClearRandomAccessChanges((norrira.lte.decoder.RandomAccess *)((nint)status + 14984));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 15786));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 15788));
			// bh blocks are 24 bytes apart. Each one gets CommitElements(bh*) before Commit(bh*).
			bhBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 15032);
			CommitElements((NORRIRA.Empsl.Runtime.bh *)bhBlock1);
			Commit((NORRIRA.Empsl.Runtime.bh *)bhBlock1);
			bhBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 15056);
			CommitElements((NORRIRA.Empsl.Runtime.bh *)bhBlock2);
			Commit((NORRIRA.Empsl.Runtime.bh *)bhBlock2);
			// Four bo blocks, 80 bytes apart from +15080 to +15320, each with CommitElements
			// before Commit.
			boBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 15080);
			CommitElements((NORRIRA.Empsl.Runtime.bo *)boBlock1);
			Commit((NORRIRA.Empsl.Runtime.bo *)boBlock1);
			boBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 15160);
			CommitElements((NORRIRA.Empsl.Runtime.bo *)boBlock2);
			Commit((NORRIRA.Empsl.Runtime.bo *)boBlock2);
			boBlock3 = (norrira.lte.decoder.MainStatus *)((nint)status + 15240);
			CommitElements((NORRIRA.Empsl.Runtime.bo *)boBlock3);
			Commit((NORRIRA.Empsl.Runtime.bo *)boBlock3);
			boBlock4 = (norrira.lte.decoder.MainStatus *)((nint)status + 15320);
			CommitElements((NORRIRA.Empsl.Runtime.bo *)boBlock4);
			Commit((NORRIRA.Empsl.Runtime.bo *)boBlock4);
			// Four bz blocks, 80 bytes apart from +15400 to +15640, handled like the bo blocks.
			bzBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 15400);
			CommitElements((NORRIRA.Empsl.Runtime.bz *)bzBlock1);
			Commit((NORRIRA.Empsl.Runtime.bz *)bzBlock1);
			bzBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 15480);
			CommitElements((NORRIRA.Empsl.Runtime.bz *)bzBlock2);
			Commit((NORRIRA.Empsl.Runtime.bz *)bzBlock2);
			bzBlock3 = (norrira.lte.decoder.MainStatus *)((nint)status + 15560);
			CommitElements((NORRIRA.Empsl.Runtime.bz *)bzBlock3);
			Commit((NORRIRA.Empsl.Runtime.bz *)bzBlock3);
			bzBlock4 = (norrira.lte.decoder.MainStatus *)((nint)status + 15640);
			CommitElements((NORRIRA.Empsl.Runtime.bz *)bzBlock4);
			Commit((NORRIRA.Empsl.Runtime.bz *)bzBlock4);
			// The bx block at +584 is the list that ya reads.
			Commit((NORRIRA.Empsl.Runtime.bx *)((nint)status + 584));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 15760));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 15768));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 15776));
			// The ca block at +15720 gets CommitElements only, with no Commit(ca*) call.
			CommitElements((NORRIRA.Empsl.Runtime.ca *)((nint)status + 15720));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 15784));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16740));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 16744));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 16752));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 16760));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 16768));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16776));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 16778));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 16780));
			// One cg block between the aw fields at +16780 and +16804.
			Commit((NORRIRA.Empsl.Runtime.cg *)((nint)status + 16784));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 16804));
			// ch blocks are 40 bytes apart and get CommitElements(ch*) before Commit(ch*).
			chBlock1 = (norrira.lte.decoder.MainStatus *)((nint)status + 16808);
			CommitElements((NORRIRA.Empsl.Runtime.ch *)chBlock1);
			Commit((NORRIRA.Empsl.Runtime.ch *)chBlock1);
			chBlock2 = (norrira.lte.decoder.MainStatus *)((nint)status + 16848);
			CommitElements((NORRIRA.Empsl.Runtime.ch *)chBlock2);
			Commit((NORRIRA.Empsl.Runtime.ch *)chBlock2);
			// A series of single composite blocks from +16888 to +17228, each committed once with
			// the overload of its type.
			Commit((NORRIRA.Empsl.Runtime.ci *)((nint)status + 16888));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 16928));
			Commit((NORRIRA.Empsl.Runtime.cj *)((nint)status + 16936));
			Commit((NORRIRA.Empsl.Runtime.cb *)((nint)status + 17056));
			Commit((NORRIRA.Empsl.Runtime.ci *)((nint)status + 17084));
			Commit((NORRIRA.Empsl.Runtime.ck *)((nint)status + 17124));
			Commit((NORRIRA.Empsl.Runtime.ck *)((nint)status + 17148));
			Commit((NORRIRA.Empsl.Runtime.cl *)((nint)status + 17172));
			Commit((NORRIRA.Empsl.Runtime.ci *)((nint)status + 17188));
			Commit((NORRIRA.Empsl.Runtime.cm *)((nint)status + 17228));
			// The cc block at +15844 is committed here, out of offset order.
			Commit((NORRIRA.Empsl.Runtime.cc *)((nint)status + 15844));
			// Three bh blocks, 24 bytes apart. Unlike the bh blocks at +15032 and +15056, these
			// get Commit only, with no CommitElements.
			Commit((NORRIRA.Empsl.Runtime.bh *)((nint)status + 17316));
			Commit((NORRIRA.Empsl.Runtime.bh *)((nint)status + 17340));
			Commit((NORRIRA.Empsl.Runtime.bh *)((nint)status + 17364));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 17388));
			Commit((NORRIRA.Empsl.Runtime.ak *)((nint)status + 17390));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17392));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 17400));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17408));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17416));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17424));
			// The ax field at +17432 and the al field after it.
			Commit((NORRIRA.Empsl.Runtime.ax *)((nint)status + 17432));
			Commit((NORRIRA.Empsl.Runtime.al *)((nint)status + 17436));
			// The list that GetPssPeakPosition and GetPssPeakCount read; its count sits at +17476
			// and its flags at +17480.
			Commit((NORRIRA.Empsl.Runtime.bt *)((nint)status + 17444));
			// The float list that GetPssPeakPower reads; its count sits at +17548 and its flags at
			// +17552.
			Commit((NORRIRA.Empsl.Runtime.cn *)((nint)status + 17484));
			// Three bs blocks, 72 bytes apart.
			Commit((NORRIRA.Empsl.Runtime.bs *)((nint)status + 17556));
			Commit((NORRIRA.Empsl.Runtime.bs *)((nint)status + 17628));
			Commit((NORRIRA.Empsl.Runtime.bs *)((nint)status + 17700));
			// Two co blocks, 16 bytes apart.
			Commit((NORRIRA.Empsl.Runtime.co *)((nint)status + 17772));
			Commit((NORRIRA.Empsl.Runtime.co *)((nint)status + 17788));
			// Two more bt blocks, 40 bytes apart, the same spacing as from the bt list at +17444
			// to the cn list at +17484.
			Commit((NORRIRA.Empsl.Runtime.bt *)((nint)status + 17804));
			Commit((NORRIRA.Empsl.Runtime.bt *)((nint)status + 17844));
			// A second cn list, with the same 72-byte size as the one at +17484.
			Commit((NORRIRA.Empsl.Runtime.cn *)((nint)status + 17884));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17956));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17964));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17972));
			Commit((NORRIRA.Empsl.Runtime.am *)((nint)status + 17980));
			// The GSM, TD-SCDMA and WCDMA neighbour parts are cleared through their own
			// Clear...Changes methods.
			ClearInterSystemGsmNeighborStatusChanges((InterSystemGsmNeighborStatus *)((nint)status + 17988));
			ClearInterSystemTdscdmaNeighborStatusChanges((InterSystemTdscdmaNeighborStatus *)((nint)status + 18204));
			ClearInterSystemWcdmaNeighborStatusChanges((InterSystemWcdmaNeighborStatus *)((nint)status + 18692));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 19060));
			Commit((NORRIRA.Empsl.Runtime.aw *)((nint)status + 19064));
			// The cp block is committed. The cq block that ends the method gets CommitElements
			// only.
			Commit((NORRIRA.Empsl.Runtime.cp *)((nint)status + 19068));
			CommitElements((NORRIRA.Empsl.Runtime.cq *)((nint)status + 19088));
		}
/// <summary>
/// Adds an offset, chosen by a bandwidth code, to an RSRP value and writes the sum into result,
/// which is also returned. Result starts as 0.0 with flag byte 4, and keeps that when the 4 bit is
/// set in the bandwidth flags or in the RSRP flags. Otherwise it takes rsrp plus the offset and
/// copies the RSRP flags, not the bandwidth flags. Example: code 3 and RSRP -95.5 give -75.5.
/// </summary>
internal static unsafe NORRIRA.Empsl.Runtime.al* AddBandwidthOffsetToRsrp(NORRIRA.Empsl.Runtime.al* result, NORRIRA.Empsl.Runtime.ak* bandWidth, NORRIRA.Empsl.Runtime.al* rsrp)
		{
			*(float*)result = 0.0F;
			*(sbyte*)((nint)result + 4) = 4;
			// bandWidth holds its code in byte +0 and its flags in byte +1. rsrp holds a float at
			// +0 and its flags at +4.
			if ((byte)(*(byte*)((nint)bandWidth + 1) & 4) == 0)
			{
			    float offset;
				byte rsrpFlags = *(byte*)((nint)rsrp + 4);
				if ((byte)(rsrpFlags & 4) == 0)
				{
					offset = 0.0F;
					// Codes 0 to 5 each pick one of the constants below. Any other code keeps the
					// offset at 0.0, so the result equals the RSRP value with its flags.
					switch (*(byte*)bandWidth)
					{
						case 0:
							offset = 10.8F;
							break;
						case 1:
							offset = 14.8F;
							break;
						case 2:
							offset = 17.0F;
							break;
						case 3:
							offset = 20.0F;
							break;
						case 4:
							offset = 21.8F;
							break;
						case 5:
							offset = 23.0F;
							break;
					}
					// The sum is formed in double and narrowed back to float, so code 0 with RSRP
					// -100.0 gives about -89.2.
					float rsrpValue = *(float *)rsrp;
					*(float*)result = (float)((double)rsrpValue + (double)offset);
					*(byte*)((nint)result + 4) = rsrpFlags;
				}
			}
			return result;
		}
/// <summary>
/// Reads entry index of the bx list at +584 and scales it to a float in result. Result keeps its
/// default of 0.0 with flag 4 when the 4 bit is set in the flags at +608, or when index is not
/// below the count at +604. Otherwise the raw ushort is divided by 100, so 1234 gives 12.34, and
/// the flags at +608 are copied.
/// </summary>
internal static unsafe NORRIRA.Empsl.Runtime.al* ya(norrira.lte.decoder.MainStatus * status, NORRIRA.Empsl.Runtime.al* result, uint index)
		{
			*(float*)result = 0.0F;
			*(sbyte*)((nint)result + 4) = 4;
			norrira.lte.decoder.MainStatus * array;
			ushort* element;
			byte flags = *(byte*)((nint)status + 608);
			if ((byte)(flags & 4) == 0 && index < (uint)(*(int*)((nint)status + 604)))
			{
				byte validFlags = flags;
				// Seen from the list start, the count is at +20 and the flags at +24, the same
				// fields as +604 and +608 on status.
				array = (norrira.lte.decoder.MainStatus *)((nint)status + 584);
				if (index < (uint)(*(int *)((nint)array + 20)) && (byte)(*(byte*)((nint)array + 24) & 4) == 0)
				{
					// Entries are 2 bytes apart, so index 3 reads the ushort at +590.
					element = (ushort*)((long)(index * 2U) + (nint)array);
				}
				else
				{
					// The fallback is the ushort 18 bytes into the list, at +602.
					element = (ushort*)((nint)array + 18);
				}
				*(float*)result = (float)((uint)(*element) / 100.0);
				*(byte*)((nint)result + 4) = validFlags;
			}
			return result;
		}
		/// <summary>
		/// Reads entry index of the list at +15908 into an az result as a 4-byte int. The default
		/// is 0 with flag 4. The read needs the 4 bit clear in the flags at +16000 and index below
		/// the count at +15996, and on success the flags are copied into result.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.az *  yg (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.az *  result, uint index)
		{
			*(int *)result = 0;
			*(sbyte *)((nint)result + 4) = 4;
			norrira.lte.decoder.MainStatus *  array;
			NORRIRA.Empsl.Runtime.az *  element;
			byte flags = *(byte *)((nint)status + 16000);
			if ((byte)(flags & 4) == 0 && (uint)(*(int *)((nint)status + 15996)) > index)
			{
				byte validFlags = flags;
				array = (norrira.lte.decoder.MainStatus *)((nint)status + 15908);
				// Seen from the list start, the count is at +88 and the flags at +92, matching
				// +15996 and +16000 on status.
				if (index < (uint)(*(int *)((nint)array + 88)) && (byte)(*(byte *)((nint)array + 92) & 4) == 0)
				{
					// Entries are 8 bytes apart but only their first 4 bytes are copied. Index 3
					// reads the int at +15932.
					element = (NORRIRA.Empsl.Runtime.az *)((long)(index * 8U) + (nint)array);
				}
				else
				{
					// The fallback is the entry 80 bytes into the list, at +15988.
					element = (NORRIRA.Empsl.Runtime.az *)((nint)array + 80);
				}
				*(int *)result = *(int *)element;
				*(byte *)((nint)result + 4) = validFlags;
			}
			return result;
		}
		/// <summary>
		/// Returns the count of the list that yg reads, narrowed to a signed byte. A count above
		/// 127 wraps, so 200 reads as -56. If the 4 bit is set in the flags at +16000, result keeps
		/// 0 with flag 4.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.ak * yh (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.ak *  result)
		{
			*(sbyte *)result = 0;
			*(sbyte *)((nint)result + 1) = 4;
			byte flags = *(byte *)((nint)status + 16000);
			if ((byte)(flags & 4) == 0)
			{
				*(sbyte *)result = (sbyte)(*(int *)((nint)status + 15996));
				*(byte *)((nint)result + 1) = flags;
			}
			return result;
		}
		/// <summary>
		/// Same as yg for the list at +16004, with the count at +16092, the flags at +16096 and the
		/// fallback entry at +16084. Index 2 reads the int at +16020.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.az *  yi (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.az *  result, uint index)
		{
			*(int *)result = 0;
			*(sbyte *)((nint)result + 4) = 4;
			norrira.lte.decoder.MainStatus *  array;
			NORRIRA.Empsl.Runtime.az *  element;
			byte flags = *(byte *)((nint)status + 16096);
			if ((byte)(flags & 4) == 0 && (uint)(*(int *)((nint)status + 16092)) > index)
			{
				byte validFlags = flags;
				array = (norrira.lte.decoder.MainStatus *)((nint)status + 16004);
				if (index < (uint)(*(int *)((nint)array + 88)) && (byte)(*(byte *)((nint)array + 92) & 4) == 0)
				{
					element = (NORRIRA.Empsl.Runtime.az *)((long)(index * 8U) + (nint)array);
				}
				else
				{
					element = (NORRIRA.Empsl.Runtime.az *)((nint)array + 80);
				}
				*(int *)result = *(int *)element;
				*(byte *)((nint)result + 4) = validFlags;
			}
			return result;
		}
		/// <summary>
		/// Same as yh for the list that yi reads: the count at +16092, narrowed to a signed byte,
		/// and the flags at +16096.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.ak * yj (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.ak *  result)
		{
			*(sbyte *)result = 0;
			*(sbyte *)((nint)result + 1) = 4;
			byte flags = *(byte *)((nint)status + 16096);
			if ((byte)(flags & 4) == 0)
			{
				*(sbyte *)result = (sbyte)(*(int *)((nint)status + 16092));
				*(byte *)((nint)result + 1) = flags;
			}
			return result;
		}
/// <summary>
/// Entry argument of the 2-byte list at +432, which CommitMainStatus passes to Commit(bw*). The
/// count is at +464 and the flags at +468. The raw value is divided by 100, so 250 gives 2.5.
/// </summary>
internal static unsafe NORRIRA.Empsl.Runtime.al* zn(norrira.lte.decoder.MainStatus* status, NORRIRA.Empsl.Runtime.al* result, uint argument)
		{
			*(float*)result = 0.0F;
			*(sbyte*)((nint)result + 4) = 4;
			ushort value;
			byte flags = *(byte*)((nint)status + 468);
			if ((byte)(flags & 4) == 0 && argument < (uint)(*(int*)((nint)status + 464)))
			{
				byte validFlags = flags;
				if (argument < (uint)(*(int *)((nint)status + 432 + 32)))
				{
					// Entries are 2 bytes apart from +432, so argument 3 reads the ushort at +438.
					value = *(ushort *)((long)(argument * 2U) + ((nint)status + 432));
				}
				else
				{
					value = 0;
				}
				*(float*)result = (float)((uint)value / 100.0);
				*(byte*)((nint)result + 4) = validFlags;
			}
			return result;
		}
		/// <summary>
		/// Same as zn for the second Commit(bw*) block at +472, 40 bytes after the first. The count
		/// is at +504 and the flags at +508.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.al * zo (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.al *  result, uint argument)
		{
			*(float *)result = 0.0F;
			*(sbyte *)((nint)result + 4) = 4;
			ushort value;
			byte flags = *(byte *)((nint)status + 508);
			if ((byte)(flags & 4) == 0 && argument < (uint)(*(int *)((nint)status + 504)))
			{
				byte validFlags = flags;
				if (argument < (uint)(*(int *)((nint)status + 472 + 32)))
				{
					// Entries are 2 bytes apart from +472, so argument 2 reads +476, and a raw
					// 1500 gives 15.0.
					value = *(ushort *)((long)(argument * 2U) + ((nint)status + 472));
				}
				else
				{
					value = 0;
				}
				*(float *)result = (float)((uint)value / 100.0);
				*(byte *)((nint)result + 4) = validFlags;
			}
			return result;
		}
		/// <summary>
		/// Reads one 2-byte peak entry from the bt list at +17444 into an aw result. The value is
		/// at +0 of result and the flags at +2, with default 0 and flag 4. Only the count at +17476
		/// gates the read, so the flags at +17480 are copied even when their 4 bit is set.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.aw * GetPssPeakPosition (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.aw *  result, uint peakIndex)
		{
			*(short *)result = 0;
			*(sbyte *)((nint)result + 2) = 4;
			if (peakIndex < (uint)(*(int *)((nint)status + 17476)))
			{
				norrira.lte.decoder.MainStatus *  array;
				ushort *  element;
				byte flags = *(byte *)((nint)status + 17480);
				array = (norrira.lte.decoder.MainStatus *)((nint)status + 17444);
				// Seen from the list start, the count is at +32 and the flags at +36. With the 4
				// bit set there, the read falls back to the ushort at +30, which is +17474.
				if (peakIndex < (uint)(*(int *)((nint)array + 32)) && (byte)(*(byte *)((nint)array + 36) & 4) == 0)
				{
					// Index 2 reads the ushort at +17448.
					element = (ushort *)((long)(peakIndex * 2U) + (nint)array);
				}
				else
				{
					element = (ushort *)((nint)array + 30);
				}
				*(ushort *)result = *element;
				*(byte *)((nint)result + 2) = flags;
			}
			return result;
		}
		/// <summary>
		/// Float peak entry from the list at +17484. As in GetPssPeakPosition, only the count at
		/// +17548 gates the read, and the flags at +17552 are copied unchecked.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.al * GetPssPeakPower (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.al *  result, uint peakIndex)
		{
			*(float *)result = 0.0F;
			*(sbyte *)((nint)result + 4) = 4;
			if (peakIndex < (uint)(*(int *)((nint)status + 17548)))
			{
				norrira.lte.decoder.MainStatus *  array;
				float *  element;
				byte flags = *(byte *)((nint)status + 17552);
				array = (norrira.lte.decoder.MainStatus *)((nint)status + 17484);
				// Seen from the list start, the count is at +64 and the flags at +68. When the 4
				// bit is set, the float at +60 (+17544) is read instead of the entry.
				if (peakIndex < (uint)(*(int *)((nint)array + 64)) && (byte)(*(byte *)((nint)array + 68) & 4) == 0)
				{
					// Floats are 4 bytes apart, so peakIndex 1 reads +17488.
					element = (float *)((long)(peakIndex * 4U) + (nint)array);
				}
				else
				{
					element = (float *)((nint)array + 60);
				}
				*(float *)result = *element;
				*(byte *)((nint)result + 4) = flags;
			}
			return result;
		}
		/// <summary>
		/// Count of the peak list that GetPssPeakPosition reads. Unlike GetPssPeakPosition, this
		/// checks flag bit 4 first, and it narrows the count to a signed byte.
		/// </summary>
		internal static unsafe NORRIRA.Empsl.Runtime.ak * GetPssPeakCount (norrira.lte.decoder.MainStatus *  status, NORRIRA.Empsl.Runtime.ak *  result)
		{
			*(sbyte *)result = 0;
			*(sbyte *)((nint)result + 1) = 4;
			// The flags are copied into result only when their 4 bit is clear. A count of 300
			// wraps to 44 on narrowing.
			byte flags = *(byte *)((nint)status + 17480);
			if ((byte)(flags & 4) == 0)
			{
				*(sbyte *)result = (sbyte)(*(int *)((nint)status + 17476));
				*(byte *)((nint)result + 1) = flags;
			}
			return result;
		}
}
