// A caller of AllShared: unique words from the command line, then connection settings validation.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using AllShared;

// Unique items
Console.WriteLine("Unique: " + string.Join(", ", StringUtilities.UniqueItems(args)));
Console.WriteLine("Unique, substrings dropped: " + string.Join(", ", StringUtilities.UniqueItems(args, true)));

// Connection settings
var vInfo = new ConnectionInfo { Server = args.Length > 0 ? args[0] : "" };
var vResults = new List<ValidationResult>();
Validator.TryValidateObject(vInfo, new ValidationContext(vInfo), vResults, true);
foreach (var pResult in vResults)
{
    Console.WriteLine(pResult.ErrorMessage);
}
