// Stands in for the KTPlay community SDK: Show opens nothing.
public static class KTPlay
{
    public static void Show() { }
}
