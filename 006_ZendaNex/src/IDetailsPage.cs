namespace ZendaNex
{
    /// <summary>
    /// A page pushed over the sections to show one item's details (DetailsPage for the catalog,
    /// DorlevikDetailsPage for the combined channels view).
    /// </summary>
    public interface IDetailsPage
    {
    }
}
