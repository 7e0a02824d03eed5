#pragma warning disable 1591

public partial class _default
{
}
