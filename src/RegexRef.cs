/*
 * Keeps numbered regular-expression patterns in a shared static list filled by Initialize, and
 * compares entries by their ID alone.
 */
using System.Collections.Generic;
using System;

namespace IxviMex.Excel.Common
{
    class RegExRef
    {
        public static List<RegExRef> List = null;
        public byte ID { get; private set; }
        public string Pattern { get; private set; }
        /// <summary>
        /// List stays null until the first call; each call appends all five entries again, so
        /// repeated calls leave copies that compare equal.
        /// </summary>
        public static void Initialize()
        {
            if (List == null)
            {
                List = new List<RegExRef>();
            }
            List.Add(new RegExRef(1, @"[+-]?\d+"));
            List.Add(new RegExRef(2, @"[+-]?[\s|0|\d]+\.\d+"));
            List.Add(new RegExRef(3, @"[+-]?[\s|0|\d]+\.?\d+"));
            List.Add(new RegExRef(4, @"\d{3}-?\d{6}-?\d"));
            List.Add(new RegExRef(5, @"((\d{2})|(\d{4}))\/((0?\d)|(1[012]))\/((1\d)|(2\d)|(3[0|1])|(0?\d))"));
        }
        public RegExRef(byte id, string pattern)
        {
            ID = id;
            Pattern = pattern;
        }
        public override string ToString()
        {
            return Pattern;
        }
        public override int GetHashCode()
        {
            return ID.GetHashCode();
        }
        /// <summary>
        /// A null obj, or one of another type, throws inside the try (on the member access or the
        /// cast) and yields false.
        /// </summary>
        public override bool Equals(object obj)
        {
            try
            {
                RegExRef a = (RegExRef)obj;
                return a.ID == ID;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
