/*
 * Plain value type holding three public integers, with no range checks.
 */
namespace DailyNote
{
    /// <summary>
    /// 树节点的自定义值（年、月、日），月份节点与查询结果节点为 0
    /// </summary>
    public struct date
    {
        public int year;
        public int month;
        public int day;
    }
}
