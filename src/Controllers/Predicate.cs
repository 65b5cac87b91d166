namespace SearchDemo.Controllers
{
    /// <summary>
    /// One filter condition. Value is an object, so its type depends on the column chosen.
    /// </summary>
    public class Predicate
    {
        /// <summary>
        /// 列名
        /// </summary>
        public string ColumnItem { get; set; }
        /// <summary>
        /// 运算符
        /// </summary>
        public string OperatorItem { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public object Value { get; set; }
    }
}
