namespace StringHelper
{
    public enum TextAlignment
    {
        Center
    }
}
