/*
 * Keeps a fixed table of numbers under integer keys and hands them out as double, float or int.
 * Every accessor goes through GetDouble, so a key that is not in the table reads as zero instead
 * of throwing. The int accessors only differ from each other in name.
 */
using System.Collections.Generic;

namespace App.Grids
{
    internal static class NumberCodes
    {
        /// <summary>
        /// Entries use indexer assignment, so a repeated key would keep its last value instead of
        /// throwing as Add would. Every value is a whole number that fits an int, including
        /// -2147483648, which is int.MinValue. Keys left out of the table read as 0, for example
        /// 2480, which lies between 2476 and 2484.
        /// </summary>
        private static readonly Dictionary<int, double> table = new Dictionary<int, double>
        {
            [1056] = 1, // backstage button visible
            [1060] = 1, // backstage button enabled
            [1068] = 1, // backstage button visible
            [1072] = 1, // backstage button enabled
            [1076] = 3, // BarString.About
            [1512] = 2, // divides the main form's width
            [1516] = 2, // divides the main form's height
            [1544] = 5, // DockStyle.Fill
            [1548] = 1, // the queried control is visible
            [1948] = 1, // a document ribbon is visible
            [1952] = 1, // a document status bar is visible
            [2008] = 12,
            [2032] = 12,
            [2052] = 3, // InsertType.Right
            [2076] = 12,
            [2100] = 12,
            [2120] = 3, // InsertType.Right
            [2204] = 12,
            [2264] = 12,
            [2324] = 12,
            [2384] = 12,
            [2444] = 12,
            [2476] = 21, // error array length; 2480..2556 index it 0..19
            [2484] = 1,
            [2488] = 2,
            [2492] = 3,
            [2496] = 4,
            [2500] = 5,
            [2504] = 6,
            [2508] = 7,
            [2512] = 8,
            [2516] = 9,
            [2520] = 10,
            [2524] = 11,
            [2528] = 12,
            [2532] = 13,
            [2536] = 14,
            [2540] = 15,
            [2544] = 16,
            [2548] = 17,
            [2552] = 18,
            [2556] = 19,
            [2588] = 1, // single instance
            [2600] = 12,
            [2616] = 12,
            [2632] = 1, // ResourceVersion
            [4384] = 40,
            [4396] = 1,
            [4400] = 5, // DockStyle.Fill
            [4404] = 5, // DockStyle.Fill
            [4408] = 5, // DockStyle.Fill
            [4412] = 5, // DockStyle.Fill
            [4416] = 5, // DockStyle.Fill
            [4444] = 12, // font size
            [4484] = 5,
            [4516] = 12, // font size
            [4532] = 12, // font size
            [4548] = 12, // font size
            [5036] = 100,
            [5044] = 1,
            [5048] = 52,
            [5128] = 100,
            [5136] = 1,
            [5140] = 52,
            [5172] = 12, // font size
            [5256] = 100,
            [5260] = 1,
            [5288] = 12, // font size
            [5372] = 100,
            [5380] = 1,
            [5392] = 1,
            [5396] = 2,
            [5420] = 3,
            [5424] = 4,
            [5488] = 3, // DockStyle.Left
            [5548] = 12, // font size
            [5564] = 12, // font size
            [5580] = 12, // font size
            [5596] = 12, // font size
            [5644] = 28,
            [5652] = 1,
            [5656] = 2,
            [5660] = 3,
            [5664] = 4,
            [5668] = 5,
            [5672] = 6,
            [5676] = 7,
            [5680] = 8,
            [5684] = 9,
            [5688] = 10,
            [5692] = 11,
            [5696] = 12,
            [5700] = 13,
            [5704] = 14,
            [5708] = 15,
            [5712] = 16,
            [5716] = 17,
            [5720] = 18,
            [5724] = 19,
            [5728] = 20,
            [5732] = 21,
            [5736] = 22,
            [5740] = 23,
            [5744] = 24,
            [5748] = 25,
            [5752] = 26,
            [5756] = 27,
            [6228] = 2,
            [6248] = 1,
            [6264] = 1,
            [6276] = 1,
            [6280] = 1,
            [6288] = 19,
            [6296] = 1,
            [6300] = 2,
            [6304] = 3,
            [6308] = 4,
            [6312] = 5,
            [6316] = 6,
            [6320] = 7,
            [6324] = 8,
            [6328] = 9,
            [6332] = 10,
            [6336] = 11,
            [6340] = 12,
            [6344] = 13,
            [6348] = 14,
            [6352] = 15,
            [6356] = 16,
            [6360] = 17,
            [6364] = 18,
            [6376] = 2,
            [6392] = 200,
            [6396] = 260,
            [6404] = 400,
            [8952] = -2147483648,
            [8956] = 1,
            [9224] = 5,
            [9228] = 1,
            [9240] = 9,
            [9728] = 100,
            [9736] = 1,
            [9820] = 100,
            [9828] = 1,
            [9864] = 9,
            [9948] = 100,
            [9952] = 1,
            [9980] = 9,
            [10064] = 100,
            [10072] = 1,
            [10084] = 1,
            [10088] = 2,
            [10112] = 3,
            [10116] = 4,
            [10140] = 1,
            [10148] = 9,
            [10192] = 9,
            [10208] = 9,
            [10224] = 9,
            [10332] = 5,
            [10352] = 5,
            [10376] = 255,
            [10396] = 1048576,
            [10400] = 1,
            [10408] = 1048576,
            [10412] = 2,
            [10416] = 2,
            [10420] = 1,
            [10428] = 2,
            [10432] = 1,
            [11788] = 5,
            [11972] = 5,
            [11980] = 1,
            [11984] = 9,
            [12000] = 9,
            [12060] = 9,
            [12076] = 9,
            [12100] = 9,
            [12588] = 100,
            [12596] = 1,
            [12600] = 52,
            [12680] = 100,
            [12688] = 1,
            [12692] = 52,
            [12724] = 9,
            [12808] = 100,
            [12812] = 1,
            [12840] = 9,
            [12924] = 100,
            [12932] = 1,
            [12944] = 1,
            [12948] = 2,
            [12972] = 3,
            [12976] = 4,
            [13000] = 1,
            [13092] = 9,
            [13108] = 9,
            [13124] = 1,
            [13152] = 1,
            [13172] = 44,
            [13176] = 1,
            [13192] = 9,
            [13208] = 1,
            [13212] = 9,
            [13228] = 9,
            [13272] = 9,
            [13288] = 1,
            [13296] = 9,
            [13312] = 1,
            [13320] = 9,
            [13336] = 1,
            [13344] = 9,
            [13360] = 1,
            [13376] = 9,
            [13392] = 1,
            [13396] = 9,
            [13412] = 9,
            [16568] = 400, // report panel width
            [16580] = 1, // DialogResult.OK
            [16592] = 400,
            [16596] = 300,
            [16608] = 5, // DockStyle.Fill
            [16616] = 18,
            [16640] = 14,
            [16680] = 12,
            [16720] = 12,
            [16772] = 12,
            [16816] = 1, // InsertType.Bottom
            [16824] = 250, // name field width
            [16832] = 1, // InsertType.Bottom
            [16836] = 1, // ContentAlignment has no 0; TopLeft
            [18532] = 1, // a values row is a droppable row (values or links)
            [18536] = 1, // a values row is a droppable row (values or links)
        };

