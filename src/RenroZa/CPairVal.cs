/*
 * Pairs a timestamp with a double reading; sensors keep these as values of their dPairVal
 * dictionary.
 */
using System;
using ZeroFormatter;

namespace RenroZa
{
    [Serializable]
    [ZeroFormattable]
    public class CPairVal 
    {
        [Index(0)]
        public DateTime dt { get; set; }
        [Index(1)]
        public double Val { get; set; }
       

        public CPairVal(DateTime l_dt, double l_Val)
        {
            dt = l_dt;
            Val = l_Val;
        }
    }
}
