/*
 * Builds the test BQL metadata: eleven fields, three parameters and two parameter groups. It
 * writes this as gzip-compressed JSON under a fresh temp folder and registers a
 * BqlMetadataFileProvider over that file in a Unity container beside FbLogger. Field fills in
 * defaults that Metadata then changes for single fields, and Keys flattens suggestion rows for
 * assertions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using Talrotro.FunctionBuilder.Common.Enumerations;
using Talrotro.FunctionBuilder.Common.Logging;
using Talrotro.FunctionBuilder.Common.Tuples;
using Talrotro.FunctionBuilder.Metadata.BQL;
using Talrotro.FunctionBuilder.Services.Bql;
using Unity;
using Unity.Resolution;

namespace Talrotro.FunctionBuilder.Services.Tests.Bql
{
    /// <summary>
    /// Writes a small BQL metadata file (gzip JSON) and a container that serves it as a host
    /// would register it.
    /// </summary>
    public static class BqlMetadataFixture
    {
        /// <summary>
        /// Each field starts filtered in and in PG_NONE, a group with no parameters; callers change
        /// either on the returned object.
        /// </summary>
        public static BqlField Field(string id, string mnemonic, string description, BqlFieldDataTypeEnum dataType, string[] saos, params ChainTypeEnum[] chainTypes)
        {
            return new BqlField
            {
                Id = id, Mnemonic = mnemonic, Description = description, BqlFieldDataType = dataType, Saos = saos,
                ChainTypes = chainTypes, IsFilteredIn = true, DefaultParamterGroup = "PG_NONE"
            };
        }

        public static BqlMetadata Metadata()
        {
            // Most fields carry DataNext; the three price and dividend fields carry CR instead.
            var dataNext = new[] { "DataNext" };
            // Longer than 70 characters and without a full stop, so the description splitting has
            // to cut at a blank.
            var longDescription = "Last price of the security in its trading currency as reported by the primary exchange feed";
            var pxLast = Field("PR005", "PX_LAST", longDescription, BqlFieldDataTypeEnum.Double, new[] { "CR" }, ChainTypeEnum.Equities, ChainTypeEnum.Options);
            // PG_PRICE gives PX_LAST the two parameters P3 and P1; every other field keeps the
            // empty group.
            pxLast.DefaultParamterGroup = "PG_PRICE";
            var isin = Field("DS156", "ID_ISIN", "ISIN", BqlFieldDataTypeEnum.String, dataNext, ChainTypeEnum.Bonds);
            // The one field not filtered in; the BChain search expects it hidden.
            isin.IsFilteredIn = false;

            // MATURITY is written as Date here, PUT_CALL has a null description, and one field
            // uses "filteredFields" as its id; the provider tests count these eleven fields.
            return new BqlMetadata
            {
                Fields = new[]
                {
                    Field("DS035", "CPN", "Coupon", BqlFieldDataTypeEnum.Double, dataNext, ChainTypeEnum.Bonds),
                    Field("DS036", "CPN_TYP", "Coupon type", BqlFieldDataTypeEnum.String, dataNext, ChainTypeEnum.Bonds),
                    Field("DS052", "MATURITY", "Maturity date", BqlFieldDataTypeEnum.Date, dataNext, ChainTypeEnum.Bonds, ChainTypeEnum.SyndicatedBankLoans),
                    Field("DS053", "ISSUE_DT", "Issue date", BqlFieldDataTypeEnum.Date, dataNext, ChainTypeEnum.Bonds),
                    Field("DS054", "PAYMENT_RANK", "Payment rank of the debt. Senior, subordinated or junior, as the issuer ranks it.", BqlFieldDataTypeEnum.String, dataNext, ChainTypeEnum.Bonds),
                    pxLast,
                    Field("PR006", "PX_VOLUME", "Volume", BqlFieldDataTypeEnum.Double, new[] { "CR" }, ChainTypeEnum.Options),
                    Field("DY001", "EQY_DVD_YLD_12M", "Dividend yield", BqlFieldDataTypeEnum.Double, new[] { "CR" }, ChainTypeEnum.Equities),
                    Field("filteredFields", "CUR_MKT_CAP", "Market capitalisation", BqlFieldDataTypeEnum.Double, dataNext, ChainTypeEnum.Equities),
                    Field("OP001", "PUT_CALL", null, BqlFieldDataTypeEnum.String, dataNext, ChainTypeEnum.Options),
                    isin
                },
                Parameters = new[]
                {
                    new BqlParameter { Id = "P1", Name = "dates", Description = "The date range" },
                    new BqlParameter { Id = "P2", Name = "fill", Description = "How gaps are filled" },
                    new BqlParameter { Id = "P3", Name = "currency", Description = "The currency" }
                },
                ParameterGroups = new[]
                {
                    new BqlParameterGroup { Id = "PG_NONE", Parameters = new string[0] },
                    new BqlParameterGroup { Id = "PG_PRICE", Parameters = new[] { "P3", "P1" } }
                }
            };
        }

        /// <summary>
        /// The keys of suggestion rows, in order.
        /// </summary>
        public static string[] Keys(IEnumerable<KeyDescriptionTuple> entries)
        {
            // An array keeps row order, so Assert.Equal compares keys position by position.
            return entries.Select(e => e.Key).ToArray();
        }

        public static void WriteGzipJson(BqlMetadata metadata, string path)
        {
            // File.Create does not make missing folders, and TempPath only names a new one.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The writer is disposed before the gzip stream and the file, so its text is flushed
            // through the compressor and the stream is finished before any provider reads the
            // file.
            using (var file = File.Create(path))
            using (var gz = new GZipStream(file, CompressionMode.Compress))
            using (var writer = new StreamWriter(gz))
            {
                writer.Write(JsonConvert.SerializeObject(metadata));
            }
        }

        public static string TempPath(string fileName)
        {
            // The "N" format gives 32 hex digits with no hyphens; each call names a new folder, so
            // no two tests share a file.
            return Path.Combine(Path.GetTempPath(), "fb-tests-" + Guid.NewGuid().ToString("N"), fileName);
        }

        /// <summary>
        /// A container with the logger and a file provider over Metadata(), as a host registers them.
        /// </summary>
        public static IUnityContainer Container()
        {
            var path = TempPath("bql.json.gz");
            WriteGzipJson(Metadata(), path);

            var container = new UnityContainer();
            // IFbLogger is mapped before the provider is resolved, so the container can supply a
            // logger when one is needed.
            container.RegisterType<IFbLogger, FbLogger>();
            // ParameterOverride fills the constructor argument named metadataFilePath. Registering
            // the result as an instance gives every service resolved later this same provider over
            // this one file.
            container.RegisterInstance<IBqlMetadataProvider>(container.Resolve<BqlMetadataFileProvider>(new ParameterOverride("metadataFilePath", path)));
            return container;
        }
    }
}
