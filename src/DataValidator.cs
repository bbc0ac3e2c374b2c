using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace RALLEFEN.XmlModel
{
    /// <summary>
    /// 数据验证: applies the DataAnnotations attributes written on a message and on every object of
    /// this library beneath it (directly or as an item of an array or list).
    /// </summary>
    internal static class DataValidator
    {
        public static bool Validate(object data, out string errorMsg)
        {
            var results = new List<ValidationResult>();
            Collect(data, results);
            errorMsg = string.Join("; ", results.Select(r => r.ErrorMessage));
            return results.Count == 0;
        }

        private static void Collect(object data, List<ValidationResult> results)
        {
            if (data == null || data.GetType().Assembly != typeof(DataValidator).Assembly) return;

            foreach (var property in data.GetType().GetProperties())
            {
                object value = property.GetValue(data);
                // A CDATAText is checked by its text, so that Required rejects an empty one.
                object checkedValue = value is CDATAText text ? text.Value : value;
                var context = new ValidationContext(data) { MemberName = property.Name };
                Validator.TryValidateValue(checkedValue, context, results,
                    property.GetCustomAttributes(typeof(ValidationAttribute), true).Cast<ValidationAttribute>());

                if (value is IEnumerable items && !(value is string))
                {
                    foreach (object item in items) Collect(item, results);
                }
                else
                {
                    Collect(value, results);
                }
            }
        }
    }
}
