namespace WelneVan
{
    /// <summary>Pasos de tamaño de letra HTML (1 a 7) de Selsaro_TextboxHTML; NA sin documento.</summary>
    public enum FontSize
    {
        NA = 0,
        One = 1,
        Two = 2,
        Three = 3,
        Four = 4,
        Five = 5,
        Six = 6,
        Seven = 7
    }
}
