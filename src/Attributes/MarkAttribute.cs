/*
 * Defines an attribute for properties that records a field name and an optional description. A
 * property may carry several of them, and an overriding property does not inherit them.
 */
using System;

namespace SearchDemo.Attributes
{
    /// <summary>
    /// 属性标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = true)]
    public class MarkAttribute : Attribute
    {
        /// <summary>
        /// The description defaults to an empty string when only the name is passed, as in the
        /// account model's marks.
        /// </summary>
        public MarkAttribute(string FiledName, string Description = "")
        {
            this.FiledName = FiledName;
            this.Description = Description;
        }

        /// <summary>
        /// 字段名称
        /// </summary>
        private string _FiledName;
        public string FiledName
        {
            get { return _FiledName; }
            set { _FiledName = value; }
        }

        /// <summary>
        /// 字段描述
        /// </summary>
        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

    }
}
