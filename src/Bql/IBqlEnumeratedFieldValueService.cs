/*
 * Contract for telling whether the field with the given id is enumerated.
 */
namespace Talrotro.FunctionBuilder.Services.Bql
{
    public interface IBqlEnumeratedFieldValueService
    {
        bool GetIsEnumeratedField(string fieldId);
    }
}
