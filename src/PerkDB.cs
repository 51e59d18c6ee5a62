/*
 * Builds a fixed in-memory table of perk records keyed by integer ID, and groups those IDs into
 * three rooms. The constructor fills DATABASE with literal PerkData entries and then calls
 * InitRoomPerks. That method walks every key, asks GetRoomID for the key's room using only the
 * key's numeric range, and appends the key to that room's list in ROOM_PERK_IDS. After
 * construction nothing here writes to either dictionary. GetPerkData looks up one record and
 * returns null for an unknown ID, and GetPerkIDs returns a room's whole ID list. Because room
 * membership comes from the ID alone, a new entry's room is fixed by the number chosen for it.
 */
using System.Collections.Generic;
using UnityEngine;

public class PerkDB
{
    /// <summary>
    /// Maps each perk ID to its record and is filled only by the constructor through
    /// Dictionary.Add. Add throws ArgumentException when the key is already present, so a repeated
    /// ID in the table stops construction instead of replacing the earlier record. The keys are not
    /// contiguous. There are unused stretches between blocks, such as 50 to 100 and 1228 to 5000.
    /// Keys 113, 5113 and 10113 are never added, so GetPerkData answers them through its null
    /// branch.
    /// </summary>
    private Dictionary<int, PerkData> DATABASE = new Dictionary<int, PerkData>();
    /// <summary>
    /// Maps a room number to the IDs of every perk that GetRoomID places in that room. It starts
    /// empty and InitRoomPerks fills it once from DATABASE, so it is an index derived from the
    /// other dictionary: a record added to DATABASE after that call would never be listed here.
    /// With the table as written only keys 1, 2 and 3 exist. Each of their lists holds 387 IDs: 49
    /// from the tap block, 41 from the first per-minute block and 27 from each of eleven further
    /// blocks.
    /// </summary>
    private Dictionary<int, List<int>> ROOM_PERK_IDS = new Dictionary<int, List<int>>();
    /// <summary>
    /// Loads the whole table and then builds the room index. Each instance runs every Add again
    /// into its own fresh dictionaries, so two PerkDB objects share no state. Entries come in two
    /// shapes. Those whose description says per tap use six arguments, with 0 as the third. Those
    /// that say per minute use seven, with 1 as the third and 0 as the sixth. Within each shape,
    /// the fourth argument repeats the level written in the name and the fifth repeats the
    /// multiplier written in the description.
    /// </summary>
    public PerkDB()
    {
        #region Common Perks
        //PerkD - Red
        DATABASE.Add(1, new PerkData("Dragon Stone Lv.25", "Earn 2x more mana per tap!", 0, 25, 2, 1));
        // Keys 1 to 49 form room 1's tap block. Its sixth argument is 1 on every entry, which
        // equals the room GetRoomID gives these keys: 49 is not above 10000 or above 5000, so the
        // result is 1. The name and description are literal strings, not built from the numbers.
        // Changing the fourth argument from 75 to 80 here would leave the text reading Lv.75, so
        // both places must be edited together. The key's last two digits are its position in the
        // block, from 1 up to 49.
        DATABASE.Add(2, new PerkData("Dragon Stone Lv.75", "Earn 2x more mana per tap!", 0, 75, 2, 1));
        DATABASE.Add(3, new PerkData("Dragon Stone Lv.100", "Earn 2x more mana per tap!", 0, 100, 2, 1));
        DATABASE.Add(4, new PerkData("Dragon Stone Lv.150", "Earn 4x more mana per tap!", 0, 150, 4, 1));
        DATABASE.Add(5, new PerkData("Dragon Stone Lv.200", "Earn 8x more mana per tap!", 0, 200, 8, 1));
        DATABASE.Add(6, new PerkData("Dragon Stone Lv.250", "Earn 4x more mana per tap!", 0, 250, 4, 1));
        DATABASE.Add(7, new PerkData("Dragon Stone Lv.300", "Earn 12x more mana per tap!", 0, 300, 12, 1));
        DATABASE.Add(8, new PerkData("Dragon Stone Lv.350", "Earn 8x more mana per tap!", 0, 350, 8, 1));
        // The fifth argument does not grow steadily with level. Lv.350 carries 8, this Lv.400
        // entry carries 100, and Lv.425 drops back to 4. Any code that uses these values cannot
        // assume a later key holds a larger number than an earlier one. Sorting the block by that
        // value gives a different order from sorting by key or by level.
        DATABASE.Add(9, new PerkData("Dragon Stone Lv.400", "Earn 100x more mana per tap!", 0, 400, 100, 1));
        DATABASE.Add(10, new PerkData("Dragon Stone Lv.425", "Earn 4x more mana per tap!", 0, 425, 4, 1));
        DATABASE.Add(11, new PerkData("Dragon Stone Lv.450", "Earn 8x more mana per tap!", 0, 450, 8, 1));
        DATABASE.Add(12, new PerkData("Dragon Stone Lv.475", "Earn 4x more mana per tap!", 0, 475, 4, 1));
        DATABASE.Add(13, new PerkData("Dragon Stone Lv.500", "Earn 20x more mana per tap!", 0, 500, 20, 1));
        DATABASE.Add(14, new PerkData("Dragon Stone Lv.525", "Earn 2x more mana per tap!", 0, 525, 2, 1));
        DATABASE.Add(15, new PerkData("Dragon Stone Lv.550", "Earn 4x more mana per tap!", 0, 550, 4, 1));
        DATABASE.Add(16, new PerkData("Dragon Stone Lv.600", "Earn 10x more mana per tap!", 0, 600, 10, 1));
        DATABASE.Add(17, new PerkData("Dragon Stone Lv.650", "Earn 6x more mana per tap!", 0, 650, 6, 1));
        DATABASE.Add(18, new PerkData("Dragon Stone Lv.700", "Earn 20x more mana per tap!", 0, 700, 20, 1));
        DATABASE.Add(19, new PerkData("Dragon Stone Lv.750", "Earn 120x more mana per tap!", 0, 750, 120, 1));
        DATABASE.Add(20, new PerkData("Dragon Stone Lv.800", "Earn 80x more mana per tap!", 0, 800, 80, 1));
        DATABASE.Add(21, new PerkData("Dragon Stone Lv.850", "Earn 40x more mana per tap!", 0, 850, 40, 1));
        DATABASE.Add(22, new PerkData("Dragon Stone Lv.900", "Earn 80x more mana per tap!", 0, 900, 80, 1));
        DATABASE.Add(23, new PerkData("Dragon Stone Lv.950", "Earn 40x more mana per tap!", 0, 950, 40, 1));
        // The level steps change at this entry. Below Lv.1000 the levels rise by 25 or 50: 25, 75,
        // 100, 150 and so on, with 425, 475 and 525 inserted. From Lv.1000 they run 1250, 1500,
        // 1750, 2000, 2500, and then every 500 up to 12500. So the position of a level cannot be
        // computed from the level by one formula across the whole block. For example, key 24 holds
        // Lv.1000 but key 30 holds Lv.3000, not Lv.1600.
        DATABASE.Add(24, new PerkData("Dragon Stone Lv.1000", "Earn 100x more mana per tap!", 0, 1000, 100, 1));
        DATABASE.Add(25, new PerkData("Dragon Stone Lv.1250", "Earn 80x more mana per tap!", 0, 1250, 80, 1));
        DATABASE.Add(26, new PerkData("Dragon Stone Lv.1500", "Earn 80x more mana per tap!", 0, 1500, 80, 1));
        DATABASE.Add(27, new PerkData("Dragon Stone Lv.1750", "Earn 120x more mana per tap!", 0, 1750, 120, 1));
        DATABASE.Add(28, new PerkData("Dragon Stone Lv.2000", "Earn 100x more mana per tap!", 0, 2000, 100, 1));
        DATABASE.Add(29, new PerkData("Dragon Stone Lv.2500", "Earn 40x more mana per tap!", 0, 2500, 40, 1));
        // From Lv.3000 onward the fifth argument alternates at each 500-level step. Levels that
        // are whole thousands carry 1000. The half-thousand levels in between carry a smaller
        // value, which is 80, 120 or 40 depending on the step. Lv.3500 has 80, Lv.4500 has 120,
        // and Lv.5500 through Lv.10500 have 40, apart from Lv.11500 at 120. The pattern ends only
        // at the final key, 49, where Lv.12500 carries 10000 instead of 1000.
        DATABASE.Add(30, new PerkData("Dragon Stone Lv.3000", "Earn 1000x more mana per tap!", 0, 3000, 1000, 1));
        DATABASE.Add(31, new PerkData("Dragon Stone Lv.3500", "Earn 80x more mana per tap!", 0, 3500, 80, 1));
        DATABASE.Add(32, new PerkData("Dragon Stone Lv.4000", "Earn 1000x more mana per tap!", 0, 4000, 1000, 1));
        DATABASE.Add(33, new PerkData("Dragon Stone Lv.4500", "Earn 120x more mana per tap!", 0, 4500, 120, 1));
        DATABASE.Add(34, new PerkData("Dragon Stone Lv.5000", "Earn 1000x more mana per tap!", 0, 5000, 1000, 1));
        DATABASE.Add(35, new PerkData("Dragon Stone Lv.5500", "Earn 40x more mana per tap!", 0, 5500, 40, 1));
        DATABASE.Add(36, new PerkData("Dragon Stone Lv.6000", "Earn 1000x more mana per tap!", 0, 6000, 1000, 1));
        DATABASE.Add(37, new PerkData("Dragon Stone Lv.6500", "Earn 40x more mana per tap!", 0, 6500, 40, 1));
        DATABASE.Add(38, new PerkData("Dragon Stone Lv.7000", "Earn 1000x more mana per tap!", 0, 7000, 1000, 1));
        DATABASE.Add(39, new PerkData("Dragon Stone Lv.7500", "Earn 40x more mana per tap!", 0, 7500, 40, 1));
        DATABASE.Add(40, new PerkData("Dragon Stone Lv.8000", "Earn 1000x more mana per tap!", 0, 8000, 1000, 1));
        DATABASE.Add(41, new PerkData("Dragon Stone Lv.8500", "Earn 40x more mana per tap!", 0, 8500, 40, 1));
        DATABASE.Add(42, new PerkData("Dragon Stone Lv.9000", "Earn 1000x more mana per tap!", 0, 9000, 1000, 1));
        DATABASE.Add(43, new PerkData("Dragon Stone Lv.9500", "Earn 40x more mana per tap!", 0, 9500, 40, 1));
        DATABASE.Add(44, new PerkData("Dragon Stone Lv.10000", "Earn 1000x more mana per tap!", 0, 10000, 1000, 1));
        DATABASE.Add(45, new PerkData("Dragon Stone Lv.10500", "Earn 40x more mana per tap!", 0, 10500, 40, 1));
        DATABASE.Add(46, new PerkData("Dragon Stone Lv.11000", "Earn 1000x more mana per tap!", 0, 11000, 1000, 1));
        DATABASE.Add(47, new PerkData("Dragon Stone Lv.11500", "Earn 120x more mana per tap!", 0, 11500, 120, 1));
        DATABASE.Add(48, new PerkData("Dragon Stone Lv.12000", "Earn 1000x more mana per tap!", 0, 12000, 1000, 1));
        // This is the last tap key in room 1 and holds its largest multiplier, 10000 at Lv.12500.
        // No key between 50 and 100 is used. The next block therefore starts at 101 without any
        // change to GetRoomID, which ignores everything about a key except whether it exceeds 5000
        // or 10000. A new tap entry for room 1 would need a key that keeps the block contiguous,
        // such as 50, to preserve the rule that the last two digits give the position.
        DATABASE.Add(49, new PerkData("Dragon Stone Lv.12500", "Earn 10000x more mana per tap!", 0, 12500, 10000, 1));

        //PerkP - Green Petite
        DATABASE.Add(101, new PerkData("Green Petite Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 1));
        // Keys 101 to 142 form room 1's first per-minute block, with 1 as the seventh argument.
        // The seventh value is the same for every entry in a block and rises by one per block
        // through the table, ending at 36. Within room 1 it equals the key divided by 100 in
        // integer arithmetic: 102 / 100 is 1 here, and 1227 / 100 is 12 for the last room-1 block.
        // In the other rooms the offset differs, so 5101 pairs with 13 and 10101 pairs with 25.
        DATABASE.Add(102, new PerkData("Green Petite Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 1));
        DATABASE.Add(103, new PerkData("Green Petite Lv.100", "Generates 2x more mana per minute!", 1, 100, 2, 0, 1));
        DATABASE.Add(104, new PerkData("Green Petite Lv.150", "Generates 4x more mana per minute!", 1, 150, 4, 0, 1));
        DATABASE.Add(105, new PerkData("Green Petite Lv.200", "Generates 10x more mana per minute!", 1, 200, 10, 0, 1));
        DATABASE.Add(106, new PerkData("Green Petite Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 1));
        DATABASE.Add(107, new PerkData("Green Petite Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 1));
        DATABASE.Add(108, new PerkData("Green Petite Lv.350", "Generates 6x more mana per minute!", 1, 350, 6, 0, 1));
        DATABASE.Add(109, new PerkData("Green Petite Lv.400", "Generates 4x more mana per minute!", 1, 400, 4, 0, 1));
        DATABASE.Add(110, new PerkData("Green Petite Lv.450", "Generates 4x more mana per minute!", 1, 450, 4, 0, 1));
        DATABASE.Add(111, new PerkData("Green Petite Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 1));
        DATABASE.Add(112, new PerkData("Green Petite Lv.550", "Generates 4x more mana per minute!", 1, 550, 4, 0, 1));
        // Key 113 is never added, so this Lv.600 entry follows the Lv.550 entry at 112 directly.
        // Walking keys 101 to 142 finds 41 records, not 42. From here to the end of the block, a
        // key's last two digits are one more than its position; for example, 142 is the 41st
        // entry. GetPerkData(113) returns null, and room 1's list simply lacks 113. The same skip
        // appears at 5113 and 10113 in the two blocks that copy this one.
        DATABASE.Add(114, new PerkData("Green Petite Lv.600", "Generates 4x more mana per minute!", 1, 600, 4, 0, 1));
        DATABASE.Add(115, new PerkData("Green Petite Lv.650", "Generates 12x more mana per minute!", 1, 650, 12, 0, 1));
        DATABASE.Add(116, new PerkData("Green Petite Lv.700", "Generates 4x more mana per minute!", 1, 700, 4, 0, 1));
        DATABASE.Add(117, new PerkData("Green Petite Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 1));
        DATABASE.Add(118, new PerkData("Green Petite Lv.800", "Generates 4x more mana per minute!", 1, 800, 4, 0, 1));
        DATABASE.Add(119, new PerkData("Green Petite Lv.850", "Generates 20x more mana per minute!", 1, 850, 20, 0, 1));
        DATABASE.Add(120, new PerkData("Green Petite Lv.900", "Generates 40x more mana per minute!", 1, 900, 40, 0, 1));
        DATABASE.Add(121, new PerkData("Green Petite Lv.950", "Generates 100x more mana per minute!", 1, 950, 100, 0, 1));
        // At Lv.1000 the fifth argument is 1000, and that holds in every per-minute block in all
        // three rooms. Here the levels below Lv.1000 move in steps of 50, so Lv.1000 is the 21st
        // entry, at key 122 because of the skipped 113. In the 27-entry blocks that use a 25-based
        // ladder it is the 14th entry, at key xx14. The same level therefore sits at a different
        // key suffix depending on which block it belongs to.
        DATABASE.Add(122, new PerkData("Green Petite Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 1));
        DATABASE.Add(123, new PerkData("Green Petite Lv.1250", "Generates 20x more mana per minute!", 1, 1250, 20, 0, 1));
        DATABASE.Add(124, new PerkData("Green Petite Lv.1500", "Generates 20x more mana per minute!", 1, 1500, 20, 0, 1));
        DATABASE.Add(125, new PerkData("Green Petite Lv.1750", "Generates 200x more mana per minute!", 1, 1750, 200, 0, 1));
        DATABASE.Add(126, new PerkData("Green Petite Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 1));
        DATABASE.Add(127, new PerkData("Green Petite Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 1));
        DATABASE.Add(128, new PerkData("Green Petite Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 1));
        DATABASE.Add(129, new PerkData("Green Petite Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 1));
        DATABASE.Add(130, new PerkData("Green Petite Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 1));
        DATABASE.Add(131, new PerkData("Green Petite Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 1));
        DATABASE.Add(132, new PerkData("Green Petite Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 1));
        DATABASE.Add(133, new PerkData("Green Petite Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 1));
        DATABASE.Add(134, new PerkData("Green Petite Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 1));
        DATABASE.Add(135, new PerkData("Green Petite Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 1));
        DATABASE.Add(136, new PerkData("Green Petite Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 1));
        DATABASE.Add(137, new PerkData("Green Petite Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 1));
        DATABASE.Add(138, new PerkData("Green Petite Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 1));
        DATABASE.Add(139, new PerkData("Green Petite Lv.8500", "Generates 20x more mana per minute!", 1, 8500, 20, 0, 1));
        // The last three levels of this block, 9000, 9500 and 10000, carry 2000, 5000 and 20000.
        // These are the only per-minute values above 1000 in room 1. The block stops at Lv.10000
        // while room 1's tap block continues to Lv.12500, so the two kinds of entry do not share a
        // top level. The Drill Drake and Moon Petite blocks repeat these three values at 5140 to
        // 5142 and 10140 to 10142.
        DATABASE.Add(140, new PerkData("Green Petite Lv.9000", "Generates 2000x more mana per minute!", 1, 9000, 2000, 0, 1));
        DATABASE.Add(141, new PerkData("Green Petite Lv.9500", "Generates 5000x more mana per minute!", 1, 9500, 5000, 0, 1));
        DATABASE.Add(142, new PerkData("Green Petite Lv.10000", "Generates 20000x more mana per minute!", 1, 10000, 20000, 0, 1));

        //P2 - Boar Dragon
        DATABASE.Add(201, new PerkData("Boar Dragon Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 2));
        // Keys 201 to 227 form a block with 2 as the seventh argument and 27 entries. Its ladder
        // is 20, 50, 75, 100, 150, then every 50 to 400, then 500, 750, 1000, 1500, 2000, and
        // every 500 to 8000. This differs from the 25-based ladder of the ten blocks that follow,
        // so the same level sits at a different key offset. For example, Lv.1000 is key 213 here
        // but key 314 in the next block. The Trihorn Drake and Moss Wyrm blocks reuse this ladder
        // and these values.
        DATABASE.Add(202, new PerkData("Boar Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 2));
        DATABASE.Add(203, new PerkData("Boar Dragon Lv.75", "Generates 2x more mana per minute!", 1, 75, 2, 0, 2));
        DATABASE.Add(204, new PerkData("Boar Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 2));
        DATABASE.Add(205, new PerkData("Boar Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 2));
        DATABASE.Add(206, new PerkData("Boar Dragon Lv.200", "Generates 4x more mana per minute!", 1, 200, 4, 0, 2));
        DATABASE.Add(207, new PerkData("Boar Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 2));
        DATABASE.Add(208, new PerkData("Boar Dragon Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 2));
        DATABASE.Add(209, new PerkData("Boar Dragon Lv.350", "Generates 20x more mana per minute!", 1, 350, 20, 0, 2));
        DATABASE.Add(210, new PerkData("Boar Dragon Lv.400", "Generates 40x more mana per minute!", 1, 400, 40, 0, 2));
        // Worked trace for key 211: 211 is not above 10000 and not above 5000, so GetRoomID
        // returns 1 and InitRoomPerks appends it to room 1's list. Its level is 500 and its fifth
        // argument 100. Its seventh argument 2 equals 211 / 100 in integer division. The key value
        // itself carries no level information, because the level comes only from the literal
        // fourth argument.
        DATABASE.Add(211, new PerkData("Boar Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 2));
        DATABASE.Add(212, new PerkData("Boar Dragon Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 2));
        DATABASE.Add(213, new PerkData("Boar Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 2));
        DATABASE.Add(214, new PerkData("Boar Dragon Lv.1500", "Generates 200x more mana per minute!", 1, 1500, 200, 0, 2));
        DATABASE.Add(215, new PerkData("Boar Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 2));
        DATABASE.Add(216, new PerkData("Boar Dragon Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 2));
        DATABASE.Add(217, new PerkData("Boar Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 2));
        DATABASE.Add(218, new PerkData("Boar Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 2));
        DATABASE.Add(219, new PerkData("Boar Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 2));
        DATABASE.Add(220, new PerkData("Boar Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 2));
        DATABASE.Add(221, new PerkData("Boar Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 2));
        DATABASE.Add(222, new PerkData("Boar Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 2));
        DATABASE.Add(223, new PerkData("Boar Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 2));
        DATABASE.Add(224, new PerkData("Boar Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 2));
        DATABASE.Add(225, new PerkData("Boar Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 2));
        DATABASE.Add(226, new PerkData("Boar Dragon Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 2));
        // The block ends at Lv.8000, while the Twin Dragon block that follows stops at Lv.7000.
        // Per-minute blocks therefore do not all reach the same top level, even though both hold
        // 27 entries. From Lv.2000 on, this block gives 1000 at each whole thousand. At
        // half-thousand levels it gives 40 at Lv.2500 and 20 after that.
        DATABASE.Add(227, new PerkData("Boar Dragon Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 2));

        //P3 - Twin Dragon
        DATABASE.Add(301, new PerkData("Twin Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 3));
        // Keys 301 to 327 form the block with seventh argument 3. Its ladder is 25, 50, 75, 100,
        // 125, 150, 200, 250, 300, 400, 500, 650, 850, 1000, 1250, 1500, 2000, then every 500 to
        // 7000, 27 entries in all. The remaining room-1 blocks up to 1227 use the same ladder, so
        // in all of them a suffix of 14 means Lv.1000 and 27 means Lv.7000.
        DATABASE.Add(302, new PerkData("Twin Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 3));
        DATABASE.Add(303, new PerkData("Twin Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 3));
        DATABASE.Add(304, new PerkData("Twin Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 3));
        DATABASE.Add(305, new PerkData("Twin Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 3));
        DATABASE.Add(306, new PerkData("Twin Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 3));
        DATABASE.Add(307, new PerkData("Twin Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 3));
        DATABASE.Add(308, new PerkData("Twin Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 3));
        DATABASE.Add(309, new PerkData("Twin Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 3));
        DATABASE.Add(310, new PerkData("Twin Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 3));
        // This block gives 40 at Lv.500 and 100 at Lv.650. Every later block on the same ladder,
        // in all three rooms, has these two the other way round: 100 at Lv.500 and 40 at Lv.650.
        // Apart from those two entries, its values match those later blocks position by position.
        // Anyone copying a block as a template for a new one needs to pick which of the two
        // versions to start from.
        DATABASE.Add(311, new PerkData("Twin Dragon Lv.500", "Generates 40x more mana per minute!", 1, 500, 40, 0, 3));
        DATABASE.Add(312, new PerkData("Twin Dragon Lv.650", "Generates 100x more mana per minute!", 1, 650, 100, 0, 3));
        DATABASE.Add(313, new PerkData("Twin Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 3));
        DATABASE.Add(314, new PerkData("Twin Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 3));
        DATABASE.Add(315, new PerkData("Twin Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 3));
        DATABASE.Add(316, new PerkData("Twin Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 3));
        DATABASE.Add(317, new PerkData("Twin Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 3));
        DATABASE.Add(318, new PerkData("Twin Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 3));
        DATABASE.Add(319, new PerkData("Twin Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 3));
        DATABASE.Add(320, new PerkData("Twin Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 3));
        DATABASE.Add(321, new PerkData("Twin Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 3));
        DATABASE.Add(322, new PerkData("Twin Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 3));
        DATABASE.Add(323, new PerkData("Twin Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 3));
        DATABASE.Add(324, new PerkData("Twin Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 3));
        DATABASE.Add(325, new PerkData("Twin Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 3));
        DATABASE.Add(326, new PerkData("Twin Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 3));
        DATABASE.Add(327, new PerkData("Twin Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 3));

        //P4 - Thumper Drake
        DATABASE.Add(401, new PerkData("Thumper Drake Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 4));
        // Keys 401 to 427, with seventh argument 4. From here to key 1227, each room-1 block has
        // the same levels and the same fifth-argument sequence; only the name text, the key
        // hundreds and the seventh value change. The sequence is 2, 2, 4, 4, 2, 2, 2, 4, 2, 20,
        // 100, 40, 100, 1000, 200, 40. After that, 1000 and 20 alternate up to the final 1000 at
        // position 27.
        DATABASE.Add(402, new PerkData("Thumper Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 4));
        DATABASE.Add(403, new PerkData("Thumper Drake Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 4));
        DATABASE.Add(404, new PerkData("Thumper Drake Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 4));
        DATABASE.Add(405, new PerkData("Thumper Drake Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 4));
        DATABASE.Add(406, new PerkData("Thumper Drake Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 4));
        DATABASE.Add(407, new PerkData("Thumper Drake Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 4));
        DATABASE.Add(408, new PerkData("Thumper Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 4));
        DATABASE.Add(409, new PerkData("Thumper Drake Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 4));
        DATABASE.Add(410, new PerkData("Thumper Drake Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 4));
        // Worked trace for key 411: 411 / 100 is 4, which matches the seventh argument, and suffix
        // 11 is the 11th ladder step, Lv.500. GetRoomID sees 411 as not above 5000 and returns 1.
        // The fifth argument 100 here is the value that the Twin Dragon block, at 311, sets to 40.
        DATABASE.Add(411, new PerkData("Thumper Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 4));
        DATABASE.Add(412, new PerkData("Thumper Drake Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 4));
        DATABASE.Add(413, new PerkData("Thumper Drake Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 4));
        DATABASE.Add(414, new PerkData("Thumper Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 4));
        DATABASE.Add(415, new PerkData("Thumper Drake Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 4));
        // Positions 15 and 16 carry 200 at Lv.1250 and 40 at Lv.1500. The alternation that follows
        // starts at Lv.2000 with 1000 and continues with 20 at Lv.2500, 1000 at Lv.3000, and so
        // on. In this ladder every whole-thousand level from Lv.1000 upward carries 1000, and
        // every half-thousand level from Lv.2500 upward carries 20.
        DATABASE.Add(416, new PerkData("Thumper Drake Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 4));
        DATABASE.Add(417, new PerkData("Thumper Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 4));
        DATABASE.Add(418, new PerkData("Thumper Drake Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 4));
        DATABASE.Add(419, new PerkData("Thumper Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 4));
        DATABASE.Add(420, new PerkData("Thumper Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 4));
        DATABASE.Add(421, new PerkData("Thumper Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 4));
        DATABASE.Add(422, new PerkData("Thumper Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 4));
        DATABASE.Add(423, new PerkData("Thumper Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 4));
        DATABASE.Add(424, new PerkData("Thumper Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 4));
        DATABASE.Add(425, new PerkData("Thumper Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 4));
        DATABASE.Add(426, new PerkData("Thumper Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 4));
        DATABASE.Add(427, new PerkData("Thumper Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 4));

        //P5 - Purple Smiley
        DATABASE.Add(501, new PerkData("Purple Smiley Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 5));
        // Keys 501 to 527, with seventh argument 5. The hundreds digit of the key is not a room
        // number: 501 is not above 5000, so GetRoomID still returns 1 for the whole block. Nothing
        // besides GetRoomID ties a key to a room. Moving this block into room 2 would take new
        // keys above 5000, not a change to any constructor argument.
        DATABASE.Add(502, new PerkData("Purple Smiley Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 5));
        DATABASE.Add(503, new PerkData("Purple Smiley Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 5));
        DATABASE.Add(504, new PerkData("Purple Smiley Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 5));
        DATABASE.Add(505, new PerkData("Purple Smiley Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 5));
        DATABASE.Add(506, new PerkData("Purple Smiley Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 5));
        DATABASE.Add(507, new PerkData("Purple Smiley Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 5));
        DATABASE.Add(508, new PerkData("Purple Smiley Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 5));
        DATABASE.Add(509, new PerkData("Purple Smiley Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 5));
        DATABASE.Add(510, new PerkData("Purple Smiley Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 5));
        DATABASE.Add(511, new PerkData("Purple Smiley Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 5));
        DATABASE.Add(512, new PerkData("Purple Smiley Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 5));
        DATABASE.Add(513, new PerkData("Purple Smiley Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 5));
        // Worked numbers for key 514: the suffix 14 is Lv.1000 on the 25-based ladder, and the
        // fifth argument is 1000, as it is at Lv.1000 in every per-minute block. The name string
        // carries the level as text (Lv.1000) and the description carries the multiplier as text
        // (1000x). Code that shows these strings does not read the numeric arguments, so a change
        // to one number leaves the displayed text unchanged.
        DATABASE.Add(514, new PerkData("Purple Smiley Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 5));
        DATABASE.Add(515, new PerkData("Purple Smiley Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 5));
        DATABASE.Add(516, new PerkData("Purple Smiley Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 5));
        DATABASE.Add(517, new PerkData("Purple Smiley Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 5));
        DATABASE.Add(518, new PerkData("Purple Smiley Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 5));
        DATABASE.Add(519, new PerkData("Purple Smiley Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 5));
        DATABASE.Add(520, new PerkData("Purple Smiley Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 5));
        DATABASE.Add(521, new PerkData("Purple Smiley Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 5));
        DATABASE.Add(522, new PerkData("Purple Smiley Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 5));
        DATABASE.Add(523, new PerkData("Purple Smiley Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 5));
        DATABASE.Add(524, new PerkData("Purple Smiley Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 5));
        DATABASE.Add(525, new PerkData("Purple Smiley Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 5));
        DATABASE.Add(526, new PerkData("Purple Smiley Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 5));
        DATABASE.Add(527, new PerkData("Purple Smiley Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 5));

        //P6 - Lake Dragon
        DATABASE.Add(601, new PerkData("Lake Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 6));
        // Keys 601 to 627, with seventh argument 6. Each key is passed twice in effect: once as
        // the dictionary key, and again through its hundreds digit, which agrees with the seventh
        // argument in room 1. If a block were renumbered without changing the seventh argument,
        // the two would no longer agree. Only the dictionary key decides the room.
        DATABASE.Add(602, new PerkData("Lake Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 6));
        DATABASE.Add(603, new PerkData("Lake Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 6));
        DATABASE.Add(604, new PerkData("Lake Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 6));
        DATABASE.Add(605, new PerkData("Lake Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 6));
        DATABASE.Add(606, new PerkData("Lake Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 6));
        DATABASE.Add(607, new PerkData("Lake Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 6));
        DATABASE.Add(608, new PerkData("Lake Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 6));
        DATABASE.Add(609, new PerkData("Lake Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 6));
        DATABASE.Add(610, new PerkData("Lake Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 6));
        DATABASE.Add(611, new PerkData("Lake Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 6));
        DATABASE.Add(612, new PerkData("Lake Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 6));
        DATABASE.Add(613, new PerkData("Lake Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 6));
        // Position 14 again holds Lv.1000 with 1000. In every room-1 block on the 25-based ladder,
        // the key for a given level is the block's hundreds times 100 plus the step number. For
        // example, Lv.850 is step 13, so it is 613 here and 413 in the Thumper Drake block.
        DATABASE.Add(614, new PerkData("Lake Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 6));
        DATABASE.Add(615, new PerkData("Lake Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 6));
        DATABASE.Add(616, new PerkData("Lake Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 6));
        DATABASE.Add(617, new PerkData("Lake Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 6));
        DATABASE.Add(618, new PerkData("Lake Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 6));
        DATABASE.Add(619, new PerkData("Lake Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 6));
        DATABASE.Add(620, new PerkData("Lake Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 6));
        DATABASE.Add(621, new PerkData("Lake Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 6));
        DATABASE.Add(622, new PerkData("Lake Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 6));
        DATABASE.Add(623, new PerkData("Lake Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 6));
        DATABASE.Add(624, new PerkData("Lake Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 6));
        DATABASE.Add(625, new PerkData("Lake Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 6));
        DATABASE.Add(626, new PerkData("Lake Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 6));
        DATABASE.Add(627, new PerkData("Lake Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 6));

        //P7 - Silver Coatl
        DATABASE.Add(701, new PerkData("Silver Coatl Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 7));
        // Keys 701 to 727, with seventh argument 7. In this block the levels run from 25 to 7000
        // and the multipliers from 2 to 1000. Every literal in the per-minute blocks stays far
        // inside the int range; the largest are 10000 for a level and 20000 for a multiplier.
        // Every entry here has 0 as its sixth argument, unlike the tap entries, where the sixth is
        // the room number.
        DATABASE.Add(702, new PerkData("Silver Coatl Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 7));
        DATABASE.Add(703, new PerkData("Silver Coatl Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 7));
        DATABASE.Add(704, new PerkData("Silver Coatl Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 7));
        DATABASE.Add(705, new PerkData("Silver Coatl Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 7));
        DATABASE.Add(706, new PerkData("Silver Coatl Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 7));
        DATABASE.Add(707, new PerkData("Silver Coatl Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 7));
        DATABASE.Add(708, new PerkData("Silver Coatl Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 7));
        DATABASE.Add(709, new PerkData("Silver Coatl Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 7));
        DATABASE.Add(710, new PerkData("Silver Coatl Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 7));
        DATABASE.Add(711, new PerkData("Silver Coatl Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 7));
        DATABASE.Add(712, new PerkData("Silver Coatl Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 7));
        DATABASE.Add(713, new PerkData("Silver Coatl Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 7));
        // Key 714 is step 14. Since 714 is not above 5000, GetRoomID returns 1 and the key joins
        // room 1's list in whatever order the dictionary enumerates. Nothing in that list is
        // sorted by level, so code that wants this block in level order must sort by the record's
        // level, or by key within the block.
        DATABASE.Add(714, new PerkData("Silver Coatl Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 7));
        DATABASE.Add(715, new PerkData("Silver Coatl Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 7));
        DATABASE.Add(716, new PerkData("Silver Coatl Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 7));
        DATABASE.Add(717, new PerkData("Silver Coatl Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 7));
        DATABASE.Add(718, new PerkData("Silver Coatl Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 7));
        DATABASE.Add(719, new PerkData("Silver Coatl Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 7));
        DATABASE.Add(720, new PerkData("Silver Coatl Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 7));
        DATABASE.Add(721, new PerkData("Silver Coatl Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 7));
        DATABASE.Add(722, new PerkData("Silver Coatl Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 7));
        DATABASE.Add(723, new PerkData("Silver Coatl Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 7));
        DATABASE.Add(724, new PerkData("Silver Coatl Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 7));
        DATABASE.Add(725, new PerkData("Silver Coatl Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 7));
        DATABASE.Add(726, new PerkData("Silver Coatl Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 7));
        DATABASE.Add(727, new PerkData("Silver Coatl Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 7));

        //P8 - Steel Dragon
        DATABASE.Add(801, new PerkData("Steel Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 8));
        // Keys 801 to 827, with seventh argument 8. This block is one of nine consecutive room-1
        // blocks with identical numbers, from 401 through 1227, apart from the name text, key and
        // seventh value. Changing the balance of one of them means editing 27 lines, and the
        // others keep their old values unless they are edited too.
        DATABASE.Add(802, new PerkData("Steel Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 8));
        DATABASE.Add(803, new PerkData("Steel Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 8));
        DATABASE.Add(804, new PerkData("Steel Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 8));
        DATABASE.Add(805, new PerkData("Steel Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 8));
        DATABASE.Add(806, new PerkData("Steel Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 8));
        DATABASE.Add(807, new PerkData("Steel Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 8));
        DATABASE.Add(808, new PerkData("Steel Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 8));
        DATABASE.Add(809, new PerkData("Steel Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 8));
        DATABASE.Add(810, new PerkData("Steel Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 8));
        DATABASE.Add(811, new PerkData("Steel Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 8));
        DATABASE.Add(812, new PerkData("Steel Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 8));
        DATABASE.Add(813, new PerkData("Steel Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 8));
        // Worked trace for key 814: integer division 814 / 100 gives 8, the seventh argument, and
        // 814 mod 100 gives 14, the ladder step for Lv.1000. GetRoomID returns 1 because 814 is
        // not above 5000. That is the same path as every other key in the room-1 blocks.
        DATABASE.Add(814, new PerkData("Steel Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 8));
        DATABASE.Add(815, new PerkData("Steel Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 8));
        DATABASE.Add(816, new PerkData("Steel Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 8));
        DATABASE.Add(817, new PerkData("Steel Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 8));
        DATABASE.Add(818, new PerkData("Steel Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 8));
        DATABASE.Add(819, new PerkData("Steel Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 8));
        DATABASE.Add(820, new PerkData("Steel Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 8));
        DATABASE.Add(821, new PerkData("Steel Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 8));
        DATABASE.Add(822, new PerkData("Steel Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 8));
        DATABASE.Add(823, new PerkData("Steel Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 8));
        DATABASE.Add(824, new PerkData("Steel Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 8));
        DATABASE.Add(825, new PerkData("Steel Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 8));
        DATABASE.Add(826, new PerkData("Steel Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 8));
        DATABASE.Add(827, new PerkData("Steel Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 8));

        //P9 - Sun Coatl
        DATABASE.Add(901, new PerkData("Sun Coatl Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 9));
        // Keys 901 to 927, with seventh argument 9 and 27 entries, so keys 928 to 1000 are unused.
        // The next block begins at 1001. Keeping each block at suffixes 01 to 27 leaves room for
        // up to 99 entries per block before a key would run into the next hundred.
        DATABASE.Add(902, new PerkData("Sun Coatl Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 9));
        DATABASE.Add(903, new PerkData("Sun Coatl Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 9));
        DATABASE.Add(904, new PerkData("Sun Coatl Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 9));
        DATABASE.Add(905, new PerkData("Sun Coatl Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 9));
        DATABASE.Add(906, new PerkData("Sun Coatl Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 9));
        DATABASE.Add(907, new PerkData("Sun Coatl Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 9));
        DATABASE.Add(908, new PerkData("Sun Coatl Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 9));
        DATABASE.Add(909, new PerkData("Sun Coatl Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 9));
        DATABASE.Add(910, new PerkData("Sun Coatl Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 9));
        DATABASE.Add(911, new PerkData("Sun Coatl Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 9));
        DATABASE.Add(912, new PerkData("Sun Coatl Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 9));
        DATABASE.Add(913, new PerkData("Sun Coatl Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 9));
        // Key 914 holds Lv.1000 with 1000. Worked check of the ordering inside GetRoomID: 914
        // fails the test of being above 10000 and fails the test of being above 5000, so control
        // reaches the last statement and returns 1.
        DATABASE.Add(914, new PerkData("Sun Coatl Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 9));
        DATABASE.Add(915, new PerkData("Sun Coatl Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 9));
        DATABASE.Add(916, new PerkData("Sun Coatl Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 9));
        DATABASE.Add(917, new PerkData("Sun Coatl Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 9));
        DATABASE.Add(918, new PerkData("Sun Coatl Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 9));
        DATABASE.Add(919, new PerkData("Sun Coatl Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 9));
        DATABASE.Add(920, new PerkData("Sun Coatl Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 9));
        DATABASE.Add(921, new PerkData("Sun Coatl Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 9));
        DATABASE.Add(922, new PerkData("Sun Coatl Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 9));
        DATABASE.Add(923, new PerkData("Sun Coatl Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 9));
        DATABASE.Add(924, new PerkData("Sun Coatl Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 9));
        DATABASE.Add(925, new PerkData("Sun Coatl Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 9));
        DATABASE.Add(926, new PerkData("Sun Coatl Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 9));
        DATABASE.Add(927, new PerkData("Sun Coatl Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 9));

        //P10 - Crimson Wing
        DATABASE.Add(1001, new PerkData("Crimson Wing Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 10));
        // Keys 1001 to 1027, with seventh argument 10. These are the first four-digit keys in room
        // 1, and they stay in room 1 because the first threshold is 5000, not 1000. Worked check:
        // 1027 / 100 is 10, matching the seventh argument, and 1027 is not above 5000.
        DATABASE.Add(1002, new PerkData("Crimson Wing Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 10));
        DATABASE.Add(1003, new PerkData("Crimson Wing Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 10));
        DATABASE.Add(1004, new PerkData("Crimson Wing Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 10));
        DATABASE.Add(1005, new PerkData("Crimson Wing Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 10));
        DATABASE.Add(1006, new PerkData("Crimson Wing Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 10));
        DATABASE.Add(1007, new PerkData("Crimson Wing Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 10));
        DATABASE.Add(1008, new PerkData("Crimson Wing Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 10));
        DATABASE.Add(1009, new PerkData("Crimson Wing Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 10));
        DATABASE.Add(1010, new PerkData("Crimson Wing Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 10));
        DATABASE.Add(1011, new PerkData("Crimson Wing Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 10));
        DATABASE.Add(1012, new PerkData("Crimson Wing Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 10));
        DATABASE.Add(1013, new PerkData("Crimson Wing Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 10));
        // Key 1014 holds Lv.1000 with 1000. Its suffix of 14 again marks step 14. Once keys reach
        // four digits, the block number is the leading two digits (10 here), not a single digit.
        // Code that derived a block from a key by taking its first digit would group 1014 with 101
        // to 142.
        DATABASE.Add(1014, new PerkData("Crimson Wing Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 10));
        DATABASE.Add(1015, new PerkData("Crimson Wing Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 10));
        DATABASE.Add(1016, new PerkData("Crimson Wing Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 10));
        DATABASE.Add(1017, new PerkData("Crimson Wing Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 10));
        DATABASE.Add(1018, new PerkData("Crimson Wing Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 10));
        DATABASE.Add(1019, new PerkData("Crimson Wing Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 10));
        DATABASE.Add(1020, new PerkData("Crimson Wing Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 10));
        DATABASE.Add(1021, new PerkData("Crimson Wing Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 10));
        DATABASE.Add(1022, new PerkData("Crimson Wing Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 10));
        DATABASE.Add(1023, new PerkData("Crimson Wing Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 10));
        DATABASE.Add(1024, new PerkData("Crimson Wing Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 10));
        DATABASE.Add(1025, new PerkData("Crimson Wing Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 10));
        DATABASE.Add(1026, new PerkData("Crimson Wing Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 10));
        DATABASE.Add(1027, new PerkData("Crimson Wing Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 10));

        //P11 - Dragon Golem
        DATABASE.Add(1101, new PerkData("Dragon Golem Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 11));
        // Keys 1101 to 1127, with seventh argument 11. The layout is the same as the neighbouring
        // blocks. The name strings spell the level once more, so the level appears twice in every
        // line: in the name text and as the fourth argument.
        DATABASE.Add(1102, new PerkData("Dragon Golem Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 11));
        DATABASE.Add(1103, new PerkData("Dragon Golem Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 11));
        DATABASE.Add(1104, new PerkData("Dragon Golem Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 11));
        DATABASE.Add(1105, new PerkData("Dragon Golem Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 11));
        DATABASE.Add(1106, new PerkData("Dragon Golem Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 11));
        DATABASE.Add(1107, new PerkData("Dragon Golem Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 11));
        DATABASE.Add(1108, new PerkData("Dragon Golem Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 11));
        DATABASE.Add(1109, new PerkData("Dragon Golem Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 11));
        DATABASE.Add(1110, new PerkData("Dragon Golem Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 11));
        DATABASE.Add(1111, new PerkData("Dragon Golem Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 11));
        DATABASE.Add(1112, new PerkData("Dragon Golem Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 11));
        DATABASE.Add(1113, new PerkData("Dragon Golem Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 11));
        // Worked numbers for key 1114: 1114 / 100 is 11, matching the seventh argument, and the
        // suffix 14 gives Lv.1000 with multiplier 1000. GetRoomID takes the final return of 1.
        DATABASE.Add(1114, new PerkData("Dragon Golem Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 11));
        DATABASE.Add(1115, new PerkData("Dragon Golem Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 11));
        DATABASE.Add(1116, new PerkData("Dragon Golem Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 11));
        DATABASE.Add(1117, new PerkData("Dragon Golem Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 11));
        DATABASE.Add(1118, new PerkData("Dragon Golem Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 11));
        DATABASE.Add(1119, new PerkData("Dragon Golem Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 11));
        DATABASE.Add(1120, new PerkData("Dragon Golem Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 11));
        DATABASE.Add(1121, new PerkData("Dragon Golem Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 11));
        DATABASE.Add(1122, new PerkData("Dragon Golem Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 11));
        DATABASE.Add(1123, new PerkData("Dragon Golem Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 11));
        DATABASE.Add(1124, new PerkData("Dragon Golem Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 11));
        DATABASE.Add(1125, new PerkData("Dragon Golem Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 11));
        DATABASE.Add(1126, new PerkData("Dragon Golem Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 11));
        DATABASE.Add(1127, new PerkData("Dragon Golem Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 11));

        //P12 - Aurora Dragon
        DATABASE.Add(1201, new PerkData("Aurora Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 12));
        // Keys 1201 to 1227, with seventh argument 12, the last per-minute block of room 1. Room
        // 2's first per-minute block then continues the count at 13, so the seventh value carries
        // on across rooms and does not restart at 1. This is why it cannot be read as a block
        // number within a room.
        DATABASE.Add(1202, new PerkData("Aurora Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 12));
        DATABASE.Add(1203, new PerkData("Aurora Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 12));
        DATABASE.Add(1204, new PerkData("Aurora Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 12));
        DATABASE.Add(1205, new PerkData("Aurora Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 12));
        DATABASE.Add(1206, new PerkData("Aurora Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 12));
        DATABASE.Add(1207, new PerkData("Aurora Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 12));
        DATABASE.Add(1208, new PerkData("Aurora Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 12));
        DATABASE.Add(1209, new PerkData("Aurora Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 12));
        DATABASE.Add(1210, new PerkData("Aurora Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 12));
        DATABASE.Add(1211, new PerkData("Aurora Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 12));
        DATABASE.Add(1212, new PerkData("Aurora Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 12));
        DATABASE.Add(1213, new PerkData("Aurora Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 12));
        // Key 1214: 1214 / 100 is 12, matching the seventh argument, and the suffix 14 gives
        // Lv.1000 with 1000. This is the last Lv.1000 per-minute entry in room 1.
        DATABASE.Add(1214, new PerkData("Aurora Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 12));
        DATABASE.Add(1215, new PerkData("Aurora Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 12));
        DATABASE.Add(1216, new PerkData("Aurora Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 12));
        DATABASE.Add(1217, new PerkData("Aurora Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 12));
        DATABASE.Add(1218, new PerkData("Aurora Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 12));
        DATABASE.Add(1219, new PerkData("Aurora Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 12));
        DATABASE.Add(1220, new PerkData("Aurora Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 12));
        DATABASE.Add(1221, new PerkData("Aurora Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 12));
        DATABASE.Add(1222, new PerkData("Aurora Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 12));
        DATABASE.Add(1223, new PerkData("Aurora Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 12));
        DATABASE.Add(1224, new PerkData("Aurora Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 12));
        DATABASE.Add(1225, new PerkData("Aurora Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 12));
        DATABASE.Add(1226, new PerkData("Aurora Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 12));
        // This is the highest key in room 1. No key from 1228 up to 5000 is used, yet GetRoomID
        // would place any of them in room 1, because 5000 itself is not above 5000. A new room-1
        // block can therefore take keys such as 1301 without touching GetRoomID.
        DATABASE.Add(1227, new PerkData("Aurora Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 12));
        #endregion
        #region Cold Perks
        //PerkD - Blue
        DATABASE.Add(5001, new PerkData("Sky Stone Lv.20", "Earn 2x more mana per tap!", 0, 20, 2, 2));
        // Keys 5001 to 5049 form room 2's tap block. The sixth argument is 2, which matches
        // GetRoomID: 5001 is above 5000 but not above 10000. The key's last two digits give the
        // position, as in room 1. The ladder starts 20, 35, 50, 75, 100 instead of 25, 75, 100, so
        // below Lv.1000 the same suffix holds a different level: 5002 is Lv.35, but 2 is Lv.75.
        // Both tap blocks reach Lv.1000 at suffix 24 and agree on levels from there.
        DATABASE.Add(5002, new PerkData("Sky Stone Lv.35", "Earn 2x more mana per tap!", 0, 35, 2, 2));
        DATABASE.Add(5003, new PerkData("Sky Stone Lv.50", "Earn 2x more mana per tap!", 0, 50, 2, 2));
        DATABASE.Add(5004, new PerkData("Sky Stone Lv.75", "Earn 2x more mana per tap!", 0, 75, 2, 2));
        DATABASE.Add(5005, new PerkData("Sky Stone Lv.100", "Earn 10x more mana per tap!", 0, 100, 10, 2));
        DATABASE.Add(5006, new PerkData("Sky Stone Lv.125", "Earn 2x more mana per tap!", 0, 125, 2, 2));
        DATABASE.Add(5007, new PerkData("Sky Stone Lv.150", "Earn 4x more mana per tap!", 0, 150, 4, 2));
        DATABASE.Add(5008, new PerkData("Sky Stone Lv.200", "Earn 8x more mana per tap!", 0, 200, 8, 2));
        DATABASE.Add(5009, new PerkData("Sky Stone Lv.250", "Earn 2x more mana per tap!", 0, 250, 2, 2));
        DATABASE.Add(5010, new PerkData("Sky Stone Lv.300", "Earn 4x more mana per tap!", 0, 300, 4, 2));
        DATABASE.Add(5011, new PerkData("Sky Stone Lv.350", "Earn 2x more mana per tap!", 0, 350, 2, 2));
        // Room 2's tap values are a separate table from room 1's. At Lv.400 this entry has 10
        // while key 9 in room 1 has 100, and at Lv.500 this block has 20 at 5014 while key 13 has
        // 20. Any comparison between rooms has to go value by value, not assume one block is a
        // copy of another.
        DATABASE.Add(5012, new PerkData("Sky Stone Lv.400", "Earn 10x more mana per tap!", 0, 400, 10, 2));
        DATABASE.Add(5013, new PerkData("Sky Stone Lv.450", "Earn 2x more mana per tap!", 0, 450, 2, 2));
        DATABASE.Add(5014, new PerkData("Sky Stone Lv.500", "Earn 20x more mana per tap!", 0, 500, 20, 2));
        DATABASE.Add(5015, new PerkData("Sky Stone Lv.550", "Earn 2x more mana per tap!", 0, 550, 2, 2));
        DATABASE.Add(5016, new PerkData("Sky Stone Lv.600", "Earn 4x more mana per tap!", 0, 600, 4, 2));
        DATABASE.Add(5017, new PerkData("Sky Stone Lv.650", "Earn 2x more mana per tap!", 0, 650, 2, 2));
        DATABASE.Add(5018, new PerkData("Sky Stone Lv.700", "Earn 20x more mana per tap!", 0, 700, 20, 2));
        DATABASE.Add(5019, new PerkData("Sky Stone Lv.750", "Earn 12x more mana per tap!", 0, 750, 12, 2));
        DATABASE.Add(5020, new PerkData("Sky Stone Lv.800", "Earn 4x more mana per tap!", 0, 800, 4, 2));
        DATABASE.Add(5021, new PerkData("Sky Stone Lv.850", "Earn 2x more mana per tap!", 0, 850, 2, 2));
        DATABASE.Add(5022, new PerkData("Sky Stone Lv.900", "Earn 4x more mana per tap!", 0, 900, 4, 2));
        DATABASE.Add(5023, new PerkData("Sky Stone Lv.950", "Earn 2x more mana per tap!", 0, 950, 2, 2));
        DATABASE.Add(5024, new PerkData("Sky Stone Lv.1000", "Earn 100x more mana per tap!", 0, 1000, 100, 2));
        DATABASE.Add(5025, new PerkData("Sky Stone Lv.1250", "Earn 40x more mana per tap!", 0, 1250, 40, 2));
        DATABASE.Add(5026, new PerkData("Sky Stone Lv.1500", "Earn 40x more mana per tap!", 0, 1500, 40, 2));
        DATABASE.Add(5027, new PerkData("Sky Stone Lv.1750", "Earn 40x more mana per tap!", 0, 1750, 40, 2));
        DATABASE.Add(5028, new PerkData("Sky Stone Lv.2000", "Earn 100x more mana per tap!", 0, 2000, 100, 2));
        DATABASE.Add(5029, new PerkData("Sky Stone Lv.2500", "Earn 40x more mana per tap!", 0, 2500, 40, 2));
        // Key 5030 holds Lv.3000 with 1000, the same level and value as key 30 in room 1.
        // GetRoomID returns 2 here because 5030 is above 5000. From this point the fifth argument
        // alternates: 1000 on whole thousands, and 40 on half-thousands, except Lv.11500, which
        // has 120.
        DATABASE.Add(5030, new PerkData("Sky Stone Lv.3000", "Earn 1000x more mana per tap!", 0, 3000, 1000, 2));
        DATABASE.Add(5031, new PerkData("Sky Stone Lv.3500", "Earn 40x more mana per tap!", 0, 3500, 40, 2));
        DATABASE.Add(5032, new PerkData("Sky Stone Lv.4000", "Earn 1000x more mana per tap!", 0, 4000, 1000, 2));
        DATABASE.Add(5033, new PerkData("Sky Stone Lv.4500", "Earn 40x more mana per tap!", 0, 4500, 40, 2));
        DATABASE.Add(5034, new PerkData("Sky Stone Lv.5000", "Earn 1000x more mana per tap!", 0, 5000, 1000, 2));
        DATABASE.Add(5035, new PerkData("Sky Stone Lv.5500", "Earn 40x more mana per tap!", 0, 5500, 40, 2));
        DATABASE.Add(5036, new PerkData("Sky Stone Lv.6000", "Earn 1000x more mana per tap!", 0, 6000, 1000, 2));
        DATABASE.Add(5037, new PerkData("Sky Stone Lv.6500", "Earn 40x more mana per tap!", 0, 6500, 40, 2));
        DATABASE.Add(5038, new PerkData("Sky Stone Lv.7000", "Earn 1000x more mana per tap!", 0, 7000, 1000, 2));
        DATABASE.Add(5039, new PerkData("Sky Stone Lv.7500", "Earn 40x more mana per tap!", 0, 7500, 40, 2));
        DATABASE.Add(5040, new PerkData("Sky Stone Lv.8000", "Earn 1000x more mana per tap!", 0, 8000, 1000, 2));
        DATABASE.Add(5041, new PerkData("Sky Stone Lv.8500", "Earn 40x more mana per tap!", 0, 8500, 40, 2));
        DATABASE.Add(5042, new PerkData("Sky Stone Lv.9000", "Earn 1000x more mana per tap!", 0, 9000, 1000, 2));
        DATABASE.Add(5043, new PerkData("Sky Stone Lv.9500", "Earn 40x more mana per tap!", 0, 9500, 40, 2));
        DATABASE.Add(5044, new PerkData("Sky Stone Lv.10000", "Earn 1000x more mana per tap!", 0, 10000, 1000, 2));
        DATABASE.Add(5045, new PerkData("Sky Stone Lv.10500", "Earn 40x more mana per tap!", 0, 10500, 40, 2));
        DATABASE.Add(5046, new PerkData("Sky Stone Lv.11000", "Earn 1000x more mana per tap!", 0, 11000, 1000, 2));
        DATABASE.Add(5047, new PerkData("Sky Stone Lv.11500", "Earn 120x more mana per tap!", 0, 11500, 120, 2));
        DATABASE.Add(5048, new PerkData("Sky Stone Lv.12000", "Earn 1000x more mana per tap!", 0, 12000, 1000, 2));
        // This is the last tap key in room 2, with 10000 at Lv.12500, the same final level and
        // value as key 49. Keys 5050 to 5100 are unused. Key 5000 itself would still go to room 1,
        // because the test is strictly greater than 5000.
        DATABASE.Add(5049, new PerkData("Sky Stone Lv.12500", "Earn 10000x more mana per tap!", 0, 12500, 10000, 2));

        //PerkP - Drill
        DATABASE.Add(5101, new PerkData("Drill Drake Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 13));
        // Keys 5101 to 5142 form room 2's first per-minute block, with seventh argument 13. Its
        // levels and fifth-argument values match the Green Petite block entry for entry. Its keys
        // are those keys plus 5000, including the gap, since 5113 is never added. Worked check:
        // 5142 is above 5000 but not above 10000, so it goes to room 2, while 142 goes to room 1.
        DATABASE.Add(5102, new PerkData("Drill Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 13));
        DATABASE.Add(5103, new PerkData("Drill Drake Lv.100", "Generates 2x more mana per minute!", 1, 100, 2, 0, 13));
        DATABASE.Add(5104, new PerkData("Drill Drake Lv.150", "Generates 4x more mana per minute!", 1, 150, 4, 0, 13));
        DATABASE.Add(5105, new PerkData("Drill Drake Lv.200", "Generates 10x more mana per minute!", 1, 200, 10, 0, 13));
        DATABASE.Add(5106, new PerkData("Drill Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 13));
        DATABASE.Add(5107, new PerkData("Drill Drake Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 13));
        DATABASE.Add(5108, new PerkData("Drill Drake Lv.350", "Generates 6x more mana per minute!", 1, 350, 6, 0, 13));
        DATABASE.Add(5109, new PerkData("Drill Drake Lv.400", "Generates 4x more mana per minute!", 1, 400, 4, 0, 13));
        DATABASE.Add(5110, new PerkData("Drill Drake Lv.450", "Generates 4x more mana per minute!", 1, 450, 4, 0, 13));
        DATABASE.Add(5111, new PerkData("Drill Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 13));
        DATABASE.Add(5112, new PerkData("Drill Drake Lv.550", "Generates 4x more mana per minute!", 1, 550, 4, 0, 13));
        // Key 5113 is skipped, so Lv.600 follows Lv.550 directly, as it does at 112 and 114. From
        // here to 5142, the last two digits are one more than the position in the block. Room 2's
        // list has no 5113, and GetPerkData(5113) returns null.
        DATABASE.Add(5114, new PerkData("Drill Drake Lv.600", "Generates 4x more mana per minute!", 1, 600, 4, 0, 13));
        DATABASE.Add(5115, new PerkData("Drill Drake Lv.650", "Generates 12x more mana per minute!", 1, 650, 12, 0, 13));
        DATABASE.Add(5116, new PerkData("Drill Drake Lv.700", "Generates 4x more mana per minute!", 1, 700, 4, 0, 13));
        DATABASE.Add(5117, new PerkData("Drill Drake Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 13));
        DATABASE.Add(5118, new PerkData("Drill Drake Lv.800", "Generates 4x more mana per minute!", 1, 800, 4, 0, 13));
        // Worked numbers for key 5119: the level is 850 and the value 20, the same as key 119 in
        // room 1. The suffix 19 is the 18th entry because of the skipped 5113. GetRoomID compares
        // 5119 with 10000 (not greater) and then with 5000 (greater), so it returns 2.
        DATABASE.Add(5119, new PerkData("Drill Drake Lv.850", "Generates 20x more mana per minute!", 1, 850, 20, 0, 13));
        DATABASE.Add(5120, new PerkData("Drill Drake Lv.900", "Generates 40x more mana per minute!", 1, 900, 40, 0, 13));
        DATABASE.Add(5121, new PerkData("Drill Drake Lv.950", "Generates 100x more mana per minute!", 1, 950, 100, 0, 13));
        DATABASE.Add(5122, new PerkData("Drill Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 13));
        DATABASE.Add(5123, new PerkData("Drill Drake Lv.1250", "Generates 20x more mana per minute!", 1, 1250, 20, 0, 13));
        DATABASE.Add(5124, new PerkData("Drill Drake Lv.1500", "Generates 20x more mana per minute!", 1, 1500, 20, 0, 13));
        DATABASE.Add(5125, new PerkData("Drill Drake Lv.1750", "Generates 200x more mana per minute!", 1, 1750, 200, 0, 13));
        DATABASE.Add(5126, new PerkData("Drill Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 13));
        DATABASE.Add(5127, new PerkData("Drill Drake Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 13));
        DATABASE.Add(5128, new PerkData("Drill Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 13));
        DATABASE.Add(5129, new PerkData("Drill Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 13));
        DATABASE.Add(5130, new PerkData("Drill Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 13));
        DATABASE.Add(5131, new PerkData("Drill Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 13));
        DATABASE.Add(5132, new PerkData("Drill Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 13));
        DATABASE.Add(5133, new PerkData("Drill Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 13));
        DATABASE.Add(5134, new PerkData("Drill Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 13));
        DATABASE.Add(5135, new PerkData("Drill Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 13));
        DATABASE.Add(5136, new PerkData("Drill Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 13));
        DATABASE.Add(5137, new PerkData("Drill Drake Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 13));
        DATABASE.Add(5138, new PerkData("Drill Drake Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 13));
        DATABASE.Add(5139, new PerkData("Drill Drake Lv.8500", "Generates 20x more mana per minute!", 1, 8500, 20, 0, 13));
        DATABASE.Add(5140, new PerkData("Drill Drake Lv.9000", "Generates 2000x more mana per minute!", 1, 9000, 2000, 0, 13));
        DATABASE.Add(5141, new PerkData("Drill Drake Lv.9500", "Generates 5000x more mana per minute!", 1, 9500, 5000, 0, 13));
        // This is the top of the block, at Lv.10000 with 20000, matching key 142. The three
        // largest values, 2000, 5000 and 20000, sit at 5140 to 5142. The block ends below room 2's
        // tap block, whose top level is 12500.
        DATABASE.Add(5142, new PerkData("Drill Drake Lv.10000", "Generates 20000x more mana per minute!", 1, 10000, 20000, 0, 13));

        //P14 - Trihorn
        DATABASE.Add(5201, new PerkData("Trihorn Drake Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 14));
        // Keys 5201 to 5227, with seventh argument 14. They use the same 20-based ladder and the
        // same values as keys 201 to 227: Lv.20 up to Lv.8000, with Lv.1000 at suffix 13 rather
        // than 14. The keys are the Boar Dragon keys plus 5000, and the seventh value is the Boar
        // Dragon value plus 12.
        DATABASE.Add(5202, new PerkData("Trihorn Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 14));
        DATABASE.Add(5203, new PerkData("Trihorn Drake Lv.75", "Generates 2x more mana per minute!", 1, 75, 2, 0, 14));
        DATABASE.Add(5204, new PerkData("Trihorn Drake Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 14));
        DATABASE.Add(5205, new PerkData("Trihorn Drake Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 14));
        DATABASE.Add(5206, new PerkData("Trihorn Drake Lv.200", "Generates 4x more mana per minute!", 1, 200, 4, 0, 14));
        DATABASE.Add(5207, new PerkData("Trihorn Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 14));
        DATABASE.Add(5208, new PerkData("Trihorn Drake Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 14));
        DATABASE.Add(5209, new PerkData("Trihorn Drake Lv.350", "Generates 20x more mana per minute!", 1, 350, 20, 0, 14));
        DATABASE.Add(5210, new PerkData("Trihorn Drake Lv.400", "Generates 40x more mana per minute!", 1, 400, 40, 0, 14));
        DATABASE.Add(5211, new PerkData("Trihorn Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 14));
        DATABASE.Add(5212, new PerkData("Trihorn Drake Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 14));
        // Worked numbers for key 5213: Lv.1000 with 1000 at suffix 13. That is one step earlier
        // than in the 25-based blocks, because this ladder jumps from 500 to 750 to 1000 instead
        // of passing through 650 and 850. GetRoomID returns 2 for this key.
        DATABASE.Add(5213, new PerkData("Trihorn Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 14));
        DATABASE.Add(5214, new PerkData("Trihorn Drake Lv.1500", "Generates 200x more mana per minute!", 1, 1500, 200, 0, 14));
        DATABASE.Add(5215, new PerkData("Trihorn Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 14));
        DATABASE.Add(5216, new PerkData("Trihorn Drake Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 14));
        DATABASE.Add(5217, new PerkData("Trihorn Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 14));
        DATABASE.Add(5218, new PerkData("Trihorn Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 14));
        DATABASE.Add(5219, new PerkData("Trihorn Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 14));
        DATABASE.Add(5220, new PerkData("Trihorn Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 14));
        DATABASE.Add(5221, new PerkData("Trihorn Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 14));
        DATABASE.Add(5222, new PerkData("Trihorn Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 14));
        DATABASE.Add(5223, new PerkData("Trihorn Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 14));
        DATABASE.Add(5224, new PerkData("Trihorn Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 14));
        DATABASE.Add(5225, new PerkData("Trihorn Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 14));
        DATABASE.Add(5226, new PerkData("Trihorn Drake Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 14));
        DATABASE.Add(5227, new PerkData("Trihorn Drake Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 14));

        //P15 - Dark Dragon
        DATABASE.Add(5301, new PerkData("Dark Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 15));
        // Keys 5301 to 5327, with seventh argument 15, on the 25-based ladder up to Lv.7000. This
        // block has 100 at Lv.500 and 40 at Lv.650. So although it sits in the place the Twin
        // Dragon block holds in room 1, its values match the Thumper Drake block instead, and room
        // 2 has no block with Twin Dragon's 40 and 100 arrangement.
        DATABASE.Add(5302, new PerkData("Dark Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 15));
        DATABASE.Add(5303, new PerkData("Dark Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 15));
        DATABASE.Add(5304, new PerkData("Dark Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 15));
        DATABASE.Add(5305, new PerkData("Dark Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 15));
        DATABASE.Add(5306, new PerkData("Dark Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 15));
        DATABASE.Add(5307, new PerkData("Dark Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 15));
        DATABASE.Add(5308, new PerkData("Dark Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 15));
        DATABASE.Add(5309, new PerkData("Dark Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 15));
        DATABASE.Add(5310, new PerkData("Dark Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 15));
        // Worked numbers for key 5311: step 11 is Lv.500 with 100, and 5311 goes to room 2. The
        // seventh value 15 does not come from the key by simple division: 5311 / 100 is 53. In
        // rooms 2 and 3, the block number is the key's hundreds minus a fixed offset (38 here),
        // not the hundreds themselves.
        DATABASE.Add(5311, new PerkData("Dark Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 15));
        DATABASE.Add(5312, new PerkData("Dark Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 15));
        DATABASE.Add(5313, new PerkData("Dark Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 15));
        DATABASE.Add(5314, new PerkData("Dark Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 15));
        DATABASE.Add(5315, new PerkData("Dark Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 15));
        DATABASE.Add(5316, new PerkData("Dark Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 15));
        DATABASE.Add(5317, new PerkData("Dark Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 15));
        DATABASE.Add(5318, new PerkData("Dark Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 15));
        DATABASE.Add(5319, new PerkData("Dark Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 15));
        DATABASE.Add(5320, new PerkData("Dark Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 15));
        DATABASE.Add(5321, new PerkData("Dark Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 15));
        DATABASE.Add(5322, new PerkData("Dark Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 15));
        DATABASE.Add(5323, new PerkData("Dark Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 15));
        DATABASE.Add(5324, new PerkData("Dark Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 15));
        DATABASE.Add(5325, new PerkData("Dark Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 15));
        DATABASE.Add(5326, new PerkData("Dark Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 15));
        DATABASE.Add(5327, new PerkData("Dark Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 15));

        //P16 - Rock
        DATABASE.Add(5401, new PerkData("Rock Petite Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 16));
        // Keys 5401 to 5427, with seventh argument 16. The values follow the same per-position
        // sequence as keys 401 to 427. From this block through 6227, nine room-2 blocks in a row
        // repeat those numbers exactly, with only the name text, keys and seventh value changing.
        DATABASE.Add(5402, new PerkData("Rock Petite Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 16));
        DATABASE.Add(5403, new PerkData("Rock Petite Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 16));
        DATABASE.Add(5404, new PerkData("Rock Petite Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 16));
        DATABASE.Add(5405, new PerkData("Rock Petite Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 16));
        DATABASE.Add(5406, new PerkData("Rock Petite Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 16));
        DATABASE.Add(5407, new PerkData("Rock Petite Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 16));
        DATABASE.Add(5408, new PerkData("Rock Petite Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 16));
        DATABASE.Add(5409, new PerkData("Rock Petite Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 16));
        DATABASE.Add(5410, new PerkData("Rock Petite Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 16));
        DATABASE.Add(5411, new PerkData("Rock Petite Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 16));
        DATABASE.Add(5412, new PerkData("Rock Petite Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 16));
        DATABASE.Add(5413, new PerkData("Rock Petite Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 16));
        // Key 5414: the suffix 14 is Lv.1000 with 1000. Since 5414 is above 5000 and not above
        // 10000, it goes to room 2. The record for this key and the record for 414 carry equal
        // level and value arguments, and differ only in their name text and seventh value.
        DATABASE.Add(5414, new PerkData("Rock Petite Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 16));
        DATABASE.Add(5415, new PerkData("Rock Petite Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 16));
        DATABASE.Add(5416, new PerkData("Rock Petite Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 16));
        DATABASE.Add(5417, new PerkData("Rock Petite Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 16));
        DATABASE.Add(5418, new PerkData("Rock Petite Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 16));
        DATABASE.Add(5419, new PerkData("Rock Petite Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 16));
        DATABASE.Add(5420, new PerkData("Rock Petite Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 16));
        DATABASE.Add(5421, new PerkData("Rock Petite Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 16));
        DATABASE.Add(5422, new PerkData("Rock Petite Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 16));
        DATABASE.Add(5423, new PerkData("Rock Petite Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 16));
        DATABASE.Add(5424, new PerkData("Rock Petite Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 16));
        DATABASE.Add(5425, new PerkData("Rock Petite Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 16));
        DATABASE.Add(5426, new PerkData("Rock Petite Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 16));
        DATABASE.Add(5427, new PerkData("Rock Petite Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 16));

        //P17 - Mud
        DATABASE.Add(5501, new PerkData("Mud Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 17));
        // Keys 5501 to 5527, with seventh argument 17. These entries have the same layout as the
        // blocks around them. Every entry in the per-minute blocks has 0 in the sixth place, so
        // none of them carries a room number among its arguments. Their room is known only through
        // GetRoomID.
        DATABASE.Add(5502, new PerkData("Mud Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 17));
        DATABASE.Add(5503, new PerkData("Mud Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 17));
        DATABASE.Add(5504, new PerkData("Mud Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 17));
        DATABASE.Add(5505, new PerkData("Mud Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 17));
        DATABASE.Add(5506, new PerkData("Mud Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 17));
        DATABASE.Add(5507, new PerkData("Mud Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 17));
        DATABASE.Add(5508, new PerkData("Mud Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 17));
        DATABASE.Add(5509, new PerkData("Mud Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 17));
        DATABASE.Add(5510, new PerkData("Mud Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 17));
        DATABASE.Add(5511, new PerkData("Mud Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 17));
        DATABASE.Add(5512, new PerkData("Mud Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 17));
        DATABASE.Add(5513, new PerkData("Mud Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 17));
        // Worked check for key 5514: GetRoomID returns 2, and the step is 14, so Lv.1000 with
        // 1000. Subtracting 5000 gives 514, a room-1 key at the same step with the same numbers.
        // That correspondence holds for every room-2 block from 5401 to 6227 with its partner at
        // 401 to 1227.
        DATABASE.Add(5514, new PerkData("Mud Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 17));
        DATABASE.Add(5515, new PerkData("Mud Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 17));
        DATABASE.Add(5516, new PerkData("Mud Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 17));
        DATABASE.Add(5517, new PerkData("Mud Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 17));
        DATABASE.Add(5518, new PerkData("Mud Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 17));
        DATABASE.Add(5519, new PerkData("Mud Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 17));
        DATABASE.Add(5520, new PerkData("Mud Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 17));
        DATABASE.Add(5521, new PerkData("Mud Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 17));
        DATABASE.Add(5522, new PerkData("Mud Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 17));
        DATABASE.Add(5523, new PerkData("Mud Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 17));
        DATABASE.Add(5524, new PerkData("Mud Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 17));
        DATABASE.Add(5525, new PerkData("Mud Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 17));
        DATABASE.Add(5526, new PerkData("Mud Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 17));
        DATABASE.Add(5527, new PerkData("Mud Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 17));

        //P18 - Coal Dragon
        DATABASE.Add(5601, new PerkData("Coal Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 18));
        // Keys 5601 to 5627, with seventh argument 18. Every per-minute block in room 2 has keys
        // above 5000 and below 10000, well clear of both thresholds in GetRoomID. Keys could
        // therefore grow as far as 10000 before any of them would fall into room 3.
        DATABASE.Add(5602, new PerkData("Coal Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 18));
        DATABASE.Add(5603, new PerkData("Coal Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 18));
        DATABASE.Add(5604, new PerkData("Coal Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 18));
        DATABASE.Add(5605, new PerkData("Coal Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 18));
        DATABASE.Add(5606, new PerkData("Coal Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 18));
        DATABASE.Add(5607, new PerkData("Coal Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 18));
        DATABASE.Add(5608, new PerkData("Coal Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 18));
        DATABASE.Add(5609, new PerkData("Coal Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 18));
        DATABASE.Add(5610, new PerkData("Coal Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 18));
        DATABASE.Add(5611, new PerkData("Coal Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 18));
        DATABASE.Add(5612, new PerkData("Coal Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 18));
        DATABASE.Add(5613, new PerkData("Coal Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 18));
        // Key 5614 holds Lv.1000 with 1000, at step 14. Up to the first alternation at Lv.2000,
        // the values in this block run 200 at Lv.1250 and 40 at Lv.1500. This is the same short
        // dip seen in every 25-based block.
        DATABASE.Add(5614, new PerkData("Coal Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 18));
        DATABASE.Add(5615, new PerkData("Coal Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 18));
        DATABASE.Add(5616, new PerkData("Coal Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 18));
        DATABASE.Add(5617, new PerkData("Coal Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 18));
        DATABASE.Add(5618, new PerkData("Coal Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 18));
        DATABASE.Add(5619, new PerkData("Coal Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 18));
        DATABASE.Add(5620, new PerkData("Coal Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 18));
        DATABASE.Add(5621, new PerkData("Coal Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 18));
        DATABASE.Add(5622, new PerkData("Coal Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 18));
        DATABASE.Add(5623, new PerkData("Coal Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 18));
        DATABASE.Add(5624, new PerkData("Coal Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 18));
        DATABASE.Add(5625, new PerkData("Coal Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 18));
        DATABASE.Add(5626, new PerkData("Coal Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 18));
        DATABASE.Add(5627, new PerkData("Coal Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 18));

        //P19 - Beryl
        DATABASE.Add(5701, new PerkData("Beryl Drake Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 19));
        // Keys 5701 to 5727, with seventh argument 19. For a new block added after this one, the
        // seventh value would have to be chosen by hand. Nothing computes it from the key or
        // checks it against the keys, so two blocks could carry the same value without any error
        // at construction.
        DATABASE.Add(5702, new PerkData("Beryl Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 19));
        DATABASE.Add(5703, new PerkData("Beryl Drake Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 19));
        DATABASE.Add(5704, new PerkData("Beryl Drake Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 19));
        DATABASE.Add(5705, new PerkData("Beryl Drake Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 19));
        DATABASE.Add(5706, new PerkData("Beryl Drake Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 19));
        DATABASE.Add(5707, new PerkData("Beryl Drake Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 19));
        DATABASE.Add(5708, new PerkData("Beryl Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 19));
        DATABASE.Add(5709, new PerkData("Beryl Drake Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 19));
        DATABASE.Add(5710, new PerkData("Beryl Drake Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 19));
        DATABASE.Add(5711, new PerkData("Beryl Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 19));
        DATABASE.Add(5712, new PerkData("Beryl Drake Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 19));
        DATABASE.Add(5713, new PerkData("Beryl Drake Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 19));
        // Worked numbers for key 5714: 5714 - 5000 = 714, so it sits at the same step, Lv.1000, as
        // key 714 in room 1. Its seventh value is 19 while 714's is 7, and the difference of 12 is
        // the same for every room-1 and room-2 pair of 25-based blocks.
        DATABASE.Add(5714, new PerkData("Beryl Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 19));
        DATABASE.Add(5715, new PerkData("Beryl Drake Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 19));
        DATABASE.Add(5716, new PerkData("Beryl Drake Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 19));
        DATABASE.Add(5717, new PerkData("Beryl Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 19));
        DATABASE.Add(5718, new PerkData("Beryl Drake Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 19));
        DATABASE.Add(5719, new PerkData("Beryl Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 19));
        DATABASE.Add(5720, new PerkData("Beryl Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 19));
        DATABASE.Add(5721, new PerkData("Beryl Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 19));
        DATABASE.Add(5722, new PerkData("Beryl Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 19));
        DATABASE.Add(5723, new PerkData("Beryl Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 19));
        DATABASE.Add(5724, new PerkData("Beryl Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 19));
        DATABASE.Add(5725, new PerkData("Beryl Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 19));
        DATABASE.Add(5726, new PerkData("Beryl Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 19));
        DATABASE.Add(5727, new PerkData("Beryl Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 19));

        //P20 - Gummi
        DATABASE.Add(5801, new PerkData("Gummi Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 20));
        // Keys 5801 to 5827, with seventh argument 20. The block ends at Lv.7000 with 1000, like
        // every block on this ladder. The room-2 per-minute blocks therefore top out below the
        // Lv.12500 of room 2's tap block and the Lv.10000 of the Drill Drake block.
        DATABASE.Add(5802, new PerkData("Gummi Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 20));
        DATABASE.Add(5803, new PerkData("Gummi Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 20));
        DATABASE.Add(5804, new PerkData("Gummi Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 20));
        DATABASE.Add(5805, new PerkData("Gummi Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 20));
        DATABASE.Add(5806, new PerkData("Gummi Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 20));
        DATABASE.Add(5807, new PerkData("Gummi Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 20));
        DATABASE.Add(5808, new PerkData("Gummi Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 20));
        DATABASE.Add(5809, new PerkData("Gummi Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 20));
        DATABASE.Add(5810, new PerkData("Gummi Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 20));
        DATABASE.Add(5811, new PerkData("Gummi Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 20));
        DATABASE.Add(5812, new PerkData("Gummi Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 20));
        DATABASE.Add(5813, new PerkData("Gummi Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 20));
        // Key 5814, at Lv.1000 with 1000. GetRoomID returns 2 here. Every room-2 per-minute key
        // from 5101 through 6227 takes the same path, because each is above 5000 and none reaches
        // 10000.
        DATABASE.Add(5814, new PerkData("Gummi Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 20));
        DATABASE.Add(5815, new PerkData("Gummi Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 20));
        DATABASE.Add(5816, new PerkData("Gummi Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 20));
        DATABASE.Add(5817, new PerkData("Gummi Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 20));
        DATABASE.Add(5818, new PerkData("Gummi Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 20));
        DATABASE.Add(5819, new PerkData("Gummi Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 20));
        DATABASE.Add(5820, new PerkData("Gummi Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 20));
        DATABASE.Add(5821, new PerkData("Gummi Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 20));
        DATABASE.Add(5822, new PerkData("Gummi Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 20));
        DATABASE.Add(5823, new PerkData("Gummi Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 20));
        DATABASE.Add(5824, new PerkData("Gummi Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 20));
        DATABASE.Add(5825, new PerkData("Gummi Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 20));
        DATABASE.Add(5826, new PerkData("Gummi Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 20));
        DATABASE.Add(5827, new PerkData("Gummi Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 20));

        //P21 - Emerald
        DATABASE.Add(5901, new PerkData("Emerald Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 21));
        // Keys 5901 to 5927, with seventh argument 21. Keys 5928 to 6000 are unused. The next
        // block starts at 6001, so the four-digit keys in room 2 run across the hundreds from 59
        // to 60 without any gap in the seventh values (21 then 22).
        DATABASE.Add(5902, new PerkData("Emerald Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 21));
        DATABASE.Add(5903, new PerkData("Emerald Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 21));
        DATABASE.Add(5904, new PerkData("Emerald Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 21));
        DATABASE.Add(5905, new PerkData("Emerald Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 21));
        DATABASE.Add(5906, new PerkData("Emerald Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 21));
        DATABASE.Add(5907, new PerkData("Emerald Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 21));
        DATABASE.Add(5908, new PerkData("Emerald Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 21));
        DATABASE.Add(5909, new PerkData("Emerald Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 21));
        DATABASE.Add(5910, new PerkData("Emerald Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 21));
        DATABASE.Add(5911, new PerkData("Emerald Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 21));
        DATABASE.Add(5912, new PerkData("Emerald Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 21));
        DATABASE.Add(5913, new PerkData("Emerald Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 21));
        // Worked numbers for key 5914: step 14, Lv.1000, value 1000. The integer division 5914 /
        // 100 gives 59, and 59 minus 38 gives 21, the seventh argument. That offset of 38 holds
        // for every room-2 block from 5101 through 6227.
        DATABASE.Add(5914, new PerkData("Emerald Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 21));
        DATABASE.Add(5915, new PerkData("Emerald Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 21));
        DATABASE.Add(5916, new PerkData("Emerald Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 21));
        DATABASE.Add(5917, new PerkData("Emerald Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 21));
        DATABASE.Add(5918, new PerkData("Emerald Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 21));
        DATABASE.Add(5919, new PerkData("Emerald Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 21));
        DATABASE.Add(5920, new PerkData("Emerald Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 21));
        DATABASE.Add(5921, new PerkData("Emerald Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 21));
        DATABASE.Add(5922, new PerkData("Emerald Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 21));
        DATABASE.Add(5923, new PerkData("Emerald Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 21));
        DATABASE.Add(5924, new PerkData("Emerald Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 21));
        DATABASE.Add(5925, new PerkData("Emerald Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 21));
        DATABASE.Add(5926, new PerkData("Emerald Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 21));
        DATABASE.Add(5927, new PerkData("Emerald Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 21));

        //P22 - Ruby
        DATABASE.Add(6001, new PerkData("Ruby Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 22));
        // Keys 6001 to 6027, with seventh argument 22. These are the first keys above 6000.
        // GetRoomID only tests for greater than 10000 and greater than 5000, so it treats 6001 the
        // same way as 5001 and returns 2.
        DATABASE.Add(6002, new PerkData("Ruby Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 22));
        DATABASE.Add(6003, new PerkData("Ruby Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 22));
        DATABASE.Add(6004, new PerkData("Ruby Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 22));
        DATABASE.Add(6005, new PerkData("Ruby Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 22));
        DATABASE.Add(6006, new PerkData("Ruby Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 22));
        DATABASE.Add(6007, new PerkData("Ruby Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 22));
        DATABASE.Add(6008, new PerkData("Ruby Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 22));
        DATABASE.Add(6009, new PerkData("Ruby Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 22));
        DATABASE.Add(6010, new PerkData("Ruby Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 22));
        DATABASE.Add(6011, new PerkData("Ruby Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 22));
        DATABASE.Add(6012, new PerkData("Ruby Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 22));
        DATABASE.Add(6013, new PerkData("Ruby Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 22));
        // Key 6014, Lv.1000 with 1000. Its position on the ladder follows from the suffix alone:
        // 14 is Lv.1000, and 27 would be Lv.7000. Code that needs the level should read the
        // record's level rather than decode the key, since the Drill Drake and Trihorn Drake
        // blocks put Lv.1000 at other suffixes.
        DATABASE.Add(6014, new PerkData("Ruby Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 22));
        DATABASE.Add(6015, new PerkData("Ruby Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 22));
        DATABASE.Add(6016, new PerkData("Ruby Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 22));
        DATABASE.Add(6017, new PerkData("Ruby Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 22));
        DATABASE.Add(6018, new PerkData("Ruby Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 22));
        DATABASE.Add(6019, new PerkData("Ruby Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 22));
        DATABASE.Add(6020, new PerkData("Ruby Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 22));
        DATABASE.Add(6021, new PerkData("Ruby Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 22));
        DATABASE.Add(6022, new PerkData("Ruby Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 22));
        DATABASE.Add(6023, new PerkData("Ruby Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 22));
        DATABASE.Add(6024, new PerkData("Ruby Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 22));
        DATABASE.Add(6025, new PerkData("Ruby Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 22));
        DATABASE.Add(6026, new PerkData("Ruby Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 22));
        DATABASE.Add(6027, new PerkData("Ruby Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 22));

        //P23 - Amethyst
        DATABASE.Add(6101, new PerkData("Amethyst Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 23));
        // Keys 6101 to 6127, with seventh argument 23. The values here match keys 1101 to 1127
        // position by position. A rebalance of room 1's Dragon Golem block would therefore need
        // the same edit here to keep the two rooms in step, if that is wanted.
        DATABASE.Add(6102, new PerkData("Amethyst Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 23));
        DATABASE.Add(6103, new PerkData("Amethyst Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 23));
        DATABASE.Add(6104, new PerkData("Amethyst Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 23));
        DATABASE.Add(6105, new PerkData("Amethyst Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 23));
        DATABASE.Add(6106, new PerkData("Amethyst Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 23));
        DATABASE.Add(6107, new PerkData("Amethyst Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 23));
        DATABASE.Add(6108, new PerkData("Amethyst Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 23));
        DATABASE.Add(6109, new PerkData("Amethyst Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 23));
        DATABASE.Add(6110, new PerkData("Amethyst Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 23));
        DATABASE.Add(6111, new PerkData("Amethyst Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 23));
        DATABASE.Add(6112, new PerkData("Amethyst Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 23));
        DATABASE.Add(6113, new PerkData("Amethyst Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 23));
        // Worked numbers for key 6114: Lv.1000 with 1000, in room 2. 6114 / 100 is 61, and 61
        // minus 38 is 23, matching the seventh argument. GetPerkData(6114) returns this record,
        // and GetPerkData(6114 + 100) returns the Crystal Dragon entry at the same step.
        DATABASE.Add(6114, new PerkData("Amethyst Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 23));
        DATABASE.Add(6115, new PerkData("Amethyst Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 23));
        DATABASE.Add(6116, new PerkData("Amethyst Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 23));
        DATABASE.Add(6117, new PerkData("Amethyst Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 23));
        DATABASE.Add(6118, new PerkData("Amethyst Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 23));
        DATABASE.Add(6119, new PerkData("Amethyst Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 23));
        DATABASE.Add(6120, new PerkData("Amethyst Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 23));
        DATABASE.Add(6121, new PerkData("Amethyst Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 23));
        DATABASE.Add(6122, new PerkData("Amethyst Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 23));
        DATABASE.Add(6123, new PerkData("Amethyst Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 23));
        DATABASE.Add(6124, new PerkData("Amethyst Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 23));
        DATABASE.Add(6125, new PerkData("Amethyst Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 23));
        DATABASE.Add(6126, new PerkData("Amethyst Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 23));
        DATABASE.Add(6127, new PerkData("Amethyst Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 23));

        //P24 - Crystal
        DATABASE.Add(6201, new PerkData("Crystal Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 24));
        // Keys 6201 to 6227, with seventh argument 24, the last per-minute block of room 2. Room
        // 3's first per-minute block continues the count at 25. Across all three rooms the seventh
        // values run from 1 to 36 with no repeats.
        DATABASE.Add(6202, new PerkData("Crystal Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 24));
        DATABASE.Add(6203, new PerkData("Crystal Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 24));
        DATABASE.Add(6204, new PerkData("Crystal Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 24));
        DATABASE.Add(6205, new PerkData("Crystal Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 24));
        DATABASE.Add(6206, new PerkData("Crystal Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 24));
        DATABASE.Add(6207, new PerkData("Crystal Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 24));
        DATABASE.Add(6208, new PerkData("Crystal Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 24));
        DATABASE.Add(6209, new PerkData("Crystal Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 24));
        DATABASE.Add(6210, new PerkData("Crystal Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 24));
        DATABASE.Add(6211, new PerkData("Crystal Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 24));
        DATABASE.Add(6212, new PerkData("Crystal Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 24));
        DATABASE.Add(6213, new PerkData("Crystal Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 24));
        // Key 6214 holds Lv.1000 with 1000. This is the last Lv.1000 entry in room 2. The next
        // entry at that level with a larger key is 10024 in room 3's tap block, whose value there
        // is 100, not 1000.
        DATABASE.Add(6214, new PerkData("Crystal Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 24));
        DATABASE.Add(6215, new PerkData("Crystal Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 24));
        DATABASE.Add(6216, new PerkData("Crystal Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 24));
        DATABASE.Add(6217, new PerkData("Crystal Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 24));
        DATABASE.Add(6218, new PerkData("Crystal Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 24));
        DATABASE.Add(6219, new PerkData("Crystal Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 24));
        DATABASE.Add(6220, new PerkData("Crystal Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 24));
        DATABASE.Add(6221, new PerkData("Crystal Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 24));
        DATABASE.Add(6222, new PerkData("Crystal Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 24));
        DATABASE.Add(6223, new PerkData("Crystal Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 24));
        DATABASE.Add(6224, new PerkData("Crystal Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 24));
        DATABASE.Add(6225, new PerkData("Crystal Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 24));
        DATABASE.Add(6226, new PerkData("Crystal Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 24));
        // This is the highest key in room 2. Keys 6228 to 10000 are unused, and GetRoomID would
        // put any of them in room 2, including 10000 itself, since the room-3 test is strictly
        // greater than 10000.
        DATABASE.Add(6227, new PerkData("Crystal Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 24));
        #endregion
        #region Night Perks
        //PerkD - Purple
        DATABASE.Add(10001, new PerkData("Night Stone Lv.25", "Earn 2x more mana per tap!", 0, 25, 2, 3));
        // Keys 10001 to 10049 form room 3's tap block, with sixth argument 3. That matches
        // GetRoomID, because 10001 is above 10000. The levels are the same as room 1's tap block,
        // key for key after subtracting 10000. From Lv.1000 on, the values also match room 1's.
        // Below that, several differ, as the next entries show.
        DATABASE.Add(10002, new PerkData("Night Stone Lv.75", "Earn 2x more mana per tap!", 0, 75, 2, 3));
        DATABASE.Add(10003, new PerkData("Night Stone Lv.100", "Earn 2x more mana per tap!", 0, 100, 2, 3));
        DATABASE.Add(10004, new PerkData("Night Stone Lv.150", "Earn 4x more mana per tap!", 0, 150, 4, 3));
        DATABASE.Add(10005, new PerkData("Night Stone Lv.200", "Earn 8x more mana per tap!", 0, 200, 8, 3));
        DATABASE.Add(10006, new PerkData("Night Stone Lv.250", "Earn 4x more mana per tap!", 0, 250, 4, 3));
        DATABASE.Add(10007, new PerkData("Night Stone Lv.300", "Earn 12x more mana per tap!", 0, 300, 12, 3));
        DATABASE.Add(10008, new PerkData("Night Stone Lv.350", "Earn 8x more mana per tap!", 0, 350, 8, 3));
        // At Lv.400 this block carries 10 where key 9 in room 1 carries 100. The same holds at
        // Lv.750, 800, 850, 900 and 950, where the values here are 12, 8, 4, 8 and 4 against 120,
        // 80, 40, 80 and 40. Everywhere else below Lv.1000 the two blocks agree. That is the full
        // list of differences between room 1's and room 3's tap blocks.
        DATABASE.Add(10009, new PerkData("Night Stone Lv.400", "Earn 10x more mana per tap!", 0, 400, 10, 3));
        DATABASE.Add(10010, new PerkData("Night Stone Lv.425", "Earn 4x more mana per tap!", 0, 425, 4, 3));
        DATABASE.Add(10011, new PerkData("Night Stone Lv.450", "Earn 8x more mana per tap!", 0, 450, 8, 3));
        DATABASE.Add(10012, new PerkData("Night Stone Lv.475", "Earn 4x more mana per tap!", 0, 475, 4, 3));
        DATABASE.Add(10013, new PerkData("Night Stone Lv.500", "Earn 20x more mana per tap!", 0, 500, 20, 3));
        DATABASE.Add(10014, new PerkData("Night Stone Lv.525", "Earn 2x more mana per tap!", 0, 525, 2, 3));
        DATABASE.Add(10015, new PerkData("Night Stone Lv.550", "Earn 4x more mana per tap!", 0, 550, 4, 3));
        DATABASE.Add(10016, new PerkData("Night Stone Lv.600", "Earn 10x more mana per tap!", 0, 600, 10, 3));
        DATABASE.Add(10017, new PerkData("Night Stone Lv.650", "Earn 6x more mana per tap!", 0, 650, 6, 3));
        DATABASE.Add(10018, new PerkData("Night Stone Lv.700", "Earn 20x more mana per tap!", 0, 700, 20, 3));
        DATABASE.Add(10019, new PerkData("Night Stone Lv.750", "Earn 12x more mana per tap!", 0, 750, 12, 3));
        DATABASE.Add(10020, new PerkData("Night Stone Lv.800", "Earn 8x more mana per tap!", 0, 800, 8, 3));
        DATABASE.Add(10021, new PerkData("Night Stone Lv.850", "Earn 4x more mana per tap!", 0, 850, 4, 3));
        DATABASE.Add(10022, new PerkData("Night Stone Lv.900", "Earn 8x more mana per tap!", 0, 900, 8, 3));
        DATABASE.Add(10023, new PerkData("Night Stone Lv.950", "Earn 4x more mana per tap!", 0, 950, 4, 3));
        // Key 10024 holds Lv.1000 with 100, the same as key 24 and key 5024. All three tap blocks
        // reach Lv.1000 at suffix 24 and give it 100. In the per-minute blocks that level gives
        // 1000, so the two kinds of entry use different scales for the same level.
        DATABASE.Add(10024, new PerkData("Night Stone Lv.1000", "Earn 100x more mana per tap!", 0, 1000, 100, 3));
        DATABASE.Add(10025, new PerkData("Night Stone Lv.1250", "Earn 80x more mana per tap!", 0, 1250, 80, 3));
        DATABASE.Add(10026, new PerkData("Night Stone Lv.1500", "Earn 80x more mana per tap!", 0, 1500, 80, 3));
        DATABASE.Add(10027, new PerkData("Night Stone Lv.1750", "Earn 120x more mana per tap!", 0, 1750, 120, 3));
        DATABASE.Add(10028, new PerkData("Night Stone Lv.2000", "Earn 100x more mana per tap!", 0, 2000, 100, 3));
        DATABASE.Add(10029, new PerkData("Night Stone Lv.2500", "Earn 40x more mana per tap!", 0, 2500, 40, 3));
        // Worked numbers for key 10030: Lv.3000 with 1000, matching keys 30 and 5030. GetRoomID
        // returns 3 at its first test. From here the values alternate between 1000 and a smaller
        // number in the same way as in room 1's tap block.
        DATABASE.Add(10030, new PerkData("Night Stone Lv.3000", "Earn 1000x more mana per tap!", 0, 3000, 1000, 3));
        DATABASE.Add(10031, new PerkData("Night Stone Lv.3500", "Earn 80x more mana per tap!", 0, 3500, 80, 3));
        DATABASE.Add(10032, new PerkData("Night Stone Lv.4000", "Earn 1000x more mana per tap!", 0, 4000, 1000, 3));
        DATABASE.Add(10033, new PerkData("Night Stone Lv.4500", "Earn 120x more mana per tap!", 0, 4500, 120, 3));
        DATABASE.Add(10034, new PerkData("Night Stone Lv.5000", "Earn 1000x more mana per tap!", 0, 5000, 1000, 3));
        DATABASE.Add(10035, new PerkData("Night Stone Lv.5500", "Earn 40x more mana per tap!", 0, 5500, 40, 3));
        DATABASE.Add(10036, new PerkData("Night Stone Lv.6000", "Earn 1000x more mana per tap!", 0, 6000, 1000, 3));
        DATABASE.Add(10037, new PerkData("Night Stone Lv.6500", "Earn 40x more mana per tap!", 0, 6500, 40, 3));
        DATABASE.Add(10038, new PerkData("Night Stone Lv.7000", "Earn 1000x more mana per tap!", 0, 7000, 1000, 3));
        DATABASE.Add(10039, new PerkData("Night Stone Lv.7500", "Earn 40x more mana per tap!", 0, 7500, 40, 3));
        DATABASE.Add(10040, new PerkData("Night Stone Lv.8000", "Earn 1000x more mana per tap!", 0, 8000, 1000, 3));
        DATABASE.Add(10041, new PerkData("Night Stone Lv.8500", "Earn 40x more mana per tap!", 0, 8500, 40, 3));
        DATABASE.Add(10042, new PerkData("Night Stone Lv.9000", "Earn 1000x more mana per tap!", 0, 9000, 1000, 3));
        DATABASE.Add(10043, new PerkData("Night Stone Lv.9500", "Earn 40x more mana per tap!", 0, 9500, 40, 3));
        DATABASE.Add(10044, new PerkData("Night Stone Lv.10000", "Earn 1000x more mana per tap!", 0, 10000, 1000, 3));
        DATABASE.Add(10045, new PerkData("Night Stone Lv.10500", "Earn 40x more mana per tap!", 0, 10500, 40, 3));
        DATABASE.Add(10046, new PerkData("Night Stone Lv.11000", "Earn 1000x more mana per tap!", 0, 11000, 1000, 3));
        DATABASE.Add(10047, new PerkData("Night Stone Lv.11500", "Earn 120x more mana per tap!", 0, 11500, 120, 3));
        DATABASE.Add(10048, new PerkData("Night Stone Lv.12000", "Earn 1000x more mana per tap!", 0, 12000, 1000, 3));
        // This is the last tap key in room 3, with 10000 at Lv.12500. All three tap blocks end
        // with that same level and value. Each tap block has 49 entries, one for every suffix from
        // 01 to 49.
        DATABASE.Add(10049, new PerkData("Night Stone Lv.12500", "Earn 10000x more mana per tap!", 0, 12500, 10000, 3));

        //PerkP - Moon
        DATABASE.Add(10101, new PerkData("Moon Petite Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 25));
        // Keys 10101 to 10142, with seventh argument 25, room 3's first per-minute block. Its
        // levels and values match the Green Petite and Drill Drake blocks entry for entry, and its
        // keys are those keys plus 10000 and 5000. As in both of those, suffix 13 is skipped,
        // giving 41 entries.
        DATABASE.Add(10102, new PerkData("Moon Petite Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 25));
        DATABASE.Add(10103, new PerkData("Moon Petite Lv.100", "Generates 2x more mana per minute!", 1, 100, 2, 0, 25));
        DATABASE.Add(10104, new PerkData("Moon Petite Lv.150", "Generates 4x more mana per minute!", 1, 150, 4, 0, 25));
        DATABASE.Add(10105, new PerkData("Moon Petite Lv.200", "Generates 10x more mana per minute!", 1, 200, 10, 0, 25));
        DATABASE.Add(10106, new PerkData("Moon Petite Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 25));
        DATABASE.Add(10107, new PerkData("Moon Petite Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 25));
        DATABASE.Add(10108, new PerkData("Moon Petite Lv.350", "Generates 6x more mana per minute!", 1, 350, 6, 0, 25));
        DATABASE.Add(10109, new PerkData("Moon Petite Lv.400", "Generates 4x more mana per minute!", 1, 400, 4, 0, 25));
        DATABASE.Add(10110, new PerkData("Moon Petite Lv.450", "Generates 4x more mana per minute!", 1, 450, 4, 0, 25));
        DATABASE.Add(10111, new PerkData("Moon Petite Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 25));
        DATABASE.Add(10112, new PerkData("Moon Petite Lv.550", "Generates 4x more mana per minute!", 1, 550, 4, 0, 25));
        // Key 10113 is never added, so Lv.600 follows Lv.550 at 10112 directly. All three
        // per-minute blocks with the 20-to-10000 ladder share this skip. Their lists in
        // ROOM_PERK_IDS each hold 41 IDs from the block instead of 42.
        DATABASE.Add(10114, new PerkData("Moon Petite Lv.600", "Generates 4x more mana per minute!", 1, 600, 4, 0, 25));
        DATABASE.Add(10115, new PerkData("Moon Petite Lv.650", "Generates 12x more mana per minute!", 1, 650, 12, 0, 25));
        DATABASE.Add(10116, new PerkData("Moon Petite Lv.700", "Generates 4x more mana per minute!", 1, 700, 4, 0, 25));
        DATABASE.Add(10117, new PerkData("Moon Petite Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 25));
        DATABASE.Add(10118, new PerkData("Moon Petite Lv.800", "Generates 4x more mana per minute!", 1, 800, 4, 0, 25));
        DATABASE.Add(10119, new PerkData("Moon Petite Lv.850", "Generates 20x more mana per minute!", 1, 850, 20, 0, 25));
        DATABASE.Add(10120, new PerkData("Moon Petite Lv.900", "Generates 40x more mana per minute!", 1, 900, 40, 0, 25));
        DATABASE.Add(10121, new PerkData("Moon Petite Lv.950", "Generates 100x more mana per minute!", 1, 950, 100, 0, 25));
        DATABASE.Add(10122, new PerkData("Moon Petite Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 25));
        DATABASE.Add(10123, new PerkData("Moon Petite Lv.1250", "Generates 20x more mana per minute!", 1, 1250, 20, 0, 25));
        DATABASE.Add(10124, new PerkData("Moon Petite Lv.1500", "Generates 20x more mana per minute!", 1, 1500, 20, 0, 25));
        DATABASE.Add(10125, new PerkData("Moon Petite Lv.1750", "Generates 200x more mana per minute!", 1, 1750, 200, 0, 25));
        DATABASE.Add(10126, new PerkData("Moon Petite Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 25));
        DATABASE.Add(10127, new PerkData("Moon Petite Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 25));
        // Worked numbers for key 10128: Lv.3000 with 1000, the 27th entry in the block although
        // its suffix is 28. GetRoomID returns 3. The matching entries in the other rooms are 128
        // and 5128, with the same numbers.
        DATABASE.Add(10128, new PerkData("Moon Petite Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 25));
        DATABASE.Add(10129, new PerkData("Moon Petite Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 25));
        DATABASE.Add(10130, new PerkData("Moon Petite Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 25));
        DATABASE.Add(10131, new PerkData("Moon Petite Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 25));
        DATABASE.Add(10132, new PerkData("Moon Petite Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 25));
        DATABASE.Add(10133, new PerkData("Moon Petite Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 25));
        DATABASE.Add(10134, new PerkData("Moon Petite Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 25));
        DATABASE.Add(10135, new PerkData("Moon Petite Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 25));
        DATABASE.Add(10136, new PerkData("Moon Petite Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 25));
        DATABASE.Add(10137, new PerkData("Moon Petite Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 25));
        DATABASE.Add(10138, new PerkData("Moon Petite Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 25));
        DATABASE.Add(10139, new PerkData("Moon Petite Lv.8500", "Generates 20x more mana per minute!", 1, 8500, 20, 0, 25));
        DATABASE.Add(10140, new PerkData("Moon Petite Lv.9000", "Generates 2000x more mana per minute!", 1, 9000, 2000, 0, 25));
        DATABASE.Add(10141, new PerkData("Moon Petite Lv.9500", "Generates 5000x more mana per minute!", 1, 9500, 5000, 0, 25));
        DATABASE.Add(10142, new PerkData("Moon Petite Lv.10000", "Generates 20000x more mana per minute!", 1, 10000, 20000, 0, 25));

        //P26 - Moss
        DATABASE.Add(10201, new PerkData("Moss Wyrm Lv.20", "Generates 2x more mana per minute!", 1, 20, 2, 0, 26));
        // Keys 10201 to 10227, with seventh argument 26, on the 20-based ladder from Lv.20 to
        // Lv.8000. The values match the Boar Dragon and Trihorn Drake blocks. Lv.1000 is at suffix
        // 13, and the block tops out at Lv.8000, above the Lv.7000 of the blocks that follow.
        DATABASE.Add(10202, new PerkData("Moss Wyrm Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 26));
        DATABASE.Add(10203, new PerkData("Moss Wyrm Lv.75", "Generates 2x more mana per minute!", 1, 75, 2, 0, 26));
        DATABASE.Add(10204, new PerkData("Moss Wyrm Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 26));
        DATABASE.Add(10205, new PerkData("Moss Wyrm Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 26));
        DATABASE.Add(10206, new PerkData("Moss Wyrm Lv.200", "Generates 4x more mana per minute!", 1, 200, 4, 0, 26));
        DATABASE.Add(10207, new PerkData("Moss Wyrm Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 26));
        DATABASE.Add(10208, new PerkData("Moss Wyrm Lv.300", "Generates 4x more mana per minute!", 1, 300, 4, 0, 26));
        DATABASE.Add(10209, new PerkData("Moss Wyrm Lv.350", "Generates 20x more mana per minute!", 1, 350, 20, 0, 26));
        DATABASE.Add(10210, new PerkData("Moss Wyrm Lv.400", "Generates 40x more mana per minute!", 1, 400, 40, 0, 26));
        DATABASE.Add(10211, new PerkData("Moss Wyrm Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 26));
        DATABASE.Add(10212, new PerkData("Moss Wyrm Lv.750", "Generates 100x more mana per minute!", 1, 750, 100, 0, 26));
        // Worked numbers for key 10213: Lv.1000 with 1000 at suffix 13. The first test in
        // GetRoomID is already true, since 10213 is above 10000, so it returns 3 without checking
        // the 5000 threshold.
        DATABASE.Add(10213, new PerkData("Moss Wyrm Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 26));
        DATABASE.Add(10214, new PerkData("Moss Wyrm Lv.1500", "Generates 200x more mana per minute!", 1, 1500, 200, 0, 26));
        DATABASE.Add(10215, new PerkData("Moss Wyrm Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 26));
        DATABASE.Add(10216, new PerkData("Moss Wyrm Lv.2500", "Generates 40x more mana per minute!", 1, 2500, 40, 0, 26));
        DATABASE.Add(10217, new PerkData("Moss Wyrm Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 26));
        DATABASE.Add(10218, new PerkData("Moss Wyrm Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 26));
        DATABASE.Add(10219, new PerkData("Moss Wyrm Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 26));
        DATABASE.Add(10220, new PerkData("Moss Wyrm Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 26));
        DATABASE.Add(10221, new PerkData("Moss Wyrm Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 26));
        DATABASE.Add(10222, new PerkData("Moss Wyrm Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 26));
        DATABASE.Add(10223, new PerkData("Moss Wyrm Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 26));
        DATABASE.Add(10224, new PerkData("Moss Wyrm Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 26));
        DATABASE.Add(10225, new PerkData("Moss Wyrm Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 26));
        DATABASE.Add(10226, new PerkData("Moss Wyrm Lv.7500", "Generates 20x more mana per minute!", 1, 7500, 20, 0, 26));
        DATABASE.Add(10227, new PerkData("Moss Wyrm Lv.8000", "Generates 1000x more mana per minute!", 1, 8000, 1000, 0, 26));

        //P27 - Twilight
        DATABASE.Add(10301, new PerkData("Twilight Coatl Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 27));
        // Keys 10301 to 10327, with seventh argument 27, on the 25-based ladder. This block has
        // 100 at Lv.500 and 40 at Lv.650, so, as in room 2, the third block of the room does not
        // use Twin Dragon's arrangement. From here to 11227, eleven blocks in a row share these
        // numbers.
        DATABASE.Add(10302, new PerkData("Twilight Coatl Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 27));
        DATABASE.Add(10303, new PerkData("Twilight Coatl Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 27));
        DATABASE.Add(10304, new PerkData("Twilight Coatl Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 27));
        DATABASE.Add(10305, new PerkData("Twilight Coatl Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 27));
        DATABASE.Add(10306, new PerkData("Twilight Coatl Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 27));
        DATABASE.Add(10307, new PerkData("Twilight Coatl Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 27));
        DATABASE.Add(10308, new PerkData("Twilight Coatl Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 27));
        DATABASE.Add(10309, new PerkData("Twilight Coatl Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 27));
        DATABASE.Add(10310, new PerkData("Twilight Coatl Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 27));
        DATABASE.Add(10311, new PerkData("Twilight Coatl Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 27));
        DATABASE.Add(10312, new PerkData("Twilight Coatl Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 27));
        DATABASE.Add(10313, new PerkData("Twilight Coatl Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 27));
        // Key 10314, at Lv.1000 with 1000. The integer division 10314 / 100 is 103, and 103 minus
        // 76 is 27, the seventh argument. In room 3 the offset from the key's hundreds to the
        // seventh value is 76, compared with 38 in room 2 and 0 in room 1.
        DATABASE.Add(10314, new PerkData("Twilight Coatl Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 27));
        DATABASE.Add(10315, new PerkData("Twilight Coatl Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 27));
        DATABASE.Add(10316, new PerkData("Twilight Coatl Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 27));
        DATABASE.Add(10317, new PerkData("Twilight Coatl Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 27));
        DATABASE.Add(10318, new PerkData("Twilight Coatl Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 27));
        DATABASE.Add(10319, new PerkData("Twilight Coatl Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 27));
        DATABASE.Add(10320, new PerkData("Twilight Coatl Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 27));
        DATABASE.Add(10321, new PerkData("Twilight Coatl Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 27));
        DATABASE.Add(10322, new PerkData("Twilight Coatl Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 27));
        DATABASE.Add(10323, new PerkData("Twilight Coatl Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 27));
        DATABASE.Add(10324, new PerkData("Twilight Coatl Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 27));
        DATABASE.Add(10325, new PerkData("Twilight Coatl Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 27));
        DATABASE.Add(10326, new PerkData("Twilight Coatl Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 27));
        DATABASE.Add(10327, new PerkData("Twilight Coatl Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 27));

        //P28 - Solar
        DATABASE.Add(10401, new PerkData("Stellar Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 28));
        // Keys 10401 to 10427, with seventh argument 28. The names here say Stellar Dragon. Only
        // the name text identifies an entry to a reader; in code, records are reached by key, and
        // the seventh value is the only other grouping number.
        DATABASE.Add(10402, new PerkData("Stellar Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 28));
        DATABASE.Add(10403, new PerkData("Stellar Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 28));
        DATABASE.Add(10404, new PerkData("Stellar Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 28));
        DATABASE.Add(10405, new PerkData("Stellar Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 28));
        DATABASE.Add(10406, new PerkData("Stellar Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 28));
        DATABASE.Add(10407, new PerkData("Stellar Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 28));
        DATABASE.Add(10408, new PerkData("Stellar Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 28));
        DATABASE.Add(10409, new PerkData("Stellar Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 28));
        DATABASE.Add(10410, new PerkData("Stellar Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 28));
        DATABASE.Add(10411, new PerkData("Stellar Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 28));
        DATABASE.Add(10412, new PerkData("Stellar Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 28));
        DATABASE.Add(10413, new PerkData("Stellar Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 28));
        // Worked check for key 10414: 10414 minus 10000 is 414, the Thumper Drake entry at the
        // same step. Both are Lv.1000 with 1000. They differ in room, since 10414 goes to 3 and
        // 414 to 1, and in seventh value, 28 against 4.
        DATABASE.Add(10414, new PerkData("Stellar Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 28));
        DATABASE.Add(10415, new PerkData("Stellar Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 28));
        DATABASE.Add(10416, new PerkData("Stellar Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 28));
        DATABASE.Add(10417, new PerkData("Stellar Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 28));
        DATABASE.Add(10418, new PerkData("Stellar Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 28));
        DATABASE.Add(10419, new PerkData("Stellar Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 28));
        DATABASE.Add(10420, new PerkData("Stellar Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 28));
        DATABASE.Add(10421, new PerkData("Stellar Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 28));
        DATABASE.Add(10422, new PerkData("Stellar Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 28));
        DATABASE.Add(10423, new PerkData("Stellar Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 28));
        DATABASE.Add(10424, new PerkData("Stellar Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 28));
        DATABASE.Add(10425, new PerkData("Stellar Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 28));
        DATABASE.Add(10426, new PerkData("Stellar Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 28));
        DATABASE.Add(10427, new PerkData("Stellar Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 28));

        //P29 - Hibiscus
        DATABASE.Add(10501, new PerkData("Hibiscus Drake Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 29));
        // Keys 10501 to 10527, with seventh argument 29. The values follow the usual 25-based
        // sequence: 2 and 4 up to Lv.300, then 20, 100, 40, 100, then 1000 at Lv.1000, and after
        // Lv.1500 an alternation of 1000 and 20 up to 1000 at Lv.7000.
        DATABASE.Add(10502, new PerkData("Hibiscus Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 29));
        DATABASE.Add(10503, new PerkData("Hibiscus Drake Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 29));
        DATABASE.Add(10504, new PerkData("Hibiscus Drake Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 29));
        DATABASE.Add(10505, new PerkData("Hibiscus Drake Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 29));
        DATABASE.Add(10506, new PerkData("Hibiscus Drake Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 29));
        DATABASE.Add(10507, new PerkData("Hibiscus Drake Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 29));
        DATABASE.Add(10508, new PerkData("Hibiscus Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 29));
        DATABASE.Add(10509, new PerkData("Hibiscus Drake Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 29));
        DATABASE.Add(10510, new PerkData("Hibiscus Drake Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 29));
        DATABASE.Add(10511, new PerkData("Hibiscus Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 29));
        DATABASE.Add(10512, new PerkData("Hibiscus Drake Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 29));
        DATABASE.Add(10513, new PerkData("Hibiscus Drake Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 29));
        // Key 10514, at Lv.1000 with 1000. Since every key in room 3 is above 10000, the value of
        // the key gives no further room information. Any number from 10001 up would land here,
        // whatever block it was meant for.
        DATABASE.Add(10514, new PerkData("Hibiscus Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 29));
        DATABASE.Add(10515, new PerkData("Hibiscus Drake Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 29));
        DATABASE.Add(10516, new PerkData("Hibiscus Drake Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 29));
        DATABASE.Add(10517, new PerkData("Hibiscus Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 29));
        DATABASE.Add(10518, new PerkData("Hibiscus Drake Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 29));
        DATABASE.Add(10519, new PerkData("Hibiscus Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 29));
        DATABASE.Add(10520, new PerkData("Hibiscus Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 29));
        DATABASE.Add(10521, new PerkData("Hibiscus Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 29));
        DATABASE.Add(10522, new PerkData("Hibiscus Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 29));
        DATABASE.Add(10523, new PerkData("Hibiscus Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 29));
        DATABASE.Add(10524, new PerkData("Hibiscus Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 29));
        DATABASE.Add(10525, new PerkData("Hibiscus Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 29));
        DATABASE.Add(10526, new PerkData("Hibiscus Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 29));
        DATABASE.Add(10527, new PerkData("Hibiscus Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 29));

        //P30 - Ebony
        DATABASE.Add(10601, new PerkData("Ebony Coatl Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 30));
        // Keys 10601 to 10627, with seventh argument 30. Suffixes run from 01 to 27 as in every
        // 27-entry block, so counting entries by suffix gives exactly the block's size. No key is
        // skipped in any of the 27-entry blocks.
        DATABASE.Add(10602, new PerkData("Ebony Coatl Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 30));
        DATABASE.Add(10603, new PerkData("Ebony Coatl Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 30));
        DATABASE.Add(10604, new PerkData("Ebony Coatl Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 30));
        DATABASE.Add(10605, new PerkData("Ebony Coatl Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 30));
        DATABASE.Add(10606, new PerkData("Ebony Coatl Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 30));
        DATABASE.Add(10607, new PerkData("Ebony Coatl Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 30));
        DATABASE.Add(10608, new PerkData("Ebony Coatl Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 30));
        DATABASE.Add(10609, new PerkData("Ebony Coatl Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 30));
        DATABASE.Add(10610, new PerkData("Ebony Coatl Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 30));
        DATABASE.Add(10611, new PerkData("Ebony Coatl Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 30));
        DATABASE.Add(10612, new PerkData("Ebony Coatl Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 30));
        DATABASE.Add(10613, new PerkData("Ebony Coatl Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 30));
        // Worked numbers for key 10614: Lv.1000, value 1000, room 3. 10614 / 100 is 106, and 106
        // minus 76 is 30, matching the seventh argument. GetPerkData(10614) returns this record.
        DATABASE.Add(10614, new PerkData("Ebony Coatl Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 30));
        DATABASE.Add(10615, new PerkData("Ebony Coatl Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 30));
        DATABASE.Add(10616, new PerkData("Ebony Coatl Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 30));
        DATABASE.Add(10617, new PerkData("Ebony Coatl Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 30));
        DATABASE.Add(10618, new PerkData("Ebony Coatl Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 30));
        DATABASE.Add(10619, new PerkData("Ebony Coatl Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 30));
        DATABASE.Add(10620, new PerkData("Ebony Coatl Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 30));
        DATABASE.Add(10621, new PerkData("Ebony Coatl Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 30));
        DATABASE.Add(10622, new PerkData("Ebony Coatl Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 30));
        DATABASE.Add(10623, new PerkData("Ebony Coatl Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 30));
        DATABASE.Add(10624, new PerkData("Ebony Coatl Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 30));
        DATABASE.Add(10625, new PerkData("Ebony Coatl Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 30));
        DATABASE.Add(10626, new PerkData("Ebony Coatl Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 30));
        DATABASE.Add(10627, new PerkData("Ebony Coatl Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 30));

        //P31 - Mutant
        DATABASE.Add(10701, new PerkData("Mutant Wyrm Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 31));
        // Keys 10701 to 10727, with seventh argument 31. These lines repeat the same per-position
        // numbers as the blocks around them. Only the name string, the key and the seventh
        // argument carry anything distinct to this block.
        DATABASE.Add(10702, new PerkData("Mutant Wyrm Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 31));
        DATABASE.Add(10703, new PerkData("Mutant Wyrm Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 31));
        DATABASE.Add(10704, new PerkData("Mutant Wyrm Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 31));
        DATABASE.Add(10705, new PerkData("Mutant Wyrm Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 31));
        DATABASE.Add(10706, new PerkData("Mutant Wyrm Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 31));
        DATABASE.Add(10707, new PerkData("Mutant Wyrm Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 31));
        DATABASE.Add(10708, new PerkData("Mutant Wyrm Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 31));
        DATABASE.Add(10709, new PerkData("Mutant Wyrm Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 31));
        DATABASE.Add(10710, new PerkData("Mutant Wyrm Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 31));
        DATABASE.Add(10711, new PerkData("Mutant Wyrm Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 31));
        DATABASE.Add(10712, new PerkData("Mutant Wyrm Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 31));
        DATABASE.Add(10713, new PerkData("Mutant Wyrm Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 31));
        // Key 10714, at Lv.1000 with 1000, step 14. For any key in a 27-entry block on the
        // 25-based ladder, the suffix gives the level: 01 is 25, 10 is 400, 14 is 1000, and 27 is
        // 7000.
        DATABASE.Add(10714, new PerkData("Mutant Wyrm Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 31));
        DATABASE.Add(10715, new PerkData("Mutant Wyrm Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 31));
        DATABASE.Add(10716, new PerkData("Mutant Wyrm Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 31));
        DATABASE.Add(10717, new PerkData("Mutant Wyrm Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 31));
        DATABASE.Add(10718, new PerkData("Mutant Wyrm Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 31));
        DATABASE.Add(10719, new PerkData("Mutant Wyrm Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 31));
        DATABASE.Add(10720, new PerkData("Mutant Wyrm Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 31));
        DATABASE.Add(10721, new PerkData("Mutant Wyrm Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 31));
        DATABASE.Add(10722, new PerkData("Mutant Wyrm Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 31));
        DATABASE.Add(10723, new PerkData("Mutant Wyrm Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 31));
        DATABASE.Add(10724, new PerkData("Mutant Wyrm Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 31));
        DATABASE.Add(10725, new PerkData("Mutant Wyrm Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 31));
        DATABASE.Add(10726, new PerkData("Mutant Wyrm Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 31));
        DATABASE.Add(10727, new PerkData("Mutant Wyrm Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 31));

        //P32 - Grape
        DATABASE.Add(10801, new PerkData("Grape Petite Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 32));
        // Keys 10801 to 10827, with seventh argument 32. The names here say Petite, like the
        // Green, Moon and Rock blocks, but this block uses the 27-entry, 25-based ladder rather
        // than the 41-entry ladder of Green Petite and Moon Petite. The wording of a name does not
        // decide a block's layout.
        DATABASE.Add(10802, new PerkData("Grape Petite Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 32));
        DATABASE.Add(10803, new PerkData("Grape Petite Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 32));
        DATABASE.Add(10804, new PerkData("Grape Petite Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 32));
        DATABASE.Add(10805, new PerkData("Grape Petite Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 32));
        DATABASE.Add(10806, new PerkData("Grape Petite Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 32));
        DATABASE.Add(10807, new PerkData("Grape Petite Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 32));
        DATABASE.Add(10808, new PerkData("Grape Petite Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 32));
        DATABASE.Add(10809, new PerkData("Grape Petite Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 32));
        DATABASE.Add(10810, new PerkData("Grape Petite Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 32));
        DATABASE.Add(10811, new PerkData("Grape Petite Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 32));
        DATABASE.Add(10812, new PerkData("Grape Petite Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 32));
        DATABASE.Add(10813, new PerkData("Grape Petite Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 32));
        // Worked numbers for key 10814: Lv.1000 with 1000. GetRoomID returns 3. The dictionary key
        // and the seventh argument, 32, are the only values that set this record apart from the
        // same step in the other 25-based blocks.
        DATABASE.Add(10814, new PerkData("Grape Petite Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 32));
        DATABASE.Add(10815, new PerkData("Grape Petite Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 32));
        DATABASE.Add(10816, new PerkData("Grape Petite Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 32));
        DATABASE.Add(10817, new PerkData("Grape Petite Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 32));
        DATABASE.Add(10818, new PerkData("Grape Petite Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 32));
        DATABASE.Add(10819, new PerkData("Grape Petite Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 32));
        DATABASE.Add(10820, new PerkData("Grape Petite Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 32));
        DATABASE.Add(10821, new PerkData("Grape Petite Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 32));
        DATABASE.Add(10822, new PerkData("Grape Petite Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 32));
        DATABASE.Add(10823, new PerkData("Grape Petite Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 32));
        DATABASE.Add(10824, new PerkData("Grape Petite Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 32));
        DATABASE.Add(10825, new PerkData("Grape Petite Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 32));
        DATABASE.Add(10826, new PerkData("Grape Petite Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 32));
        DATABASE.Add(10827, new PerkData("Grape Petite Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 32));

        //P33 - Feather
        DATABASE.Add(10901, new PerkData("Feather Drake Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 33));
        // Keys 10901 to 10927, with seventh argument 33. Keys 10928 to 11000 are unused. The
        // following block starts at 11001, the first five-digit key whose hundreds part reaches
        // 110.
        DATABASE.Add(10902, new PerkData("Feather Drake Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 33));
        DATABASE.Add(10903, new PerkData("Feather Drake Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 33));
        DATABASE.Add(10904, new PerkData("Feather Drake Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 33));
        DATABASE.Add(10905, new PerkData("Feather Drake Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 33));
        DATABASE.Add(10906, new PerkData("Feather Drake Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 33));
        DATABASE.Add(10907, new PerkData("Feather Drake Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 33));
        DATABASE.Add(10908, new PerkData("Feather Drake Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 33));
        DATABASE.Add(10909, new PerkData("Feather Drake Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 33));
        DATABASE.Add(10910, new PerkData("Feather Drake Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 33));
        DATABASE.Add(10911, new PerkData("Feather Drake Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 33));
        DATABASE.Add(10912, new PerkData("Feather Drake Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 33));
        DATABASE.Add(10913, new PerkData("Feather Drake Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 33));
        // Key 10914, Lv.1000 with 1000. In room 3's list it appears wherever the dictionary's
        // enumeration happens to put it. Consumers that show this block in level order need to
        // sort by the record's level.
        DATABASE.Add(10914, new PerkData("Feather Drake Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 33));
        DATABASE.Add(10915, new PerkData("Feather Drake Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 33));
        DATABASE.Add(10916, new PerkData("Feather Drake Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 33));
        DATABASE.Add(10917, new PerkData("Feather Drake Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 33));
        DATABASE.Add(10918, new PerkData("Feather Drake Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 33));
        DATABASE.Add(10919, new PerkData("Feather Drake Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 33));
        DATABASE.Add(10920, new PerkData("Feather Drake Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 33));
        DATABASE.Add(10921, new PerkData("Feather Drake Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 33));
        DATABASE.Add(10922, new PerkData("Feather Drake Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 33));
        DATABASE.Add(10923, new PerkData("Feather Drake Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 33));
        DATABASE.Add(10924, new PerkData("Feather Drake Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 33));
        DATABASE.Add(10925, new PerkData("Feather Drake Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 33));
        DATABASE.Add(10926, new PerkData("Feather Drake Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 33));
        DATABASE.Add(10927, new PerkData("Feather Drake Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 33));

        //P34 - Gel
        DATABASE.Add(11001, new PerkData("Gel Wyrm Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 34));
        // Keys 11001 to 11027, with seventh argument 34. GetRoomID places them in room 3 just as
        // it does keys just above 10000; there is no upper limit on room 3. The same layout as the
        // neighbouring blocks continues.
        DATABASE.Add(11002, new PerkData("Gel Wyrm Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 34));
        DATABASE.Add(11003, new PerkData("Gel Wyrm Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 34));
        DATABASE.Add(11004, new PerkData("Gel Wyrm Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 34));
        DATABASE.Add(11005, new PerkData("Gel Wyrm Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 34));
        DATABASE.Add(11006, new PerkData("Gel Wyrm Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 34));
        DATABASE.Add(11007, new PerkData("Gel Wyrm Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 34));
        DATABASE.Add(11008, new PerkData("Gel Wyrm Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 34));
        DATABASE.Add(11009, new PerkData("Gel Wyrm Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 34));
        DATABASE.Add(11010, new PerkData("Gel Wyrm Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 34));
        DATABASE.Add(11011, new PerkData("Gel Wyrm Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 34));
        DATABASE.Add(11012, new PerkData("Gel Wyrm Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 34));
        DATABASE.Add(11013, new PerkData("Gel Wyrm Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 34));
        // Worked numbers for key 11014: 11014 / 100 is 110, and 110 minus 76 is 34, matching the
        // seventh argument. The suffix 14 gives Lv.1000 with 1000.
        DATABASE.Add(11014, new PerkData("Gel Wyrm Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 34));
        DATABASE.Add(11015, new PerkData("Gel Wyrm Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 34));
        DATABASE.Add(11016, new PerkData("Gel Wyrm Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 34));
        DATABASE.Add(11017, new PerkData("Gel Wyrm Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 34));
        DATABASE.Add(11018, new PerkData("Gel Wyrm Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 34));
        DATABASE.Add(11019, new PerkData("Gel Wyrm Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 34));
        DATABASE.Add(11020, new PerkData("Gel Wyrm Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 34));
        DATABASE.Add(11021, new PerkData("Gel Wyrm Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 34));
        DATABASE.Add(11022, new PerkData("Gel Wyrm Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 34));
        DATABASE.Add(11023, new PerkData("Gel Wyrm Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 34));
        DATABASE.Add(11024, new PerkData("Gel Wyrm Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 34));
        DATABASE.Add(11025, new PerkData("Gel Wyrm Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 34));
        DATABASE.Add(11026, new PerkData("Gel Wyrm Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 34));
        DATABASE.Add(11027, new PerkData("Gel Wyrm Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 34));

        //P35 - Spotted
        DATABASE.Add(11101, new PerkData("Spotted Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 35));
        // Keys 11101 to 11127, with seventh argument 35. This is the second-to-last block. Its
        // values match every other 25-based block that has 100 at Lv.500.
        DATABASE.Add(11102, new PerkData("Spotted Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 35));
        DATABASE.Add(11103, new PerkData("Spotted Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 35));
        DATABASE.Add(11104, new PerkData("Spotted Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 35));
        DATABASE.Add(11105, new PerkData("Spotted Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 35));
        DATABASE.Add(11106, new PerkData("Spotted Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 35));
        DATABASE.Add(11107, new PerkData("Spotted Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 35));
        DATABASE.Add(11108, new PerkData("Spotted Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 35));
        DATABASE.Add(11109, new PerkData("Spotted Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 35));
        DATABASE.Add(11110, new PerkData("Spotted Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 35));
        DATABASE.Add(11111, new PerkData("Spotted Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 35));
        DATABASE.Add(11112, new PerkData("Spotted Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 35));
        DATABASE.Add(11113, new PerkData("Spotted Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 35));
        // Key 11114, Lv.1000 with 1000, in room 3. Any lookup for 11128 or above within this
        // hundred finds no record and returns null from GetPerkData, because the block ends at
        // suffix 27.
        DATABASE.Add(11114, new PerkData("Spotted Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 35));
        DATABASE.Add(11115, new PerkData("Spotted Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 35));
        DATABASE.Add(11116, new PerkData("Spotted Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 35));
        DATABASE.Add(11117, new PerkData("Spotted Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 35));
        DATABASE.Add(11118, new PerkData("Spotted Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 35));
        DATABASE.Add(11119, new PerkData("Spotted Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 35));
        DATABASE.Add(11120, new PerkData("Spotted Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 35));
        DATABASE.Add(11121, new PerkData("Spotted Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 35));
        DATABASE.Add(11122, new PerkData("Spotted Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 35));
        DATABASE.Add(11123, new PerkData("Spotted Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 35));
        DATABASE.Add(11124, new PerkData("Spotted Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 35));
        DATABASE.Add(11125, new PerkData("Spotted Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 35));
        DATABASE.Add(11126, new PerkData("Spotted Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 35));
        DATABASE.Add(11127, new PerkData("Spotted Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 35));

        //P36 - Crescent Moon
        DATABASE.Add(11201, new PerkData("Crescent Dragon Lv.25", "Generates 2x more mana per minute!", 1, 25, 2, 0, 36));
        // Keys 11201 to 11227, with seventh argument 36, the last block in the table. This brings
        // room 3 to 49 tap entries, 41 Moon Petite entries and eleven blocks of 27, matching the
        // 387 IDs in each of the other two rooms.
        DATABASE.Add(11202, new PerkData("Crescent Dragon Lv.50", "Generates 2x more mana per minute!", 1, 50, 2, 0, 36));
        DATABASE.Add(11203, new PerkData("Crescent Dragon Lv.75", "Generates 4x more mana per minute!", 1, 75, 4, 0, 36));
        DATABASE.Add(11204, new PerkData("Crescent Dragon Lv.100", "Generates 4x more mana per minute!", 1, 100, 4, 0, 36));
        DATABASE.Add(11205, new PerkData("Crescent Dragon Lv.125", "Generates 2x more mana per minute!", 1, 125, 2, 0, 36));
        DATABASE.Add(11206, new PerkData("Crescent Dragon Lv.150", "Generates 2x more mana per minute!", 1, 150, 2, 0, 36));
        DATABASE.Add(11207, new PerkData("Crescent Dragon Lv.200", "Generates 2x more mana per minute!", 1, 200, 2, 0, 36));
        DATABASE.Add(11208, new PerkData("Crescent Dragon Lv.250", "Generates 4x more mana per minute!", 1, 250, 4, 0, 36));
        DATABASE.Add(11209, new PerkData("Crescent Dragon Lv.300", "Generates 2x more mana per minute!", 1, 300, 2, 0, 36));
        DATABASE.Add(11210, new PerkData("Crescent Dragon Lv.400", "Generates 20x more mana per minute!", 1, 400, 20, 0, 36));
        DATABASE.Add(11211, new PerkData("Crescent Dragon Lv.500", "Generates 100x more mana per minute!", 1, 500, 100, 0, 36));
        DATABASE.Add(11212, new PerkData("Crescent Dragon Lv.650", "Generates 40x more mana per minute!", 1, 650, 40, 0, 36));
        DATABASE.Add(11213, new PerkData("Crescent Dragon Lv.850", "Generates 100x more mana per minute!", 1, 850, 100, 0, 36));
        // Worked numbers for key 11214: Lv.1000 with 1000. 11214 / 100 is 112, and 112 minus 76 is
        // 36, the seventh argument. GetRoomID returns 3 at its first test.
        DATABASE.Add(11214, new PerkData("Crescent Dragon Lv.1000", "Generates 1000x more mana per minute!", 1, 1000, 1000, 0, 36));
        DATABASE.Add(11215, new PerkData("Crescent Dragon Lv.1250", "Generates 200x more mana per minute!", 1, 1250, 200, 0, 36));
        DATABASE.Add(11216, new PerkData("Crescent Dragon Lv.1500", "Generates 40x more mana per minute!", 1, 1500, 40, 0, 36));
        DATABASE.Add(11217, new PerkData("Crescent Dragon Lv.2000", "Generates 1000x more mana per minute!", 1, 2000, 1000, 0, 36));
        DATABASE.Add(11218, new PerkData("Crescent Dragon Lv.2500", "Generates 20x more mana per minute!", 1, 2500, 20, 0, 36));
        DATABASE.Add(11219, new PerkData("Crescent Dragon Lv.3000", "Generates 1000x more mana per minute!", 1, 3000, 1000, 0, 36));
        DATABASE.Add(11220, new PerkData("Crescent Dragon Lv.3500", "Generates 20x more mana per minute!", 1, 3500, 20, 0, 36));
        DATABASE.Add(11221, new PerkData("Crescent Dragon Lv.4000", "Generates 1000x more mana per minute!", 1, 4000, 1000, 0, 36));
        DATABASE.Add(11222, new PerkData("Crescent Dragon Lv.4500", "Generates 20x more mana per minute!", 1, 4500, 20, 0, 36));
        DATABASE.Add(11223, new PerkData("Crescent Dragon Lv.5000", "Generates 1000x more mana per minute!", 1, 5000, 1000, 0, 36));
        DATABASE.Add(11224, new PerkData("Crescent Dragon Lv.5500", "Generates 20x more mana per minute!", 1, 5500, 20, 0, 36));
        DATABASE.Add(11225, new PerkData("Crescent Dragon Lv.6000", "Generates 1000x more mana per minute!", 1, 6000, 1000, 0, 36));
        DATABASE.Add(11226, new PerkData("Crescent Dragon Lv.6500", "Generates 20x more mana per minute!", 1, 6500, 20, 0, 36));
        // This is the highest key in the table. Everything above 10000, however large, goes to
        // room 3, so a new block for that room can use any higher hundreds, such as 11301, without
        // touching GetRoomID.
        DATABASE.Add(11227, new PerkData("Crescent Dragon Lv.7000", "Generates 1000x more mana per minute!", 1, 7000, 1000, 0, 36));
        #endregion

        // The index must be built only after the last Add, because it is a snapshot of the keys
        // present at that moment. InitRoomPerks never clears ROOM_PERK_IDS. A second call would
        // therefore append every ID again, so each room list would hold each ID twice.
        InitRoomPerks();
    }

    /// <summary>
    /// Turns the flat DATABASE into one list of IDs per room. The room of each ID comes from
    /// GetRoomID, and the record's contents are never read, so the sixth argument of a tap entry
    /// plays no part in grouping. The lists hold only IDs, and callers fetch each record through
    /// GetPerkData.
    /// </summary>
    private void InitRoomPerks()
    {
        // The dictionary's own enumerator walks every key and value pair. The loop writes only to
        // ROOM_PERK_IDS, never to DATABASE. Calling Add or Remove on DATABASE inside this loop
        // would make the next MoveNext throw InvalidOperationException.
        Dictionary<int, PerkData>.Enumerator perkEnum = DATABASE.GetEnumerator();
        // MoveNext returns false once every entry has been visited. With an empty DATABASE the
        // loop body never runs, ROOM_PERK_IDS stays empty, and every later GetPerkIDs call would
        // throw.
        while(perkEnum.MoveNext())
        {
            // Only the key is taken from the current pair, because grouping depends on nothing
            // else.
            int perkID = perkEnum.Current.Key;

            // For example, 5427 returns 2 and 10101 returns 3.
            int roomID = GetRoomID(perkID);
            // A room's list is created the first time one of its IDs is seen. A room with no IDs
            // therefore never gets an entry, which is why GetPerkIDs fails for it instead of
            // returning an empty list.
            if(!ROOM_PERK_IDS.ContainsKey(roomID)) {
                ROOM_PERK_IDS.Add(roomID, new List<int>());
            }
            // IDs are appended in the dictionary's enumeration order. Each ID is visited once per
            // call, so a single run puts each ID in exactly one room list, exactly once.
            ROOM_PERK_IDS[roomID].Add(perkID);
        }
    }

    /// <summary>
    /// Returns the stored record for an ID, or null when the ID was never added. For example, 114
    /// gives the Green Petite Lv.600 record, while 113, 0 and 99999 give null. Callers must check
    /// for null before using the result.
    /// </summary>
    public PerkData GetPerkData(int perkID)
    {
        // This check is what turns an unknown ID into a null result. A bare indexer lookup would
        // throw KeyNotFoundException.
        if(!DATABASE.ContainsKey(perkID))
        {
            return null;
        }

        // Returns the same object held in the dictionary. Changes made through it by a caller are
        // visible to every later lookup of that ID on this instance.
        return DATABASE[perkID];
    }

    /// <summary>
    /// Returns every perk ID that InitRoomPerks grouped under a room. With the shown table only 1,
    /// 2 and 3 are valid. Any other room number, such as 0 or 4, has no key, so the indexer throws
    /// KeyNotFoundException instead of returning null or an empty list.
    /// </summary>
    public List<int> GetPerkIDs(int roomID)
    {
        // The caller receives the list object stored in ROOM_PERK_IDS, not a new list. Adding to
        // it, removing from it or sorting it changes what later calls for the same room return.
        return ROOM_PERK_IDS[roomID];
    }

    /// <summary>
    /// Picks a room from an ID using two strict thresholds: above 10000 gives 3, above 5000 gives
    /// 2, and anything else gives 1. Boundary cases: 5000 gives 1, 5001 gives 2, 10000 gives 2, and
    /// 10001 gives 3. Zero and negative IDs also fall through to 1.
    /// </summary>
    private int GetRoomID(int perkID)
    {
        // This test has to come first. Every ID above 10000 is also above 5000, so checking the
        // 5000 threshold first would send 10001 to room 2 and leave room 3 empty.
        if(perkID > 10000){
            return 3;
        }

        // Only IDs from 5001 to 10000 reach this test and pass it.
        if(perkID > 5000)
        {
            return 2;
        }

        // This covers every ID of 5000 or below, including all room-1 keys from 1 to 1227.
        return 1;
    }
}
