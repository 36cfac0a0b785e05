namespace GraphicsHelper
{
    public enum RoundStyle
    {
        All
    }
}
