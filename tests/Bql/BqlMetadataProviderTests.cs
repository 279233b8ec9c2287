/*
 * Tests two BQL metadata providers. The file provider reads the fixture's gzip JSON file from a
 * path. The bundle provider reads an item through RPlusBundleUtils from the folder that
 * RPLUS_BUNDLE_FOLDER names. A missing file is expected to throw ApplicationException, while a
 * missing bundle item gives null and a logged error.
 */
using System;
using System.IO;
using System.Linq;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Services.Bql;
using Unity;
using Unity.Resolution;
using Xunit;

namespace Talrotro.FunctionBuilder.Services.Tests.Bql
{
    public class BqlMetadataProviderTests
    {
        [Fact]
        public void TheFileProviderReadsGzipJsonAndMaturityPermitsRelativeDates()
        {
            var metadata = BqlMetadataFixture.Container().Resolve<IBqlMetadataProvider>().GetBqlMetadata();

            // All eleven fields that the fixture writes come back.
            Assert.Equal(11, metadata.Fields.Count());
            Assert.Equal(BqlFieldDataTypeEnum.RelativeDate, metadata.Fields.Single(f => f.Mnemonic == "MATURITY").BqlFieldDataType);
            // Only MATURITY becomes RelativeDate; ISSUE_DT, also written as Date, keeps Date.
            Assert.Equal(BqlFieldDataTypeEnum.Date, metadata.Fields.Single(f => f.Mnemonic == "ISSUE_DT").BqlFieldDataType);
            // A group's parameter order survives the round trip as written: P3 before P1.
            Assert.Equal(new[] { "P3", "P1" }, metadata.ParameterGroups.Single(g => g.Id == "PG_PRICE").Parameters);
        }

        [Fact]
        public void AMissingFileGivesAnApplicationException()
        {
            var container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();
            // The path lies in a folder that is never created, so the file cannot exist.
            var provider = container.Resolve<BqlMetadataFileProvider>(new ParameterOverride("metadataFilePath", BqlMetadataFixture.TempPath("none.json.gz")));

            Assert.Throws<ApplicationException>(() => provider.GetBqlMetadata());
        }

        [Fact]
        public void TheBundleProviderReadsTheItemAndAMissingItemGivesNullAndALoggedError()
        {
            // The folder of a fresh temp path: unique and not yet on disk; WriteGzipJson creates
            // it together with bqlmeta/2.
            var folder = Path.GetDirectoryName(BqlMetadataFixture.TempPath("x"));
            // The item follows the layout <bundle id>/<major version>/<item name> that the
            // overrides below name.
            BqlMetadataFixture.WriteGzipJson(BqlMetadataFixture.Metadata(), Path.Combine(folder, "bqlmeta", "2", "metadata.json.gz"));
            // A process-wide variable, which is why the assembly turns off parallel test runs.
            Environment.SetEnvironmentVariable("RPLUS_BUNDLE_FOLDER", folder);
            var container = new UnityContainer().RegisterType<IFbLogger, FbLogger>();
            // One provider per item name, all with the same bundle id and major version.
            Func<string, BqlMetadataRPlusBundleProvider> provider = item => container.Resolve<BqlMetadataRPlusBundleProvider>(
                new ParameterOverride("bundleId", "bqlmeta"), new ParameterOverride("bundleMajorVersion", 2), new ParameterOverride("bundleItemName", item));

            var metadata = provider("metadata.json.gz").GetBqlMetadata();
            var missing = provider("other.json.gz").GetBqlMetadata();

            Assert.Equal(BqlFieldDataTypeEnum.RelativeDate, metadata.Fields.Single(f => f.Mnemonic == "MATURITY").BqlFieldDataType);
            Assert.Null(missing);
            // LogCapture collects logged lines; an error line starts with "Error".
            Assert.Contains(LogCapture.Logs, l => l.StartsWith("Error") && l.Contains("cannot read BqlMetadata"));
        }
    }
}
