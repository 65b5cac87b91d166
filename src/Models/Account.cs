using SearchDemo.Attributes;
using System;

namespace SearchDemo.Models
{
    /// <summary>
    /// 账户模型
    /// </summary>
    public class Account
    {
        public Account()
        {
            // A new Account starts with Age -1, not the int default 0. AccountId stays 0 and
            // RealName stays null.
            Age = -1;
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        [Mark("账户ID")]
        public int AccountId { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        [Mark("姓名")]
        public string RealName { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        [Mark("年龄")]
        public int Age { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        [Mark("创建时间")]
        public DateTime CreateTime { get; set; }
    }
}
