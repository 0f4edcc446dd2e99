namespace TalnoTor.EntityFramework.ComponentModel
{
    /// <summary>
    /// How a navigator loads its entity's navigation properties.
    /// </summary>
    public enum FetchModeEnum
    {
        Lazy,
        Eager
    }
}
