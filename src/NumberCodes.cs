using System.Collections.Generic;

namespace App.Grids
{
    internal static class NumberCodes
    {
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
        };

        internal static double GetDouble(int key)
        {
            double value;
            table.TryGetValue(key, out value);
            return value;
        }

        internal static float GetSingle(int key)
        {
            return (float)GetDouble(key);
        }

        internal static float Float(int key)
        {
            return (float)GetDouble(key);
        }

        internal static int Get(int key)
        {
            return (int)GetDouble(key);
        }

        internal static int GetInt32(int key)
        {
            return (int)GetDouble(key);
        }

        internal static int GetInt(int key)
        {
            return (int)GetDouble(key);
        }

        internal static int Int(int key)
        {
            return (int)GetDouble(key);
        }

        internal static int GetValue(int key)
        {
            return (int)GetDouble(key);
        }
    }
}
