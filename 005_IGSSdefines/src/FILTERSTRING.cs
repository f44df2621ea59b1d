using System;

namespace IGSSdefines
{
    /// <summary>
    /// Holds one filter operand: list text, date field, numeric begin/end range and an integer.
    /// </summary>
    [Serializable]
    public struct FILTERSTRING
    {
        public string liststring;  
        public DATEFIELD date;		
        public NUMFIELD num;		
        public int value;
    }
}
