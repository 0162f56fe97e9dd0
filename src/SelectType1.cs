/// <summary>
/// The page-side pager of the map picker: the same pager as PageSelect.
/// </summary>
public class SelectType1 : PageSelect
{
}
