using System;

namespace TalnoTor.Windows.Forms.ComponentModel
{
    /// <summary>
    /// Uma linha do seletor de formulários: o tipo encontrado e o arquivo de onde veio.
    /// </summary>
    internal class IxtelixComponentDescription
    {
        public IxtelixComponentDescription( Type type, string location )
        {
            Type = type;
            Location = location;
        }

        public Type Type { get; private set; }

        public string Name
        {
            get { return Type.Name; }
        }

        public string Namespace
        {
            get { return Type.Namespace; }
        }

        public string Location { get; private set; }
    }
}
