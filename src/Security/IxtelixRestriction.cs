/*
 * Wraps a map from each function to its operations, both as IIxtelixKeyName. The dictionary is
 * kept as given, so lookups use the key type's own equality.
 */
using System.Collections.Generic;

namespace TalnoTor.ComponentModel.Security
{
    /// <summary>
    /// A module's functions, each with its operations.
    /// </summary>
    public class IxtelixRestriction
    {
        public IxtelixRestriction( Dictionary<IIxtelixKeyName, IEnumerable<IIxtelixKeyName>> functionsAndOperations )
        {
            FunctionsAndOperations = functionsAndOperations;
        }

        public Dictionary<IIxtelixKeyName, IEnumerable<IIxtelixKeyName>> FunctionsAndOperations { get; private set; }
    }
}
