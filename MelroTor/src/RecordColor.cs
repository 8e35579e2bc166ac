/*
 * Names colour roles for records, including backgrounds for remote, automatic, debug and modem
 * entries.
 */
namespace MelroTor
{
    public enum RecordColor
    {
        Red,
        Green,
        Blue,
        LightRed,
        RemoteChangeBackColor,
        AutoChangeBackColor,
        DebugLogColor,
        ModemLogColor,
        DefaultBackColor,
        DefaultTextColor
    }
}
