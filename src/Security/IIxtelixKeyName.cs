namespace TalnoTor.ComponentModel.Security
{
    /// <summary>
    /// A keyed, named item: a module, a function or an operation.
    /// </summary>
    public interface IIxtelixKeyName
    {
        int Key { get; }
        string Name { get; }
    }
}