        internal static double GetDouble(int key)
        {
            // TryGetValue sets this to default(double), which is 0, when the key is missing.
            double value;
            // The bool result is not needed, because the missing case already leaves value at 0.
            table.TryGetValue(key, out value);
            return value;
        }

        /// <summary>
        /// Narrows the stored double to float. Each value in the table is a whole number that float
        /// holds exactly: 1048576 is 2 to the 20th and -2147483648 is a power of two. So key 4444
        /// gives 12f and an absent key gives 0f.
        /// </summary>
        internal static float GetSingle(int key)
        {
            return (float)GetDouble(key);
        }

        /// <summary>
        /// Does the same conversion as GetSingle under another name, so the two agree for every
        /// key.
        /// </summary>
        internal static float Float(int key)
        {
            return (float)GetDouble(key);
        }

        /// <summary>
        /// The cast to int truncates toward zero, but the table's whole values convert exactly. For
        /// example, key 2052 gives 3, key 10396 gives 1048576 and key 8952 gives int.MinValue.
        /// </summary>
        internal static int Get(int key)
        {
            return (int)GetDouble(key);
        }

        /// <summary>
        /// Same body as Get, so an absent key gives 0 and present keys give their whole value.
        /// </summary>
        internal static int GetInt32(int key)
        {
            return (int)GetDouble(key);
        }

        /// <summary>
        /// Another name for Get with an identical result for every key.
        /// </summary>
        internal static int GetInt(int key)
        {
            return (int)GetDouble(key);
        }

        /// <summary>
        /// Identical to Get: it looks the key up through GetDouble and casts the result to int.
        /// </summary>
        internal static int Int(int key)
        {
            return (int)GetDouble(key);
        }

        /// <summary>
        /// Identical to Get, including 0 for any key the table does not hold.
        /// </summary>
        internal static int GetValue(int key)
        {
            return (int)GetDouble(key);
        }
    }
}
