/*
 * An enum with no named members, so states are bare numbers.
 */
namespace Zalvotia.Ics.ComponentManagement.Enums;

public enum ComponentInfoState
{
}
