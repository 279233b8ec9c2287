namespace Talrotro.FunctionBuilder.Metadata.BQL
{
    /// <summary>
    /// A parameter of BQL fields, found through the groups that list its Id.
    /// </summary>
    public class BqlParameter
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
