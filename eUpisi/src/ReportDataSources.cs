/*
 * Pairs a report dataset name with the object bound to it, as listed in ReportArgs.DataSources.
 */
namespace eUpisi
{
    public class ReportDataSources
    {
        public string DataSetName { get; set; }
        public object Value { get; set; }
        public ReportDataSources(string dataSetName, object value)
        {
            DataSetName = dataSetName;
            Value = value;
        }
    }
}
