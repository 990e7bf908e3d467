namespace ConfigWizard
{
    /// <summary>
    /// Modbus register types in the order of MasterPage's type list, whose index is cast to it.
    /// </summary>
    public enum RegType
    {
        Coil0,
        Coil1,
        Rsg3Int,
        Rsg4Int,
        Rsg3Real,
        Rsg4Real
    }

    /// <summary>
    /// Byte order of a REAL value, in the order of MasterPage's swap list. The name is written
    /// into the tag name and parsed back by Import.
    /// </summary>
    public enum SWAP
    {
        ABCD,
        BADC,
        CDAB,
        DCBA
    }

    public enum DataFlow
    {
        Ab2Modbus,
        Modbus2AB
    }
}
