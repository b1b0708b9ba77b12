/*
 * One row of App.DataRoutingCode as CodeLookup loads it: the loop and segment a rule covers, its
 * condition and comparison value, its rule and sequence ordering, and its queue.
 */
namespace X12Engine.BO.X12._278
{
    public class DataRoutingCode
    {
        #region Variables
        public int RuleNumber { get; set; }
        public int SequenceNumber { get; set; }
        public string Description { get; set; }
        public string LoopCode { get; set; }
        public string TR3Id { get; set; }
        public string TableName { get; set; }
        public string RouteType { get; set; }
        public string CodeName { get; set; }
        public string Condition { get; set; }
        public string RouteValue { get; set; }
        public int QueueId { get; set; }
        #endregion
    }
}
