// Plays the host: parses a predicate, tells what the caret stands on and prints the suggestions
// of the search service for that role, over the sample BQL metadata in BqlMetadata.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Interfaces;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Services.BChain;
using Talrotro.FunctionBuilder.Services.BChain.Enumerations;
using Talrotro.FunctionBuilder.Services.Bql;
using Unity;
using Unity.Resolution;

// A missing or blank predicate prints the usage line only, so nothing is compressed or parsed.
if (args.Length == 0 || string.IsNullOrWhiteSpace(args[0]))
{
    Console.WriteLine("usage: dotnet run --project example -- \"<predicate>\" [caret index]");
    return;
}

var predicate = args[0];
// The caret defaults to the end of the predicate, and a non-numeric second argument makes
// int.Parse throw.
var caret = args.Length > 1 ? int.Parse(args[1]) : predicate.Length;

// The providers read gzip JSON: the sample is compressed into a temporary file.
var metadataPath = Path.Combine(Path.GetTempPath(), "example-bql-metadata.json.gz");
// The using blocks close the gzip stream before the provider opens the file, so the compressed
// data is complete; each run overwrites the same temporary file.
using (var source = File.OpenRead(Path.Combine(AppContext.BaseDirectory, "BqlMetadata.json")))
using (var target = new GZipStream(File.Create(metadataPath), CompressionMode.Compress))
{
    source.CopyTo(target);
}

var container = new UnityContainer();
container.RegisterType<IFbLogger, FbLogger>();
// The provider is resolved once with its path overridden, then registered as the instance that
// every later IBqlMetadataProvider resolve returns.
container.RegisterInstance<IBqlMetadataProvider>(container.Resolve<BqlMetadataFileProvider>(new ParameterOverride("metadataFilePath", metadataPath)));

var parser = container.Resolve<BChainGrammarParser>();
parser.Parse(predicate);
var context = parser.GetPredicateElementTokenContext(caret);
// Either node may be null; the field then prints "-" and the services are asked to match an empty
// search string.
var field = context.AssociatedFieldTerminalNode?.GetText();
var search = context.TerminalNode?.GetText() ?? string.Empty;

Console.WriteLine($"Role: {context.PredicateElementTokenType}");
Console.WriteLine($"Field: {field ?? "-"}");
// An error that is not a SyntaxErrorNode is shown by its text alone.
Console.WriteLine("Errors: " + (parser.Errors.Any() ? string.Join("; ", parser.Errors.Select(e => (e as SyntaxErrorNode)?.ErrorMessage ?? "at '" + e.GetText() + "'")) : "none"));

// The field must match a mnemonic exactly; without a match, no data type setting is added.
var metadataField = container.Resolve<IBqlMetadataProvider>().GetBqlMetadata().Fields.FirstOrDefault(f => f.Mnemonic == field);
var settings = new Dictionary<string, object> { { "FieldId", field } };
if (metadataField != null)
{
    settings.Add("BqlFieldDataTypeEnum", metadataField.BqlFieldDataType);
}

// Any role not listed below leaves service null, so no suggestions are printed.
ISearchService service = null;
switch (context.PredicateElementTokenType)
{
    case PredicateElementTokenTypeEnum.Field:
        service = container.Resolve<BqlFieldsService>();
        break;
    case PredicateElementTokenTypeEnum.RelationalOperator:
        service = container.Resolve<BqlRelationalOperatorsService>();
        break;
    case PredicateElementTokenTypeEnum.FieldValue:
        var enumerated = container.Resolve<BqlEnumeratedFieldValueService>();
        // Enumerated fields get their own values, Boolean fields get equality values, and all
        // others get the defaults, including when there is no field or no metadata.
        service = field != null && enumerated.GetIsEnumeratedField(field) ? enumerated
                : metadataField?.BqlFieldDataType == BqlFieldDataTypeEnum.Boolean ? container.Resolve<BqlEqualityValuesService>()
                : container.Resolve<BqlDefaultValuesService>();
        break;
    case PredicateElementTokenTypeEnum.LogicalOperator:
        service = container.Resolve<BqlLogicalOperatorsService>();
        break;
}

Console.WriteLine($"Suggestions for '{search}':");
// At most ten entries are asked for the text under the caret.
foreach (var entry in service?.GetMatchingEntries(search, 10, settings) ?? Enumerable.Empty<Talrotro.FunctionBuilder.Common.Tuples.KeyDescriptionTuple>())
{
    // The key is padded to fourteen columns, and the display name stands in when the description
    // is null.
    Console.WriteLine($"  {entry.Key,-14} {entry.Description ?? entry.DisplayName}");
}
