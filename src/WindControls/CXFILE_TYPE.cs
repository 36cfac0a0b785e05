namespace WindControls
{
    public enum CXFILE_TYPE
    {
        Keyboard,
        Mouse,
        Dongle
    }
}
