using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace RALLEFEN.XmlModel
{
    /// <summary>
    /// Shared part of the CDATA value types: XmlSerializer writes the property's element with the
    /// formatted value inside a CDATA section, and reads the element's content back whether it is
    /// CDATA or plain text, consuming the whole element (an empty one included).
    /// </summary>
    public abstract class CDATAValue<T> : IXmlSerializable
    {
        public T Value { get; set; }

        protected abstract string Format(T value);

        protected abstract T Parse(string text);

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            Value = Parse(reader.ReadElementContentAsString());
        }

        public void WriteXml(XmlWriter writer)
        {
            // A CDATA section cannot hold "]]>", so the text is split across adjacent sections
            // there; a reader joins them back into one value.
            string text = Format(Value) ?? string.Empty;
            int end;
            while ((end = text.IndexOf("]]>", StringComparison.Ordinal)) >= 0)
            {
                writer.WriteCData(text.Substring(0, end + 2));
                text = text.Substring(end + 2);
            }
            writer.WriteCData(text);
        }
    }

    /// <summary>
    /// 带CDATA的文本
    /// </summary>
    public class CDATAText : CDATAValue<string>
    {
        public CDATAText() { }

        public CDATAText(string value) { Value = value; }

        protected override string Format(string value) => value;

        protected override string Parse(string text) => text;

        /// <summary>
        /// Returns the text, so that validation attributes reading the value as a string see it.
        /// </summary>
        public override string ToString() => Value;
    }

    /// <summary>
    /// StringLength for a CDATAText property: checks the length of its text, where
    /// StringLengthAttribute itself would cast the CDATAText to string and throw.
    /// </summary>
    public class CDATAStringLengthAttribute : StringLengthAttribute
    {
        public CDATAStringLengthAttribute(int maximumLength) : base(maximumLength) { }

        public override bool IsValid(object value) => base.IsValid(value is CDATAText text ? text.Value : value);
    }

    /// <summary>
    /// 带CDATA的数值 两位小数
    /// </summary>
    public class CDATADecimal2 : CDATAValue<decimal>
    {
        public CDATADecimal2() { }

        public CDATADecimal2(decimal value) { Value = value; }

        protected override string Format(decimal value) => value.ToString("F2", CultureInfo.InvariantCulture);

        protected override decimal Parse(string text) => decimal.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// 带CDATA的数值 三位小数
    /// </summary>
    public class CDATADecimal3 : CDATAValue<decimal>
    {
        public CDATADecimal3() { }

        public CDATADecimal3(decimal value) { Value = value; }

        protected override string Format(decimal value) => value.ToString("F3", CultureInfo.InvariantCulture);

        protected override decimal Parse(string text) => decimal.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// 带CDATA的布尔值
    /// </summary>
    public class CDATABool : CDATAValue<bool>
    {
        public CDATABool() { }

        public CDATABool(bool value) { Value = value; }

        protected override string Format(bool value) => XmlConvert.ToString(value);

        protected override bool Parse(string text) => XmlConvert.ToBoolean(text);
    }

    /// <summary>
    /// 带CDATA的日期 空元素为null
    /// </summary>
    public class CDATADateTime : CDATAValue<DateTime?>
    {
        public CDATADateTime() { }

        public CDATADateTime(DateTime? value) { Value = value; }

        protected override string Format(DateTime? value) => value?.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

        protected override DateTime? Parse(string text) => string.IsNullOrWhiteSpace(text) ? null : DateTime.Parse(text, CultureInfo.InvariantCulture);
    }
}
