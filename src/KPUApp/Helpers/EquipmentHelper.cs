/*
 * Builds the fixed catalogue of equipment choices, pairing each display name with an integer code.
 * EquipmentHelper holds no state: BuildEquipmentList creates a fresh list on every call, fills it
 * in one fixed order and hands it back, so a caller may sort, filter or add to its copy without
 * affecting later calls. The codes rise strictly from the top of the list to the bottom but skip
 * some values. A code is therefore not a position in the list, and the two must not be used
 * interchangeably. Adding an entry means choosing an unused code and placing it so the ascending
 * order the list now has is kept.
 */
using System.Collections.Generic;
using KPUApp.Models;

namespace KPUApp.Helpers
{
    /// <summary>
    /// Static and stateless; it has no fields, so concurrent calls to its builder each get an
    /// independent list.
    /// </summary>
    public static class EquipmentHelper
    {
        /// <summary>
        /// Returns entries in insertion order; lookups by code need a search or a dictionary, since
        /// codes and indexes diverge after the first gap. For example, the entry with code 18 sits
        /// at index 17.
        /// </summary>
        public static List<EquipmentItem> BuildEquipmentList()
        {
            // Starts empty and grows only by Add; the list is never trimmed or deduplicated, so a
            // repeated name or code added below would appear twice.
            var items = new List<EquipmentItem>();

            // Codes 0 to 16 are contiguous, so for these first entries the code equals the list
            // index.
            items.Add(new EquipmentItem("Arc 164", 0));
            items.Add(new EquipmentItem("Arc 190", 1));
            items.Add(new EquipmentItem("Arc 201", 2));
            items.Add(new EquipmentItem("Arc 201A", 3));
            items.Add(new EquipmentItem("Arc 210", 4));
            items.Add(new EquipmentItem("Arc 220", 5));
            items.Add(new EquipmentItem("Arc 222", 6));
            items.Add(new EquipmentItem("C 11561", 7));
            items.Add(new EquipmentItem("CSZ 1A", 8));
            items.Add(new EquipmentItem("GOE 2", 9));
            items.Add(new EquipmentItem("GOE 2 DTD", 10));
            items.Add(new EquipmentItem("GPS PLGR", 11));
            items.Add(new EquipmentItem("GRC 171", 12));
            items.Add(new EquipmentItem("HGX 82", 13));
            items.Add(new EquipmentItem("NTDR", 14));
            items.Add(new EquipmentItem("KG 194A", 15));
            items.Add(new EquipmentItem("KGV 23", 16));
            // Code 17 is skipped, so from here on each entry's index is lower than its code.
            items.Add(new EquipmentItem("KG 40A", 18));
            items.Add(new EquipmentItem("KG 45", 19));
            items.Add(new EquipmentItem("KG 66A", 21));
            items.Add(new EquipmentItem("KG 81", 22));
            // Codes 23 and 24 are not used; gaps like this recur further down, for example at 45,
            // 65, 84 and 88.
            items.Add(new EquipmentItem("KG 94A", 25));
            items.Add(new EquipmentItem("KG 95", 26));
            items.Add(new EquipmentItem("KGR 66", 27));
            items.Add(new EquipmentItem("KGV 11A", 28));
            items.Add(new EquipmentItem("KGV 13", 29));
            items.Add(new EquipmentItem("KGV 68", 31));
            items.Add(new EquipmentItem("KGV 8", 32));
            items.Add(new EquipmentItem("KGV 8B", 33));
            items.Add(new EquipmentItem("KGV 9", 34));
            items.Add(new EquipmentItem("KI 36", 35));
            items.Add(new EquipmentItem("KIR 1C", 36));
            items.Add(new EquipmentItem("KIT 1C", 37));
            items.Add(new EquipmentItem("KIV 2A", 38));
            items.Add(new EquipmentItem("KIV 3", 39));
            items.Add(new EquipmentItem("KIV 7", 40));
            items.Add(new EquipmentItem("KSV 1", 41));
            items.Add(new EquipmentItem("KY 68", 42));
            items.Add(new EquipmentItem("KY 90", 43));
            items.Add(new EquipmentItem("KYV 5", 44));
            items.Add(new EquipmentItem("KG 84A", 46));
            items.Add(new EquipmentItem("KG 84C", 47));
            items.Add(new EquipmentItem("MO 3", 48));
            items.Add(new EquipmentItem("RT 1319", 49));
            items.Add(new EquipmentItem("RT 1439", 50));
            items.Add(new EquipmentItem("KYK 13", 51));
            items.Add(new EquipmentItem("KYX 15", 52));
            items.Add(new EquipmentItem("KOI 18", 53));
            items.Add(new EquipmentItem("KY 57", 54));
            items.Add(new EquipmentItem("KY 58", 55));
            items.Add(new EquipmentItem("KY 67", 56));
            items.Add(new EquipmentItem("KG 83", 57));
            items.Add(new EquipmentItem("HGX 83", 58));
            items.Add(new EquipmentItem("KGX 93", 59));
            items.Add(new EquipmentItem("KGX 93A", 60));
            // The name has no space between the letters and digits, unlike its neighbours, and is
            // distinct from the KW 46 entry with code 67; matching by name must use the exact
            // string.
            items.Add(new EquipmentItem("KW46 OT", 61));
            items.Add(new EquipmentItem("KY 100", 62));
            items.Add(new EquipmentItem("RT 1523", 63));
            items.Add(new EquipmentItem("RT 1523B", 64));
            items.Add(new EquipmentItem("KG 184C", 66));
            items.Add(new EquipmentItem("KW 46", 67));
            items.Add(new EquipmentItem("KOK 22", 68));
            items.Add(new EquipmentItem("KOK 13", 69));
            items.Add(new EquipmentItem("MX 18290", 70));
            items.Add(new EquipmentItem("DTD", 71));
            // Unknown is an ordinary entry with code 72 in the middle of the list, not a default
            // at the start or end; code that needs a fallback has to look it up by this name or
            // code.
            items.Add(new EquipmentItem("Unknown", 72));
            items.Add(new EquipmentItem("PSC 11", 73));
            items.Add(new EquipmentItem("PSC 5", 74));
            items.Add(new EquipmentItem("WKS", 75));
            items.Add(new EquipmentItem("RT 1794", 76));
            items.Add(new EquipmentItem("KY 99A", 77));
            items.Add(new EquipmentItem("TSC 154", 78));
            // Spelled with upper-case ARC while earlier entries use Arc; names are stored exactly
            // as written, so a case-sensitive comparison treats the two spellings as different.
            items.Add(new EquipmentItem("ARC 234", 79));
            items.Add(new EquipmentItem("PSC 5D", 80));
            items.Add(new EquipmentItem("KS 10", 81));
            items.Add(new EquipmentItem("ARC 231", 82));
            items.Add(new EquipmentItem("PSC 5C", 83));
            items.Add(new EquipmentItem("MAGR", 85));
            items.Add(new EquipmentItem("KG 75", 86));
            items.Add(new EquipmentItem("KG 175", 87));
            items.Add(new EquipmentItem("ARC 201D", 89));
            items.Add(new EquipmentItem("RCU", 90));
            items.Add(new EquipmentItem("KOV 17", 91));
            // Names may hold several space-separated words; nothing here splits them, so each
            // whole string is one choice.
            items.Add(new EquipmentItem("Mode 5 APX 122 APX 123", 92));
            items.Add(new EquipmentItem("Mode 5 KIV 77", 93));
            items.Add(new EquipmentItem("Mode 5 KIV 78", 94));
            items.Add(new EquipmentItem("KIV 7M", 95));
            items.Add(new EquipmentItem("KIV 19M", 96));
            items.Add(new EquipmentItem("KG 235", 97));
            items.Add(new EquipmentItem("KG 240", 98));
            items.Add(new EquipmentItem("KG 250", 99));
            items.Add(new EquipmentItem("CSEL", 100));
            items.Add(new EquipmentItem("KIV 6", 101));
            items.Add(new EquipmentItem("APX 118", 102));
            // Code 103 is skipped here, and 106 and 107 after the next entry.
            items.Add(new EquipmentItem("KIV 114", 104));
            items.Add(new EquipmentItem("KIV 119", 105));
            items.Add(new EquipmentItem("KGV 72", 108));
            items.Add(new EquipmentItem("MIDS JTRS", 109));
            items.Add(new EquipmentItem("KOV 20", 110));
            // Codes 111 and 112 are skipped, and after JTT SR so are 122 to 124.
            items.Add(new EquipmentItem("MATT BLK 0 1", 113));
            items.Add(new EquipmentItem("MATT BLK 2 3", 114));
            items.Add(new EquipmentItem("B MATT", 115));
            items.Add(new EquipmentItem("ANCYZ 24", 116));
            items.Add(new EquipmentItem("KGR 96", 117));
            items.Add(new EquipmentItem("ENTR", 118));
            items.Add(new EquipmentItem("JTT B", 119));
            items.Add(new EquipmentItem("CTT", 120));
            items.Add(new EquipmentItem("JTT SR", 121));
            items.Add(new EquipmentItem("CS", 125));
            items.Add(new EquipmentItem("CST", 126));
            items.Add(new EquipmentItem("DM", 127));
            // Names are not in alphabetical order anywhere in this list; only the codes are
            // ordered, so a UI wanting sorted names must sort its copy.
            items.Add(new EquipmentItem("GPS DAGR", 128));
            items.Add(new EquipmentItem("PRC 148", 129));
            items.Add(new EquipmentItem("PIK", 130));
            items.Add(new EquipmentItem("FABT KOV 442 KOV 443", 131));
            items.Add(new EquipmentItem("KG 333", 133));
            items.Add(new EquipmentItem("KOK 23", 135));
            items.Add(new EquipmentItem("AFCPT", 136));
            items.Add(new EquipmentItem("KOV 222", 138));
            items.Add(new EquipmentItem("SSNT SDB2", 139));
            items.Add(new EquipmentItem("SCWDL SDB2", 140));
            items.Add(new EquipmentItem("SCWDL", 141));
            items.Add(new EquipmentItem("ENTR USB", 143));
            items.Add(new EquipmentItem("JIPM", 146));
            items.Add(new EquipmentItem("MYK 1617B", 147));
            items.Add(new EquipmentItem("KI 17", 149));
            items.Add(new EquipmentItem("MYK 7", 150));
            items.Add(new EquipmentItem("KG 144", 151));
            items.Add(new EquipmentItem("ANPRC 154", 153));
            items.Add(new EquipmentItem("KGV 136", 154));
            items.Add(new EquipmentItem("TWCS", 156));
            items.Add(new EquipmentItem("KGV 200", 157));
            items.Add(new EquipmentItem("Mode 5 APX 124", 158));
            items.Add(new EquipmentItem("TDSPP", 159));
            items.Add(new EquipmentItem("ANPRC 155", 160));
            items.Add(new EquipmentItem("LINK16 CM", 162));
            items.Add(new EquipmentItem("VGI", 163));
            items.Add(new EquipmentItem("DGNS", 164));
            items.Add(new EquipmentItem("EGI", 165));
            items.Add(new EquipmentItem("RT 1799", 166));
            // Entries with the M suffix from here to ARC 210M each have their own code; nothing in
            // the list ties them to the entries with the same base name.
            items.Add(new EquipmentItem("EPLRS Modern", 167));
            items.Add(new EquipmentItem("L16 SYS", 168));
            items.Add(new EquipmentItem("ARC 234M", 169));
            items.Add(new EquipmentItem("KY 57M", 170));
            items.Add(new EquipmentItem("KY 58M", 171));
            items.Add(new EquipmentItem("KY 99M", 172));
            items.Add(new EquipmentItem("KY 100M", 173));
            items.Add(new EquipmentItem("KYV 5M", 174));
            items.Add(new EquipmentItem("ARC 210M", 176));
            items.Add(new EquipmentItem("PRC 117G", 178));
            items.Add(new EquipmentItem("PRC 152A", 179));
            items.Add(new EquipmentItem("SideHat", 180));
            items.Add(new EquipmentItem("SRW Applique", 182));
            items.Add(new EquipmentItem("IFDL", 183));
            items.Add(new EquipmentItem("TTNT", 184));
            items.Add(new EquipmentItem("ARC 231A", 185));
            items.Add(new EquipmentItem("SMC", 186));
            items.Add(new EquipmentItem("MDL LRASM", 188));
            items.Add(new EquipmentItem("GASNT", 190));
            items.Add(new EquipmentItem("DAR 400ES", 191));
            items.Add(new EquipmentItem("JTT R", 192));
            items.Add(new EquipmentItem("JMPS GPS", 193));
            items.Add(new EquipmentItem("ANVRC 118", 194));
            items.Add(new EquipmentItem("ANPRC 161", 195));
            items.Add(new EquipmentItem("GPS MGUE", 196));
            items.Add(new EquipmentItem("SDB2 TnCmEcu", 197));
            items.Add(new EquipmentItem("SDB2 TnCmJmps", 198));
            items.Add(new EquipmentItem("ANPRC 162", 199));
            items.Add(new EquipmentItem("PRC 158", 200));
            // The two Benign Fill names differ only by a trailing word, so a prefix or contains
            // match on the first would also hit the second.
            items.Add(new EquipmentItem("Benign Fill", 201));
            items.Add(new EquipmentItem("Benign Fill AEHF", 202));
            items.Add(new EquipmentItem("NcdVu", 203));
            items.Add(new EquipmentItem("NcdMk", 204));
            items.Add(new EquipmentItem("NcdAk", 205));
            items.Add(new EquipmentItem("NcdLd", 206));
            // Last and highest code, 207; a new entry placed after it should take a code above 207
            // to keep the ascending order, unless it fills one of the gaps.
            items.Add(new EquipmentItem("PRC 137", 207));

            // Returns the caller's own new list; nothing is cached, so each call rebuilds every
            // entry.
            return items;
        }
    }
}
