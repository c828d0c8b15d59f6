// Stand-in for the EncoreLite.DataContainers library: a list item with an ID, a value and a sort order.
namespace EncoreLite.DataContainers
{
    public class GenericListItem
    {
        public GenericListItem(int dataId, string dataValue)
        {
            DataID = dataId;
            DataValue = dataValue;
        }

        public int DataID { get; set; }
        public string DataValue { get; set; }
        public int SortOrder { get; set; }
    }
}
