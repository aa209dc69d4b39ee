/*
 * Base model with an optional ID; StringModel adds one optional string value.
 */
using System.ComponentModel.DataAnnotations;

namespace AllShared
{
    public class DataModel
    {
        public string? ID { get; set; }
    }

    public class StringModel : DataModel
    {
        public string? Value { get; set; }
    }
}
