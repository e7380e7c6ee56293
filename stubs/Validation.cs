// Stand-in for Volo.Abp.Validation's ToggleStringValueType: marks a feature whose value is on or off.
namespace Volo.Abp.Validation.StringValues;

public class ToggleStringValueType
{
}
