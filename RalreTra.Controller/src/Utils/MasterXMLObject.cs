/*
 * Pairs a table name with an object name and a comparison mode. New instances use Equal until
 * Comparing is set.
 */
namespace RalreTra.Controller.Utils
{
    public class MasterXMLObject
    {
        public string TableName { get; set; }
        public string ObjectName { get; set; }
        public ComparingValues Comparing { get; set; }

        public MasterXMLObject()
        {
            this.Comparing = ComparingValues.Equal;
        }
        public enum ComparingValues
        {
            Equal,
            StartWith
        }
    }
}
