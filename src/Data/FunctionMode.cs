namespace Gartetix.DradaVo.Data
{
    /// <summary>
    /// How a feature behaves: Default asks the licence, Available and Forbidden say it.
    /// </summary>
    public enum FunctionMode
    {
        Default,
        Available,
        Forbidden
    }
}
