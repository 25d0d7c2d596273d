/*
 * Packs application, module, type and number into one int by decimal position (app, then three
 * module digits, one type digit, three number digits) and reads each field back.
 */
using System;

namespace MELDADEX.APP.Common
{
    public static class ObjectNumber
    {
        public const int APP_SYSTEM = 0;
        public const int MODULE_CORE = 100;
        public const int TYPE_INI = 0;
        public const int TYPE_TABLE = 1;
        public const int TYPE_OBJECT = 2;
        public const int TYPE_FORM = 3;
        public const int TYPE_REPORT = 4;
        public const int TYPE_JOB = 5;
        public const int TYPE_LINK = 9;

        /// <summary>
        /// The range checks keep the fields from overlapping. Create(1, 100, 3, 42) = 10,000,000 +
        /// 1,000,000 + 3,000 + 42 = 11,003,042. The maximum is 999,999,999, which fits in an int.
        /// </summary>
        public static int Create(int app, int module, int type, int number)
        {
            if (app < 0 || app > 99)
            {
                throw new ArgumentOutOfRangeException("app");
            }

            if (module < MODULE_CORE || module > 999)
            {
                throw new ArgumentOutOfRangeException("module");
            }

            if (type < 0 || type > 9)
            {
                throw new ArgumentOutOfRangeException("type");
            }

            if (number < 0 || number > 999)
            {
                throw new ArgumentOutOfRangeException("number");
            }

            return (app * 10000000) + (module * 10000) + (type * 1000) + number;
        }

        public static int GetNumber(int value)
        {
            // Remainder after dividing by 1000: 11,003,042 gives 42.
            int temp = value / 1000;
            return (value - (temp * 1000));
        }

        public static int GetType(int value)
        {
            // 11,003,042 / 1000 = 11,003, whose last digit is 3.
            int temp = value / 1000;
            int temp2 = temp / 10;
            return temp - (temp2 * 10);
        }

        public static int GetModule(int value)
        {
            // 11,003,042 / 10000 = 1,100, and its last three digits are 100.
            int temp = value / 10000;
            int temp2 = temp / 1000;
            return temp - (temp2 * 1000);
        }

        public static int GetApplication(int value)
        {
            // 11,003,042 / 10,000,000 = 1.
            return value / 10000000;
        }
    }
}
