/// <summary>
/// An item slot of the special offer.
/// </summary>
public class SpecialOfferItemsLayout : ItemsLayout
{
}
