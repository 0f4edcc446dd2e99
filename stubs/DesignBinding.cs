// Stand-in for the Windows Forms designer's internal DesignBinding, which Mono's System.Design
// lacks: a data source and one of its members. DesignHostStandIns.Install serves it to
// Type.GetType.
namespace System.Windows.Forms.Design
{
    public class DesignBinding
    {
        public DesignBinding(object dataSource, string dataMember)
        {
            DataSource = dataSource;
            DataMember = dataMember;
        }

        public object DataSource { get; private set; }

        public string DataMember { get; private set; }

        public override string ToString()
        {
            return DataMember;
        }
    }
}
