namespace ZendaNex
{
    public interface IDetailsPage
    {
    }
}
