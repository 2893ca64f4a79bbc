namespace WelneVan
{
    /// <summary>Estado de carga del documento de Selsaro_TextboxHTML.</summary>
    public enum ReadyState
    {
        Uninitialized,
        Loading,
        Loaded,
        Interactive,
        Complete
    }
}
